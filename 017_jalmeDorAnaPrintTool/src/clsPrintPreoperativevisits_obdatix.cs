/*
 * Draws a one-page patient form with GDI+ through a System.Drawing.Printing.PrintDocument, either
 * sent straight to the printer or shown in a maximised preview window. A caller assigns the
 * content object through M_objPrintContent and then calls m_mthPrint or m_mthPrintView. The
 * document raises PrintPage, whose handler runs four drawers in a fixed order: header, history and
 * examination, laboratory results, then closing remarks with signatures. The drawers share the
 * page Graphics in g and the vertical cursor m_intY; each starts where the previous one stopped
 * and moves it down, so reordering or skipping one shifts everything after it. Horizontal
 * positions are mostly fractions of the printable width taken from the default page settings in
 * the constructor, and each checkbox is ticked or left empty by comparing code strings in the
 * content object.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;

using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// <功能>
    ///麻醉前访视单
    /// </功能>
    /// </summary>
    public class clsPrintPreoperativevisits_obdatix
    {
        #region 变量定义
        /// <summary>
        /// Left margin x in page units, also used as the x of the frame's left edge and of a few
        /// labels; the constructor assigns the same 20 again.
        /// </summary>
        private int m_intX = 20;
        /// <summary>
        /// Vertical drawing cursor shared by every drawing method; 100 is where the first page
        /// starts, and PrintPage puts it back to this value after each page.
        /// </summary>
        private int m_intY = 100;
        /// <summary>
        /// After the constructor runs this holds the paper width minus 40, which is the x of the
        /// frame's right edge and the base of every fractional column position.
        /// </summary>
        private int m_intPrintWidth = 20;


        /// <summary>
        /// Created in the constructor with its three print events wired; direct printing and the
        /// preview dialog both drive this same instance and its handlers.
        /// </summary>
        private PrintDocument m_objPrintDocument;
        //画布
        private Graphics g;
        //标题字体
        private Font m_fntHead;
        //内容字体
        private Font m_fntContent;
        //内容字体
        private Font m_fntContentBold;
        //备注字体
        private Font m_fntSmallContent;
        //手术名称字体
        private Font m_fntOtContent;

        /// <summary>
        /// Full paper height from the default page settings; the frame bottom, the remarks box and
        /// the signature line are all placed relative to it.
        /// </summary>
        private int m_intPrintHeight;

        /// <summary>
        /// Shared system brush used for all text; it comes from the static Brushes class, so it is
        /// not disposed here.
        /// </summary>
        Brush bru = Brushes.Black;
        private int intLineY;
        private float fltLineP = 0.08F;
        /// <summary>
        /// Extra vertical gap added after several rows, and doubled between the diagnosis and
        /// operation lines.
        /// </summary>
        private int intSpace = 10;
        /// <summary>
        /// Two-unit gap added below the frame top and before some blocks so text does not touch the
        /// rule above.
        /// </summary>
        private int intBlockSpace = 2;
        /// <summary>
        /// Horizontal room reserved for a tick box before its label; the vital-sign slots are
        /// multiples of it (4 x 15 = 60 and 6 x 15 = 90).
        /// </summary>
        private int intRectWidth = 15;//√的位置


        /// <summary>
        /// Content to print; it has no default value, so if printing starts before the setter is
        /// used, the first field access in m_mthPrintHead throws a NullReferenceException inside
        /// PrintPage.
        /// </summary>
        private clsPreoperativevisits_obdatix _objPrintContent;
        /// <summary>
        /// Write-only; it must be assigned before m_mthPrint or m_mthPrintView, because the value
        /// is only read while the page is being drawn.
        /// </summary>
        public clsPreoperativevisits_obdatix M_objPrintContent
        {
            set { _objPrintContent = value; }
        }
        #endregion

        /// <summary>
        /// Wires the print events, creates the fonts and reads the paper size once; the widths are
        /// cached in fields, so later changes to the document's page settings do not move the
        /// layout.
        /// </summary>
        public clsPrintPreoperativevisits_obdatix()
        {

            m_objPrintDocument = new PrintDocument();
            // Handlers must be attached before any Print call; PrintPage does all the drawing,
            // while BeginPrint and EndPrint have empty bodies.
            m_objPrintDocument.BeginPrint +=
             new PrintEventHandler(m_objPrintDocument_BeginPrint);
            m_objPrintDocument.PrintPage +=
              new PrintPageEventHandler(m_objPrintDocument_PrintPage);
            m_objPrintDocument.EndPrint +=
              new PrintEventHandler(m_objPrintDocument_EndPrint);
            //字体设置
            m_fntHead = new Font("SimSun", 18, FontStyle.Bold);
            // All fonts use the SimSun family at point sizes; the 13-point content font is the one
            // measured for most row heights and horizontal offsets.
            m_fntContent = new Font("SimSun", 13);
            m_fntContentBold = new Font("SimSun", 13, FontStyle.Bold);
            m_fntSmallContent = new Font("SimSun", 10);
            // Used only for the width measurement inside CutStr.
            m_fntOtContent = new Font("SimSun", 11.5F);

            //获取页面大小
            m_intPrintWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Width - 40;
            m_intX = 20;
            // PaperSize is in hundredths of an inch, so with A4 (827 by 1169) the right border
            // above becomes 787 and this height 1169; the examples in the comments below use these
            // values.
            m_intPrintHeight = m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
            intSpace = 10;
            intRectWidth = 15;
        }


        internal clsPrintFormTool m_objPrintTool = new clsPrintFormTool();



        #region 注册事件

        /// <summary>
        /// EndPrint事件类
        /// </summary>
        private void m_objPrintDocument_EndPrint(object sender,
           PrintEventArgs e)
        {
        }

        /// <summary>
        /// PrintPage事件类
        /// </summary>
        private void m_objPrintDocument_PrintPage(object sender,
            PrintPageEventArgs e)
        {
            // The Graphics object is only valid during this event, so it is stored again for every
            // page before any drawing method uses the field g.
            g = e.Graphics;
            // Order matters: each call starts from the m_intY left by the one before it, and the
            // header also draws the outer frame, whose bottom edge depends on where the cursor is
            // at that moment.
            m_mthPrintHead();

            m_mthDrawHistory();
            m_mthCondition();

            // HasMorePages is never set and keeps its default of false, so every job prints
            // exactly one page; anything drawn below the paper edge is simply lost, not carried to
            // a second page.
            m_mthDrawAnaAdapt();

            // m_intY is the vertical cursor that every drawing method reads and advances. It is
            // set back to its initial 100 after the page so the next PrintPage run starts where
            // the first did and not below the previous page's end. One such run is printing from
            // the preview window after the preview was rendered.
            m_intY = 100;

        }
        /// <summary>
        /// BeginPrint事件类
        /// </summary>
        private void m_objPrintDocument_BeginPrint(object sender,
            PrintEventArgs e)
        {
        }
        #endregion

        #region 数据打印
        /// <summary>
        /// 打印手麻记录单信息
        /// </summary>
        /// <param name="e">打印页事件参数</param>
        private void m_mthPrintContent(PrintPageEventArgs e)
        {

        }


        /// <summary>
        /// 打印表头
        /// </summary>
        private void m_mthPrintHead()
        {
            // Draws the two-line title, the outer frame, two rows of patient fields and the
            // diagnosis and operation lines, leaving m_intY just under the rule below the
            // operation line.
            int intX = 0;
            intX = m_intPrintWidth / 2;
            // The organisation name is read from a static global at print time rather than from
            // the content object.
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            // Centring uses the width of this fixed text, not of the hjalriria name actually drawn.
            // Whatever their length, the name is placed a fixed 50 left of that point and the
            // subtitle 30 right of it.
            SizeF sizeF1 = clsPubMethod.m_mthMeasuringSize(g, "医院麻醉术前访视记录", m_fntHead);
            // Centring uses the measured fixed title. Worked example with width 787: the centre is
            // 787 / 2 = 393. If the title measures 240 wide, this gives 273, so the name is drawn
            // at x 223 and y 170 (cursor 100 plus 70), and the subtitle at x 303 one title-height
            // lower.
            intX = intX - Convert.ToInt32(sizeF1.Width / 2);
            g.DrawString(strHjalririaName, m_fntHead, bru, intX - 50, m_intY + 70);
            m_intY = m_intY + Convert.ToInt32(sizeF1.Height);
            g.DrawString("麻醉术前访视记录", m_fntHead, bru, intX + 30, m_intY + 70);

            // The 70 is added to the draw positions above and to the cursor here, so the frame top
            // lands under the subtitle. With a title height of 25 the cursor becomes 100 + 25 + 25
            // + 70 = 220.
            m_intY = m_intY + Convert.ToInt32(sizeF1.Height) + 70;

            intLineY = m_intY;
            Pen pen = new Pen(Brushes.Black);
            // Bottom edge of the frame is the page height minus the current cursor, not a fixed
            // margin: a cursor of 220 on a 1169-high page puts the bottom at 949.
            int t = m_intPrintHeight - m_intY;
            //患者信息;
            g.DrawLine(pen, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            // With the top edge drawn just above, these three lines are the left, right and bottom
            // edges, so the frame spans x 20 to the right border and y from the cursor to t.
            g.DrawLine(pen, new Point(m_intX, m_intY), new Point(m_intX, t));

            g.DrawLine(pen, new Point(m_intPrintWidth, m_intY), new Point(m_intPrintWidth, t));
            g.DrawLine(pen, new Point(m_intX, t), new Point(m_intPrintWidth, t));

            g.DrawString("", m_fntContent, bru, m_intX, m_intY);
            // Small gap so the first field row clears the frame's top line.
            m_intY += intBlockSpace;
            intX = Convert.ToInt32(m_intPrintWidth * fltLineP);


            int[] arrX = new int[7];
            // Column starts as fractions of the right border; for 787 the six computed values are
            // 24, 236, 394, 535, 630 and 708, because Convert.ToInt32 rounds halves to even (393.5
            // becomes 394). The field rows below use entries 1 to 4.
            arrX[0] = m_intX;
            arrX[1] = Convert.ToInt32(m_intPrintWidth * 0.03);
            arrX[2] = Convert.ToInt32(m_intPrintWidth * 0.3);
            arrX[3] = Convert.ToInt32(m_intPrintWidth * 0.5);
            arrX[4] = Convert.ToInt32(m_intPrintWidth * 0.68);
            arrX[5] = Convert.ToInt32(m_intPrintWidth * 0.80);
            arrX[6] = Convert.ToInt32(m_intPrintWidth * 0.90);
            //姓名: 性别: 年龄: 体重:;

            clsPubMethod.m_mthDrawString(g, "姓名:", _objPrintContent.m_strPatientName, m_fntContent, bru, arrX[1], m_intY);
            clsPubMethod.m_mthDrawString(g, "性别:", _objPrintContent.m_strSex, m_fntContent, bru, arrX[2], m_intY);
            clsPubMethod.m_mthDrawString(g, "年龄:", _objPrintContent.m_strAge, m_fntContent, bru, arrX[3], m_intY);
            // Units are appended regardless of the value, so a null or empty weight prints the
            // unit on its own; the height field below behaves the same way.
            clsPubMethod.m_mthDrawString(g, "体重:", _objPrintContent.m_strLifeW_vchr + "Kg", m_fntContent, bru, arrX[4], m_intY);
            // Rows advance by the title-font height measured earlier, not by the content font,
            // which gives the two field rows extra leading.
            m_intY = m_intY + Convert.ToInt32(sizeF1.Height);
            //身高: 科别：床号: 住院号;
            clsPubMethod.m_mthDrawString(g, "身高:", _objPrintContent.m_strLifeH_vchr + "cm", m_fntContent, bru, arrX[1], m_intY);
            // Department, bed and inpatient number reuse the same four column positions as the row
            // above, so the two rows line up.
            clsPubMethod.m_mthDrawString(g, "科别:", _objPrintContent.m_strDeptName, m_fntContent, bru, arrX[2], m_intY);
            clsPubMethod.m_mthDrawString(g, "床号:", _objPrintContent.m_strBedNo, m_fntContent, bru, arrX[3], m_intY);
            clsPubMethod.m_mthDrawString(g, "住院号:", _objPrintContent.m_strInPatientID, m_fntContent, bru, arrX[4], m_intY);
            m_intY = m_intY + Convert.ToInt32(sizeF1.Height);
            // Rule closing the patient-field block; the diagnosis lines below start directly on
            // it.
            g.DrawLine(pen, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            //术前诊断：
            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            // From here on, line heights come from one character measured in the content font.
            sizeF1 = clsPubMethod.m_mthMeasuringSize(g, "姓", m_fntContent);
            string szPreoperativediagnosis_chr = _objPrintContent.m_strPreoperativediagnosis_chr;
            // Both texts are broken by CutStr into pieces of 33 characters (34 for the first
            // piece) joined by CRLF, and DrawString stacks those lines downward from the given y.
            string sp1 = this.CutStr(szPreoperativediagnosis_chr, 33, "\r\n");
            string szOperationname_chr = _objPrintContent.m_strOperationname_chr;
            string sp2 = this.CutStr(szOperationname_chr, 33, "\r\n");
            clsPubMethod.m_mthDrawString(g, "术前诊断：", sp1, m_fntContent, bru, intX, m_intY);
            // The cursor moves by one line height plus 2 x intSpace whatever number of lines the
            // diagnosis produced.
            m_intY = m_intY + Convert.ToInt32(sizeF1.Height) + intSpace * 2;
            clsPubMethod.m_mthDrawString(g, "拟行手术：", sp2, m_fntContent, bru, intX, m_intY);
            m_intY = m_intY + Convert.ToInt32(sizeF1.Height);
            // Rule under the operation line; m_mthDrawHistory begins one content line below it.
            g.DrawLine(pen, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
        }



        /// <summary>
        /// 打印病史
        /// </summary>
        private void m_mthDrawHistory()
        {
            // Draws past-history ticks, general condition with ASA grade, allergy text, a heading
            // and vital signs, then four rows of body-system findings, three of which hold two
            // items, moving m_intY down row by row.
            int intX = 0;

            //主诉
            SizeF sizeF = clsPubMethod.m_mthMeasuringSize(g, "主诉", m_fntContent);
            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            clsPubMethod.m_mthDrawString(g, "既往史：", "", m_fntContentBold, bru, intX, m_intY);
            // Each history item is stepped by this label's width plus the tick room, not by the
            // width of the previous item's own text, so items sit at fixed steps whatever their
            // label lengths.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "既往史：", m_fntContent);
            Pen pen = new Pen(Brushes.Black);


            // Each digit is a substring test on the same code string, so items are independent: a
            // value such as "1,3" ticks the first and third labels and leaves the others with
            // empty boxes. A null code string throws here.
            if (_objPrintContent.m_strillhistoryno_chr.Contains("1"))
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "高血压", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "高血压", "", m_fntContent, bru, intX, m_intY);
            }
            if (_objPrintContent.m_strillhistoryno_chr.Contains("2"))
            {
                // The same step repeats for items 2 to 6. With a label width of 80, the boxes fall
                // at x 104, 199, 294, 389, 484 and 579 from the 24 start.
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "冠心病", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "冠心病", "", m_fntContent, bru, intX, m_intY);
            }
            if (_objPrintContent.m_strillhistoryno_chr.Contains("3"))
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "糖尿病", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "糖尿病", "", m_fntContent, bru, intX, m_intY);
            }
            if (_objPrintContent.m_strillhistoryno_chr.Contains("4"))
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "慢阻肺", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "慢阻肺", "", m_fntContent, bru, intX, m_intY);
            }
            if (_objPrintContent.m_strillhistoryno_chr.Contains("5"))
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "血液病", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "血液病", "", m_fntContent, bru, intX, m_intY);
            }
            if (_objPrintContent.m_strillhistoryno_chr.Contains("6"))
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "内分泌疾病", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "内分泌疾病", "", m_fntContent, bru, intX, m_intY);
            }
            if (_objPrintContent.m_strillhistoryno_chr.Contains("7"))
            {
                // The seventh item gets one extra tick-box width of spacing, so with the example
                // above its box is at 689 instead of 674.
                intX = intX + Convert.ToInt32(sizeF.Width) + intRectWidth;
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "青光眼", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width) + intRectWidth;
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "青光眼", "", m_fntContent, bru, intX, m_intY);
            }
            if (_objPrintContent.m_strillhistoryno_chr.Contains("8"))
            {
                // The eighth item always starts a new row at 13% of the width (102 for 787),
                // whether or not it is ticked.
                intX = Convert.ToInt32(m_intPrintWidth * 0.13);
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "脊柱畸形", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = Convert.ToInt32(m_intPrintWidth * 0.13);
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "脊柱畸形", "", m_fntContent, bru, intX, m_intY);
            }
            // Item 9 is drawn only when its digit is present, and then on a further row, one label
            // width right of the eighth item's text. It shows the free text from
            // m_strillhistoryOther_vchr instead of a fixed label; when the digit is absent no box
            // appears at all.
            if (_objPrintContent.m_strillhistoryno_chr.Contains("9"))
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "", _objPrintContent.m_strillhistoryOther_vchr, m_fntContent, bru, intX, m_intY);
            }
            //一般情况
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intRectWidth;
            // The next block starts one line plus 15 below the last history row.
            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "一般情况：", "", m_fntContentBold, bru, intX, m_intY);
            // The option boxes are offset from the bold label's own width.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "一般情况：", m_fntContentBold);
            // Exactly one box is ticked for the codes "1", "2" and "3"; any other value, null and
            // empty included, leaves all three empty. The gaps after the first option are measured
            // from its one-character label, plus an extra tick width before the third.
            if (_objPrintContent.m_strIngeneral_chr == "1")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "欠佳", "", m_fntContent, bru, intX, m_intY);
                intX = intX + Convert.ToInt32(sizeF.Width) + intRectWidth;
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intX, m_intY);
            }
            else if (_objPrintContent.m_strIngeneral_chr == "2")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "欠佳", "", m_fntContent, bru, intX, m_intY);
                intX = intX + Convert.ToInt32(sizeF.Width) + intRectWidth;
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intX, m_intY);
            }
            else if (_objPrintContent.m_strIngeneral_chr == "3")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "欠佳", "", m_fntContent, bru, intX, m_intY);
                intX = intX + Convert.ToInt32(sizeF.Width) + intRectWidth;
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intX, m_intY);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "欠佳", "", m_fntContent, bru, intX, m_intY);
                intX = intX + Convert.ToInt32(sizeF.Width) + intRectWidth;
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intX, m_intY);
            }
            // ASA grade shares the general-condition row and starts at half the width (394 for
            // 787), independent of where the options ended.
            intX = Convert.ToInt32(m_intPrintWidth * 0.5);
            clsPubMethod.m_mthDrawString(g, "ASA分级：", _objPrintContent.m_strAsalevel_chr, m_fntContentBold, bru, intX, m_intY);

            // sizeF still holds the measurement of the first option label in the content font, so
            // the step is one content line plus intSpace.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;

            m_intY += intBlockSpace;
            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            // This label and the examination heading start at the left margin m_intX, not at the
            // 3% column used by the rows around them.
            clsPubMethod.m_mthDrawString(g, "特殊用药及药物过敏史：", _objPrintContent.m_strAllergy_vchr, m_fntContentBold, bru, m_intX, m_intY);

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "体 检：", "", m_fntContentBold, bru, m_intX, m_intY);
            // The examination heading has its own row; the vital signs follow one line lower.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "生命体征：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "生命体征：", m_fntContent);
            intX = intX + Convert.ToInt32(sizeF.Width);
            clsPubMethod.m_mthDrawString(g, "T：", _objPrintContent.m_strLifeT_vchr, m_fntContentBold, bru, intX, m_intY);
            // Each vital sign gets a fixed slot of four tick widths (60) for label and value
            // before its unit, so the unit's position does not depend on the value's length; BP
            // gets six widths (90).
            intX += intRectWidth * 4;
            // The unit is passed as the value with an empty label, so it is drawn in the regular
            // font after the bold value.
            clsPubMethod.m_mthDrawString(g, "", "℃；", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "℃；", m_fntContent);
            intX = intX + Convert.ToInt32(sizeF.Width);
            clsPubMethod.m_mthDrawString(g, "P：", _objPrintContent.m_strLifeP_vchr, m_fntContentBold, bru, intX, m_intY);
            intX += intRectWidth * 4;
            clsPubMethod.m_mthDrawString(g, "", "次/分；", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "次/分；", m_fntContent);
            intX = intX + Convert.ToInt32(sizeF.Width);
            clsPubMethod.m_mthDrawString(g, "R：", _objPrintContent.m_strLifeR_vchr, m_fntContentBold, bru, intX, m_intY);
            intX += intRectWidth * 4;
            clsPubMethod.m_mthDrawString(g, "", "次/分；", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "次/分；", m_fntContent);
            intX = intX + Convert.ToInt32(sizeF.Width);
            clsPubMethod.m_mthDrawString(g, "BP：", _objPrintContent.m_strLifeBP_vchr, m_fntContentBold, bru, intX, m_intY);
            intX += intRectWidth * 6;
            clsPubMethod.m_mthDrawString(g, "", "mmHg；", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "mmHg；", m_fntContent);


            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Row height comes from the last unit measurement, one content-font line.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            clsPubMethod.m_mthDrawString(g, "循环：", "", m_fntContent, bru, intX, m_intY);
            // Body-system rows: a code of "0" ticks the normal option and leaves the other text
            // blank; any other value, null and empty included, ticks the other option and prints
            // its free text after the colon.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "循环", m_fntContent);
            if (_objPrintContent.m_strcycle_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "其它:", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);

                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", _objPrintContent.m_strcycleother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "其它:", m_fntContent);
            }
            // The right-hand item starts 170 beyond the measured "other" label. Both branches
            // measure the same string, so its x is the same whichever box is ticked and does not
            // depend on the free text.
            intX = intX + Convert.ToInt32(sizeF.Width) + 170;
            // The gap before the boxes is measured from a three-character string and widened by 8,
            // unlike the offsets used in the left column.
            clsPubMethod.m_mthDrawString(g, " 内分泌：", "", m_fntContent, bru, intX - 3, m_intY); sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异", m_fntContent);
            if (_objPrintContent.m_strendocrine_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width) + 8;
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width) + 8;
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", _objPrintContent.m_strendocrineother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            // The new row advances by the height of the last measured string, which is a
            // content-font line in both branches.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            clsPubMethod.m_mthDrawString(g, "呼吸：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "呼吸", m_fntContent);

            if (_objPrintContent.m_strbreath_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", _objPrintContent.m_strbreathother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            // The same 170 offset as in the row above, but this time from a two-character
            // measurement, so right-hand items in different rows need not start at the same x.
            intX = intX + Convert.ToInt32(sizeF.Width) + 170;
            clsPubMethod.m_mthDrawString(g, "脊柱四肢：", "", m_fntContent, bru, intX, m_intY);
            // Options after this label are offset by a four-character width, not by the label's
            // own width.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
            if (_objPrintContent.m_strspinal_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", _objPrintContent.m_strspinalother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            clsPubMethod.m_mthDrawString(g, "消化：", "", m_fntContent, bru, intX, m_intY);
            // Here the left options are offset by a two-character width rather than by the label
            // width used in the rows above.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            if (_objPrintContent.m_strdigestion_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", _objPrintContent.m_strdigestionother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            // Right-hand item placed 170 past a two-character measurement, as in the breathing
            // row.
            intX = intX + Convert.ToInt32(sizeF.Width) + 170;
            clsPubMethod.m_mthDrawString(g, "神经精神：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
            if (_objPrintContent.m_strnervous_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", _objPrintContent.m_strnervousother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            // Blood findings are the only item on this row; the method ends without moving the
            // cursor past it, and m_mthCondition's first step does that.
            clsPubMethod.m_mthDrawString(g, "血液：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            if (_objPrintContent.m_strblood_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "未见异常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它:", _objPrintContent.m_strbloodother_vchr, m_fntContent, bru, intX, m_intY);
            }

        }

        /// <summary>
        /// 实验室检查
        /// </summary>
        private void m_mthCondition()
        {
            // Draws the laboratory block as four rows of two normal/abnormal items, then the
            // planned anaesthesia method, using the same "0"-means-normal rule as the body-system
            // rows.
            int intX = 0;
            SizeF sizeF;//获取每行文字的宽高


            Pen pen = new Pen(Brushes.Black);


            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Measured only to get one content-font line height for the step below; the x set just
            // above is set again before use.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "主诉", m_fntContent);


            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Moves below the last body-system row left by m_mthDrawHistory, with an extra
            // intSpace gap before the bold heading.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "实验室检查：", "", m_fntContentBold, bru, intX, m_intY);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);


            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "血常规：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "血常规", m_fntContent);
            // "0" ticks the normal box; anything else, null included, ticks the abnormal box and
            // prints the stored detail text after its colon.
            if (_objPrintContent.m_strbloodchek_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", _objPrintContent.m_strbloodchekother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            // Every left-hand item uses the same label and gap measurements and ends with a
            // two-character measurement. The right-hand column starts 200 past that point, so it
            // lines up across all four rows in either branch.
            intX = intX + Convert.ToInt32(sizeF.Width) + 200;
            clsPubMethod.m_mthDrawString(g, "凝血功能：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
            // Right-hand options are offset by a four-character width rather than by the label's
            // own width.
            if (_objPrintContent.m_strnbloodnomal_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "异常", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", _objPrintContent.m_strnbloodother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            clsPubMethod.m_mthDrawString(g, "肝功能：", "", m_fntContent, bru, intX, m_intY);
            // The left label column always uses the width of the same three-character string, so
            // the box positions do not depend on each label's own length.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "血常规", m_fntContent);
            if (_objPrintContent.m_strgsnomal_vchr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", _objPrintContent.m_strgsother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            intX = intX + Convert.ToInt32(sizeF.Width) + 200;
            clsPubMethod.m_mthDrawString(g, "血气分析：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
            if (_objPrintContent.m_strbloodanalysis_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", _objPrintContent.m_strblanalysisot_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            clsPubMethod.m_mthDrawString(g, "电解质：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "血常规", m_fntContent);
            if (_objPrintContent.m_strelectrolyte_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", _objPrintContent.m_strelectrolyteot_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            intX = intX + Convert.ToInt32(sizeF.Width) + 200;
            // The leading spaces shift this label's text right within the same start x; the urine
            // label below does the same.
            clsPubMethod.m_mthDrawString(g, "    血糖：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见异常", m_fntContent);
            if (_objPrintContent.m_strbloodsugar_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", _objPrintContent.m_strbloodsugarot_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            clsPubMethod.m_mthDrawString(g, "肾功能：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "血常规", m_fntContent);
            if (_objPrintContent.m_strsnomol_chr == "0")
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", _objPrintContent.m_strsother_vchr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            intX = intX + Convert.ToInt32(sizeF.Width) + 200;
            clsPubMethod.m_mthDrawString(g, "  尿常规：", "", m_fntContent, bru, intX, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "血常规", m_fntContent);
            if (_objPrintContent.m_strurine_chr == "0")
            {
                // An extra 17 after the measured label places these boxes further right than those
                // of the other right-hand items.
                intX = intX + Convert.ToInt32(sizeF.Width) + 17;
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }
            else
            {
                intX = intX + Convert.ToInt32(sizeF.Width) + 17;
                clsPubMethod.m_mthDrawNOTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "正常", "", m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
                intX = intX + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pen, m_fntContent, g, new Point(intX, m_intY));
                intX = intX + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "异常:", _objPrintContent.m_strurineother_chr, m_fntContent, bru, intX, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "未见", m_fntContent);
            }

            intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);

            // The planned method is drawn one line below the last lab row plus the block gap, in
            // bold, with the stored text after the label.
            m_intY += intBlockSpace;
            clsPubMethod.m_mthDrawString(g, "拟行麻醉方式：", _objPrintContent.m_strAnamode_chr, m_fntContentBold, bru, intX, m_intY);
            // The cursor steps one line plus intSpace; m_mthDrawAnaAdapt draws its rule at this
            // position.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            intLineY = m_intY;
        }
        /// <summary>
        /// 打印区域行方法
        /// </summary>
        private void m_mthDrawAnaAdapt()
        {
            // Draws a rule, a wrapped remarks paragraph that fills the rest of the frame, and at
            // the bottom the signer names and the record date.
            Pen pen = new Pen(Brushes.Black);
            g.DrawLine(pen, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            SizeF sizeF = clsPubMethod.m_mthMeasuringSize(g, "麻醉", m_fntContent);

            int intX = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += intBlockSpace;
            // The remarks box runs from the cursor down to 40 above the paper bottom. DrawString
            // with a RectangleF wraps the text at the box width and clips lines that fall outside
            // the box.
            RectangleF rect = new RectangleF(new Point(m_intX, m_intY), new SizeF(m_intPrintWidth, m_intPrintHeight - 40 - m_intY));
            g.DrawString("麻醉中需要注意的其他问题：" + _objPrintContent.remark_vchr, m_fntContentBold, bru, rect);
            // The cursor jumps to 40 above the paper bottom (1129 for 1169); signature and date
            // are drawn 58 above that, at 1071, however long the remarks were.
            m_intY = m_intPrintHeight - 40;
            string str = "";
            // A null or empty signer list leaves the name blank but still prints the label.
            if (_objPrintContent.objSignerArr != null && _objPrintContent.objSignerArr.Count > 0)
            {
                foreach (clsEmrSigns_VO ee in _objPrintContent.objSignerArr)
                {
                    // Only entries whose controlName equals this exact string contribute. Each
                    // adds the employee's name plus two spaces, so several matching signers appear
                    // on one line in list order.
                    if (ee.controlName == "麻醉医生")
                    {
                        str = str + ee.objEmployee.m_strLASTNAME_VCHR + "  ";
                    }
                }
            }
            clsPubMethod.m_mthDrawString(g, "麻醉医师签名：", str, m_fntContent, bru, m_intX, m_intY - 58);
            // The date's x is half the page height (584 for 1169), not a fraction of the width.
            intX = m_intPrintHeight / 2;
            // The format gives a four-digit year and zero-padded month and day, each followed by
            // its Chinese unit character.
            clsPubMethod.m_mthDrawString(g, "", _objPrintContent.m_dtmWritedate.ToString("yyyy年MM月dd日"), m_fntContent, bru, intX, m_intY - 58);
        }

        /// <summary>
        /// 按长度分割字符串
        /// </summary>
        /// <param name="conten">需要分割的字符串</param>
        /// <param name="start">分割长度</param>
        /// <param name="sSymbol">插入的分隔符</param>
        /// <returns>分割后的字符串</returns>
        public string CutStr(string conten, int start, string sSymbol)
        {
            // Inserts sSymbol after the characters at index start, 2·start, 3·start and so on.
            // With start 3, "ABCDEFGH" becomes "ABCD", symbol, "EFG", symbol, "H", so the first
            // piece has start+1 characters and later ones start. Text no longer than start comes
            // back unchanged, and an empty string returns empty.
            string s = "";
            SizeF sizeF = clsPubMethod.m_mthMeasuringSize(g, conten, m_fntOtContent);
            int width = Convert.ToInt32(sizeF.Width);
            char[] cons_temp = conten.ToCharArray();
            if (cons_temp.Length > 0)
            {
                if (cons_temp.Length > start)//如果字符串的长度大于分割长度
                {
                    int x = 1;
                    for (int i = 0; i < cons_temp.Length; i++)
                    {
                        s += cons_temp[i].ToString();
                        // x counts the breaks made so far; comparing i with x·start places the
                        // next one, and x starts at 1 so no break is made at index 0.
                        if (i == x * start)//每超过多少位添加一个换行符
                        {
                            x++;
                            s += sSymbol;
                        }
                    }
                }
                else
                {
                    s = conten;
                }
            }
            return s;
        }
        /// <summary>
        /// 根据自定义规则给字符串分行,seperateChar为每行所含有的字节数
        /// </summary>
        /// <param name="mOrigianlString"></param>
        /// <param name="subStringCharNumber"></param>
        /// <returns></returns>
        private string GetSeparateSubString(string mOrigianlString, int subStringCharNumber)
        {
            // Splits text into lines by a byte budget: characters that take one byte in
            // Encoding.Default count 1, wider ones count 2, and a line is closed when the count
            // reaches subStringCharNumber. Every line, the last included, ends with CRLF.
            ArrayList mStringList = new ArrayList();
            // Starts as null, so an empty input adds no lines and the method returns null rather
            // than an empty string.
            string mResultSubString = null;

            string mTempSubString = mOrigianlString;

            //每行显示字节数
            int separateChar = subStringCharNumber;
            //一次字符的长度
            int charNum = 0;
            //存储获得的字符串
            string tempSting = "";
            //换行，生产字符串数组
            for (int i = 0; i < mTempSubString.Length; i++)
            {

                string getChar = mTempSubString.Substring(i, 1);//为字符串数组

                // Encoding.Default follows the system code page on .NET Framework, so which
                // characters count as wide depends on the machine the code runs on.
                int getByteNumber = System.Text.Encoding.Default.GetByteCount(getChar);//获得每个的长度

                if (getByteNumber == 1)//所占字节为1
                {
                    charNum++;
                    tempSting += getChar;
                    // A line closes when it reaches the budget or at the last character, so a
                    // shorter trailing line is kept.
                    if (charNum == separateChar || i == mTempSubString.Length - 1)
                    {
                        mStringList.Add(tempSting);
                        charNum = 0;
                        tempSting = "";
                    }
                }
                else if (getByteNumber > 1)
                {
                    charNum = charNum + 2;
                    // Example with budget 3 and "ab中d", where the wide character encodes to two
                    // bytes: a and b count 2, and the wide character would make 4, so "ab" is
                    // closed and a new line starts with it at count 2. Then d makes 3 and closes
                    // the second line, giving "ab", CRLF, "中d", CRLF.
                    if (charNum > separateChar)
                    {
                        mStringList.Add(tempSting);

                        // A wide last character that does not fit becomes its own final line.
                        if (i == mTempSubString.Length - 1)
                        {
                            tempSting = getChar;
                            mStringList.Add(tempSting);
                        }
                        else
                        {
                            charNum = 2;
                            tempSting = getChar;
                        }
                    }
                    else if (charNum == separateChar)
                    {
                        // An exact fit closes the line with this character included and resets the
                        // count to 0.
                        tempSting += getChar;
                        mStringList.Add(tempSting);
                        charNum = 0;
                        tempSting = "";
                    }
                    else if (i == mTempSubString.Length - 1)
                    {
                        tempSting += getChar;
                        mStringList.Add(tempSting);
                    }
                    else
                    {
                        tempSting += getChar;
                    }
                }
            }

            //构造返回值
            for (int i = 0; i < mStringList.Count; i++)
            {
                // In C#, concatenating onto a null string treats it as empty, so the first line
                // has no prefix.
                mResultSubString += mStringList[i] + "\r\n";
            }
            return mResultSubString;
        }
        #endregion
        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            // Sends the job to the printer in the document's default settings with no print
            // dialog; PrintPage runs once because HasMorePages stays false.
            m_objPrintDocument.Print();
        }


        /// <summary>
        /// 打印预览
        /// </summary>
        public void m_mthPrintView()
        {


            // A new dialog is built on each call and shown modally, so this method returns only
            // after the preview window is closed.
            PrintPreviewDialog objPreviewDialog =
                   new PrintPreviewDialog();
            objPreviewDialog.Document = m_objPrintDocument;
            objPreviewDialog.WindowState = FormWindowState.Maximized;
            // Zoom 1.0 shows the page at actual size rather than fitted to the maximised window.
            objPreviewDialog.PrintPreviewControl.Zoom = 1.0;
            objPreviewDialog.ShowDialog();
        }

    }
}
