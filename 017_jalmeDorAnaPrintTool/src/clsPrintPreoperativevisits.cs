/*
 * Draws a one-page preoperative anesthesia visit record from a clsPreoperativevisits_VO onto a
 * PrintDocument, either straight to the printer or through a maximized preview dialog. The caller
 * sets M_objPrintContent and then calls m_mthPrint or m_mthPrintView. Both drive the same
 * PrintPage handler, which calls the header, history, condition, anesthesia order and anesthesia
 * adaptation methods in that fixed order. These methods share the page Graphics in g and a
 * vertical cursor m_intY that each one advances, so each section starts where the previous one
 * ended and reordering the calls moves every block below. intLineY carries the top of a vertical
 * divider from one section to the next. Coded fields such as "0", "1" or "2" decide which checkbox
 * gets a tick, and free text is split by CutStr or GetSeparateSubString before it is drawn.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Print.Tool
{
    //术前麻醉访视记录
    public class clsPrintPreoperativevisits
    {
        /// <summary>
        /// Created once in the constructor with its three print events wired, so preview and print
        /// both render through the same handlers and page settings.
        /// </summary>
        private PrintDocument m_objPrintDocument;
        /// <summary>
        /// Graphics of the page being printed, set at the start of each PrintPage call. Every
        /// drawing and measuring helper here reads it, CutStr included, so they only work inside
        /// that callback.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// Left edge of the frame and x of the one-character side labels that run down the left
        /// column.
        /// </summary>
        private int m_intX = 20;
        /// <summary>
        /// Shared vertical cursor. Each section draws at it and moves it down, and PrintPage sets
        /// it back to 100 when the page is done.
        /// </summary>
        private int m_intY = 100;
        private Font m_fntHead;
        private Font m_fntContent;//内容字体
        Font m_fntSmallContent;//小字体
        /// <summary>
        /// Used for the free-text details of the special disease and special examination items, and
        /// for the measurement in CutStr.
        /// </summary>
        Font m_fntOtContent;//其他内容字体
        /// <summary>
        /// Full paper height, taken once from the default page settings. It sets the bottom of the
        /// frame and of the remark area.
        /// </summary>
        private int m_intPrintHeight;
        /// <summary>
        /// The 20 here is replaced in the constructor by paper width minus 40. The value is both
        /// the right end of every horizontal rule and the base for all proportional column
        /// positions.
        /// </summary>
        private int m_intPrintWidth = 20;
        private Brush bru = Brushes.Black;
        /// <summary>
        /// Fraction of the print width where item text starts in the header, history and condition
        /// blocks. With a print width of 787 it gives Convert.ToInt32(62.96) = 63.
        /// </summary>
        private float fltLineP = 0.08f;
        /// <summary>
        /// Small gap left below a horizontal rule before the next row of text.
        /// </summary>
        private int intBlockSpace = 2;
        /// <summary>
        /// Top y of a left-column divider. The header stores the frame top here; m_mthCondition
        /// draws its divider from it and then stores its own bottom, from which m_mthDrawAnaAdapt
        /// draws the second divider.
        /// </summary>
        private int intLineY;
        /// <summary>
        /// Vertical gap added between rows. The diagnosis and planned operation rows use twice this
        /// value.
        /// </summary>
        private int intSpace;
        /// <summary>
        /// Horizontal room kept for one checkbox before its label. m_mthDrawHistory also uses it
        /// once as a vertical step.
        /// </summary>
        private int intRectWidth;
        internal clsPrintFormTool m_objPrintTool = new clsPrintFormTool();
        private clsPreoperativevisits_VO _objPrintContent;
        /// <summary>
        /// Write-only input. It must be set before printing or previewing, because every section
        /// method reads its fields while drawing.
        /// </summary>
        public clsPreoperativevisits_VO M_objPrintContent { set { _objPrintContent = value; } }
        public clsPrintPreoperativevisits()
        {
            // Wiring the events here means a later print or preview call needs nothing more than
            // the content object.
            m_objPrintDocument = new PrintDocument();
            m_objPrintDocument.BeginPrint += m_objPrintDocument_BeginPrint;
            m_objPrintDocument.PrintPage += m_objPrintDocument_PrintPage;
            m_objPrintDocument.EndPrint += m_objPrintDocument_EndPrint;
            // All four fonts use SimSun, so the Chinese labels and the measured widths come from
            // one face; the sizes are in points.
            m_fntHead = new Font("SimSun", 18, FontStyle.Bold);
            m_fntContent = new Font("SimSun", 13);
            m_fntSmallContent = new Font("SimSun", 10);
            m_fntOtContent = new Font("SimSun", 11.5f);//设置小行间距

            // Page size comes from the default page settings at construction, in hundredths of an
            // inch. For example, a paper width of 827 gives a print width of 787, putting the left
            // edge at 20 and the right edge at 787.
            m_intPrintWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Width - 40;
            m_intX = 20;
            m_intPrintHeight = m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
            // Row gap and checkbox width are fixed values and do not scale with the paper size.
            intSpace = 10;
            intRectWidth = 15;
        }

        private void m_objPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// Renders the whole record on a single page. HasMorePages is never set, so each print or
        /// preview produces exactly one page.
        /// </summary>
        private void m_objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // g must be set before any section runs, since all of them draw and measure through
            // it.
            g = e.Graphics;
            // The order matters: each call starts at the m_intY left by the one before, and both
            // m_mthCondition and m_mthDrawAnaAdapt depend on the intLineY stored by the section
            // before them.
            m_mthPrintHead();
            m_mthDrawHistory();
            m_mthCondition();
            m_mthDrawAnaOrder();
            m_mthDrawAnaAdapt();
            // Restores the starting cursor so a later render of the same document, such as
            // printing after a preview, begins at the same height instead of below the previous
            // page's content.
            m_intY = 100;
        }

        private void m_objPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
        }

        private void m_mthPrintContent(PrintPageEventArgs e)
        {
        }
        /// <summary>
        /// 打印头
        /// </summary>
        private void m_mthPrintHead()
        {
            // Draws the title, the outer frame, the patient identity row and the diagnosis,
            // operation, anesthesia method and other rows, ending with a horizontal rule. Centring
            // example: with print width 787 the centre is 393; a measured title width of 300 moves
            // it to 243, and the title is drawn at x 193, y m_intY + 70.
            int intXPos = m_intPrintWidth / 2;
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // The centring offset comes from the fixed title text only, without the hjalriria name.
            // The drawn title, which adds the name, is then moved a further 50 units left.
            SizeF sizF = clsPubMethod.m_mthMeasuringSize(g, "医院麻醉术前访视记录", m_fntHead);
            intXPos = intXPos - Convert.ToInt32(sizF.Width / 2);
            g.DrawString(strHjalririaName + "麻醉术前访视记录", m_fntHead, bru, intXPos - 50, m_intY + 70);//画标题
            // Moves the cursor below the title. Starting from 100 with a title height of 28, it
            // becomes 198, which is also stored in intLineY as the top of the frame.
            m_intY = m_intY + Convert.ToInt32(sizF.Height) + 70;
            intLineY = m_intY;
            Pen pe = new Pen(Brushes.Black);
            // The frame bottom is page height minus the frame top, so the bottom margin equals the
            // top offset. With height 1169 and top 198, the bottom line sits at 971.
            int intBotoom = m_intPrintHeight - m_intY;
            g.DrawLine(pe, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));//第一根线
            g.DrawLine(pe, new Point(m_intX, m_intY), new Point(m_intX, intBotoom));//根线
            g.DrawLine(pe, new Point(m_intPrintWidth, m_intY), new Point(m_intPrintWidth, intBotoom));//根线
            g.DrawLine(pe, new Point(m_intX, intBotoom), new Point(m_intPrintWidth, intBotoom));//根线
            g.DrawString("", m_fntContent, bru, m_intX, m_intY);
            m_intY += intBlockSpace;
            // Same 8% column that the later blocks use for item text.
            int intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            // Column starts for the identity row, as fractions of the print width. At 787 they are
            // 24, 157, 236, 354, 535 and 630 for name, sex, age, department, bed and inpatient
            // number.
            int[] arrPos = new int[7];
            arrPos[0] = m_intX;
            arrPos[1] = Convert.ToInt32(m_intPrintWidth * 0.03);
            arrPos[2] = Convert.ToInt32(m_intPrintWidth * 0.20);
            arrPos[3] = Convert.ToInt32(m_intPrintWidth * 0.30);
            arrPos[4] = Convert.ToInt32(m_intPrintWidth * 0.45);
            arrPos[5] = Convert.ToInt32(m_intPrintWidth * 0.68);
            arrPos[6] = Convert.ToInt32(m_intPrintWidth * 0.80);
            // Each call hands the label and the value separately to clsPubMethod.m_mthDrawString
            // at its column x and the shared row y.
            clsPubMethod.m_mthDrawString(g, "姓名:",this._objPrintContent.m_strPatientName, m_fntContent, bru, arrPos[1], m_intY);
            clsPubMethod.m_mthDrawString(g, "性别:",this._objPrintContent.m_strSex, m_fntContent, bru, arrPos[2], m_intY);
            clsPubMethod.m_mthDrawString(g, "年龄:",this._objPrintContent.m_strAge, m_fntContent, bru, arrPos[3], m_intY);
            clsPubMethod.m_mthDrawString(g, "科别:", this._objPrintContent.m_strDeptName, m_fntContent, bru, arrPos[4], m_intY);
            clsPubMethod.m_mthDrawString(g, "床号:",this._objPrintContent.m_strBedNo, m_fntContent, bru, arrPos[5], m_intY);
            // The inpatient number is read through clsRecordContentBase, so the content object has
            // to be of that type or the cast throws InvalidCastException.
            clsPubMethod.m_mthDrawString(g, "住院号:", ((clsRecordContentBase)this._objPrintContent).m_strInPatientID, m_fntContent, bru, arrPos[6], m_intY);
            // sizF still holds the title measurement here, so the identity row advances by the
            // larger title-font height, not the content-font height.
            m_intY = m_intY + Convert.ToInt32(sizF.Height);
            g.DrawLine(pe, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));//根线
            // arrPos is rebuilt for the next rows. Its index 1 equals intBlockWidth, the 8%
            // column.
            arrPos = new int[3];
            arrPos[0] = intBlockWidth;
            arrPos[1] = Convert.ToInt32(m_intPrintWidth * fltLineP);
            arrPos[2] = Convert.ToInt32(m_intPrintWidth * 0.50);
            // Row height for the rest of the header comes from one character in the content font.
            sizF = clsPubMethod.m_mthMeasuringSize(g, "姓", m_fntContent);
            g.DrawString("", m_fntContent, bru, m_intX, m_intY);
            string strPreoperativeDiagnosis=this._objPrintContent.m_strPreoperativediagnosis_chr;    //显示不全:按固定字数换行
            // With a limit of 33, a 70-character diagnosis comes back as three lines of 34, 33 and
            // 3 characters.
            string strCutPreoperativeDiagnosis = CutStr(strPreoperativeDiagnosis, 33, "\r\n");
            string strOperationname = this._objPrintContent.m_strOperationname_chr;//显示不全:按固定字数换行
            string strCutOperationname = CutStr(strOperationname, 33, "\r\n");
            clsPubMethod.m_mthDrawString(g, "术前诊断：", strCutPreoperativeDiagnosis, m_fntContent, bru, arrPos[1], m_intY);
            // The advance after the diagnosis is always one line plus 2 * intSpace, whatever
            // number of lines CutStr produced.
            m_intY = m_intY +Convert.ToInt32(sizF.Height)+intSpace*2;
            clsPubMethod.m_mthDrawString(g, "拟行手术：", strCutOperationname, m_fntContent, bru, arrPos[1], m_intY);
            m_intY = m_intY + Convert.ToInt32(sizF.Height) + intSpace * 2; ;
            g.DrawString("", m_fntContent, bru, m_intX, m_intY);
            // The anesthesia method and the other note are printed as stored, without splitting,
            // each followed by a single line advance.
            clsPubMethod.m_mthDrawString(g, "拟行麻醉方式：", this._objPrintContent.m_strAnamode_chr, m_fntContent, bru, arrPos[1], m_intY);
            m_intY = m_intY + Convert.ToInt32(sizF.Height)  ;
            g.DrawString("",m_fntContent, bru, m_intX, m_intY);
            clsPubMethod.m_mthDrawString(g, "其他：", this._objPrintContent.m_strGeneralOther_vcr, m_fntContent, bru, intBlockWidth, m_intY);
            m_intY = m_intY + Convert.ToInt32(sizF.Height);
            g.DrawLine(pe, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));//根线
        }
        /// <summary>
        /// 绘画入手术室前病史和检查
        /// </summary>
        private void m_mthDrawHistory()
        {
            // Draws the history block. The characters of the side label run down the left column
            // one per row, numbered items sit at the 8% column, and each yes/no pair is laid out
            // left to right as a box, its label, a second box and its label.
            int intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            SizeF sizeF;
            // The height of this label moves the block one line below the header's closing rule.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "主诉", m_fntContent);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            string strHead = null;
            clsPubMethod.m_mthDrawString(g, "简", "", m_fntContent, bru, m_intX, m_intY);
            clsPubMethod.m_mthDrawString(g, "1.药物过敏史：", "", m_fntContent, bru, intBlockWidth, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "1.药物过敏史：", m_fntContent);
            Pen pe = new Pen(Brushes.Black);
            // Allergy code: "1" ticks the second box, "0" ticks the first, and any other value,
            // null included, leaves both boxes empty. X trace: start 63 and a label width of 130
            // put the first box at 193 and its label at 208; with a 17-wide label, the second box
            // lands at 225 and its label at 240.
            if (this._objPrintContent.m_strAllergy_chr == "1")
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                // sizeF now holds the size of the single choice label, and the row advance below
                // uses its height.
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else if (this._objPrintContent.m_strAllergy_chr == "0")
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            // x goes back to the item column, and y moves down one row using the height of the
            // last string measured.
            intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "要", "", m_fntContent, bru, m_intX, m_intY);
            clsPubMethod.m_mthDrawString(g, "2.麻醉手术史：", "", m_fntContent, bru, intBlockWidth, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "2.麻醉手术史：", m_fntContent);
            // Same three-way rule as the allergy row.
            if (this._objPrintContent.m_strAnahistory_chr == "1")
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else if (this._objPrintContent.m_strAnahistory_chr == "0")
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            clsPubMethod.m_mthDrawString(g, "病", "", m_fntContent, bru, m_intX, m_intY);
            // The item label is drawn with no value; its choices go on the next row.
            clsPubMethod.m_mthDrawString(g, "3.与麻醉相关的基础疾病或特殊情况：", strHead, m_fntContent, bru, intBlockWidth, m_intY);
            // Only the height of this measurement is used, to drop the choices one line below the
            // label.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "4.与麻醉相关的", m_fntContent);
            // "0" ticks the first choice. "1" ticks the second and prints the free-text details
            // after it. Any other value leaves both empty.
            if (this._objPrintContent.m_strSpecialdisease_chr == "0")
            {
                intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
                // The choices start on a new line at the item column, with no extra gap.
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无特殊", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无特殊", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有特殊:", "", m_fntContent, bru, intBlockWidth, m_intY);

            }
            else if (this._objPrintContent.m_strSpecialdisease_chr == "1")
            {
                intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无特殊", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无特殊", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                string strAll = this._objPrintContent.m_txtSpecialdisease_chr;
                // Breaks the details into pieces of at most 70 width units, each followed by a
                // line break. The cursor below still advances by only one line.
                string strPrint = GetSeparateSubString(strAll,70);
                // Empty details make GetSeparateSubString return null, so only the label is drawn.
                if (!string.IsNullOrEmpty(strPrint))
                {
                    // The details use m_fntOtContent, which is smaller than the font of the other
                    // branches.
                    clsPubMethod.m_mthDrawString(g, "有特殊:",strPrint.ToString(), m_fntOtContent, bru, intBlockWidth, m_intY);
                }
                else
                {
                    clsPubMethod.m_mthDrawString(g, "有特殊:", "" , m_fntOtContent, bru, intBlockWidth, m_intY);
                }
            }
            else
            {
                intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无特殊", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无特殊", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有特殊:", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            // Moves below the choice row to the next side-label character.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            clsPubMethod.m_mthDrawString(g, "史", "", m_fntContent, bru, m_intX, m_intY);
            // An extra intRectWidth of vertical space separates that side-label character from the
            // next item.
            m_intY = m_intY + intRectWidth;
            clsPubMethod.m_mthDrawString(g, "4.与麻醉相关辅助检查结果：", strHead, m_fntContent, bru, intBlockWidth, m_intY);
            // As above, only the height of this measurement is used.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "5.与麻醉相关辅", m_fntContent);
            // Same encoding as the special disease item, with its own free-text field.
            if (this._objPrintContent.m_strSpecialris_chr == "0")
            {
                intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无特殊", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无特殊", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有特殊:", "", m_fntContent, bru, intBlockWidth, m_intY);

            }
            else if (this._objPrintContent.m_strSpecialris_chr == "1")
            {
                intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无特殊", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无特殊", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                string strAll = this._objPrintContent.m_txtSpecialris_chr;
                string strPrint = GetSeparateSubString(strAll,70);
                if (!string.IsNullOrEmpty(strPrint))
                {
                    clsPubMethod.m_mthDrawString(g, "有特殊:", strPrint.ToString(), m_fntOtContent, bru, intBlockWidth, m_intY);
                }
                else
                {
                    clsPubMethod.m_mthDrawString(g, "有特殊:", "", m_fntOtContent, bru, intBlockWidth, m_intY);
                }
            }
            else
            {
                intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
                m_intY = m_intY + Convert.ToInt32(sizeF.Height);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无特殊", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "无特殊", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有特殊:", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            // Five extra units of space before the rule that closes the history block.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace + 5;
            g.DrawLine(pe, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
        }
        /// <summary>
        /// 绘画病人病情
        /// </summary>
        private void m_mthCondition()
        {
            // Draws the condition block, whose side-label characters start on its second row.
            m_intY += intBlockSpace;
            int intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            clsPubMethod.m_mthDrawString(g, "1.一般情况：", "", m_fntContent, bru, intBlockWidth, m_intY);
            SizeF sizeF = clsPubMethod.m_mthMeasuringSize(g, "1.一般情况：", m_fntContent);
            Pen pe = new Pen(Brushes.Black);
            // General condition code: "1" ticks the first of three boxes, "2" the second and "3"
            // the third; anything else leaves all three empty.
            if (this._objPrintContent.m_strIngeneral_chr == "1")
            {
                intBlockWidth += Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "良", "", m_fntContent, bru, intBlockWidth, m_intY);
                // The step past the second label reuses the width measured for the first; both are
                // one character in the same font.
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else if (this._objPrintContent.m_strIngeneral_chr == "2")
            {
                intBlockWidth += Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "良", "", m_fntContent, bru, intBlockWidth, m_intY);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else if (this._objPrintContent.m_strIngeneral_chr == "3")
            {
                intBlockWidth += Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "良", "", m_fntContent, bru, intBlockWidth, m_intY);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else
            {
                intBlockWidth += Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "良", "", m_fntContent, bru, intBlockWidth, m_intY);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            // Each following condition row advances by one line plus intSpace.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "病", "", m_fntContent, bru, m_intX, m_intY);
            clsPubMethod.m_mthDrawString(g, "2.ASA分级：",this._objPrintContent.m_strAsalevel_chr, m_fntContent, bru, intBlockWidth, m_intY);//ASA分级为Ⅰ~Ⅴ
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "情", "", m_fntContent, bru, m_intX, m_intY);
            clsPubMethod.m_mthDrawString(g, "3.困难气道估计：气管插管", "", m_fntContent, bru, intBlockWidth, m_intY);
            // Width of the whole prompt, so that the three choices follow it on the same row.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "3.困难气道估计：气管插管", m_fntContent);
            // Intubation code: "0" ticks the first box, "1" the second and "2" the third; other
            // values tick none. The spacing between boxes reuses the width of one measured
            // character.
            if (this._objPrintContent.m_strTrachealintubation_chr == "0")
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "可能 困难", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else if (this._objPrintContent.m_strTrachealintubation_chr == "1")
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "可能 困难", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else if (this._objPrintContent.m_strTrachealintubation_chr == "2")
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "可能 困难", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else
            {
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, intBlockWidth, m_intY);
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + intRectWidth;
                clsPubMethod.m_mthDrawString(g, "可能 困难", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "评", "", m_fntContent, bru, m_intX, m_intY);
            // The airway signs below are independent boxes. Only "0" leaves a box empty; every
            // other value, null or empty included, draws a tick.
            if (this._objPrintContent.m_strMouthopening_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                // Each label starts 15 units right of its box, the same distance as intRectWidth.
                clsPubMethod.m_mthDrawString(g, "张口度<3cm；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "张口度<3cm；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "张口度<3cm；", m_fntContent);
            // The next box x is the current x plus the label width plus 5. With x at 63 and a
            // label width of 110, the next box is at 178.
            intBlockWidth = intBlockWidth + 5 + Convert.ToInt32(sizeF.Width);
            if (this._objPrintContent.m_strMallampati_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "Mallampati分级Ⅲ以上；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "Mallampati分级Ⅲ以上；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "Mallampati分级Ⅲ以上；", m_fntContent);
            intBlockWidth = intBlockWidth + 5 + Convert.ToInt32(sizeF.Width);

            if (this._objPrintContent.m_strJointstretching_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "寰枕关节伸展度Ⅲ以上；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "寰枕关节伸展度Ⅲ以上；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            // The row advance uses the height of the last measured label.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "估", "", m_fntContent, bru, m_intX, m_intY);
            intBlockWidth = Convert.ToInt32(m_intPrintWidth * fltLineP);
            if (this._objPrintContent.m_strChin_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "颏甲间距<6cm；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "颏甲间距<6cm；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "颏甲间距<6cm；", m_fntContent);
            intBlockWidth = intBlockWidth + 5 + Convert.ToInt32(sizeF.Width);
            if (this._objPrintContent.m_strNeck_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "颈部后仰度<80°；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "颈部后仰度<80°；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "颈部后仰度<80°；", m_fntContent);
            intBlockWidth = intBlockWidth + 5 + Convert.ToInt32(sizeF.Width);
            if (this._objPrintContent.m_strAdams_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "喉结过高；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "喉结过高；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "喉结过高；", m_fntContent);
            intBlockWidth = intBlockWidth + 5 + Convert.ToInt32(sizeF.Width);
            if (this._objPrintContent.m_strNeckshort_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "颈短粗", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "颈短粗", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            }
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            // Draws the divider beside the condition side labels, at the 8% column minus 2, from
            // intLineY + 166 down to the cursor. The offset is fixed, so changing row heights
            // above moves the content but not the top of this line.
            g.DrawLine(pe, new Point(Convert.ToInt32(m_intPrintWidth * fltLineP) - 2, intLineY + 166), new Point(Convert.ToInt32(m_intPrintWidth * fltLineP) - 2, m_intY));//画竖的线
            // The bottom of this block becomes the top of the divider drawn by m_mthDrawAnaAdapt.
            intLineY = m_intY;
        }
        /// <summary>
        /// 麻醉医嘱
        /// </summary>
        private void m_mthDrawAnaOrder()
        {
            // Draws the anesthesia order block below a rule. Its items sit at the 10% column
            // instead of the 8% one used above; at print width 787 that is 79.
            SizeF sizeF;
            Pen pe = new Pen(Brushes.Black);
            g.DrawLine(pe, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace;
            int intBlockWidth = Convert.ToInt32(m_intPrintWidth * 0.1);
            clsPubMethod.m_mthDrawString(g, "术前", "", m_fntContent, bru, m_intX, m_intY);
            clsPubMethod.m_mthDrawString(g, "1.禁饮禁食", "", m_fntContent, bru, intBlockWidth, m_intY);
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "1.禁饮禁食", m_fntContent);
            // The first box follows the end of the fasting label on the same row.
            intBlockWidth += Convert.ToInt32(sizeF.Width);
            // Fasting code: "1" ticks the first box, "0" ticks the second, and any other value
            // ticks none. This is the reverse of the "0"-ticks-first pattern in the history items.
            if (this._objPrintContent.m_strBandiet_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "6~8H或", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "6~8H或", m_fntContent);
                intBlockWidth += Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊饱胃处理", "", m_fntContent, bru, intBlockWidth, m_intY);

            }
            else if (this._objPrintContent.m_strBandiet_chr == "1")
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "6~8H或", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "6~8H或", m_fntContent);
                intBlockWidth += Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊饱胃处理", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "6~8H或", "", m_fntContent, bru, intBlockWidth, m_intY);
                sizeF = clsPubMethod.m_mthMeasuringSize(g, "6~8H或", m_fntContent);
                intBlockWidth += Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊饱胃处理", "", m_fntContent, bru, intBlockWidth, m_intY);
            }
            // The row advance uses the height of the last measured option text.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            intBlockWidth = Convert.ToInt32(m_intPrintWidth * 0.1);
            clsPubMethod.m_mthDrawString(g, "麻醉", "", m_fntContent, bru, m_intX, m_intY);
            // The preoperative drug and the other note are each printed as stored on one line.
            clsPubMethod.m_mthDrawString(g, "2.术前用药：", this._objPrintContent.m_strPreoperativedrug_vchr, m_fntContent, bru, intBlockWidth, m_intY);            
            // Row height for the rest of the block comes from a two-character measurement.
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "麻醉", m_fntContent);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "医嘱", "", m_fntContent, bru, m_intX, m_intY);
            clsPubMethod.m_mthDrawString(g, "其他：", this._objPrintContent.m_strAnaorderother_vcr, m_fntContent, bru, intBlockWidth, m_intY);            
            // The cursor ends below the last row, and m_mthDrawAnaAdapt draws its top rule there.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
        }
        /// <summary>
        /// 麻醉适应证
        /// </summary>
        private void m_mthDrawAnaAdapt()
        {
            // Draws the adaptation block, then the remark area and the signature and date row near
            // the bottom of the frame.
            Pen pe = new Pen(Brushes.Black);
            g.DrawLine(pe, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            // The width of this measurement sets the gap after the first box, and its height
            // drives the row advances below.
            SizeF sizeF = clsPubMethod.m_mthMeasuringSize(g, "麻醉", m_fntContent);
            m_intY += intBlockSpace;
            clsPubMethod.m_mthDrawString(g, "麻醉", "", m_fntContent, bru, m_intX, m_intY);
            int intBlockWidth = Convert.ToInt32(m_intPrintWidth * 0.1);
            // As with the airway signs, each of the next three boxes is empty only for "0"; any
            // other value draws a tick.
            if (this._objPrintContent.m_strHandlesurgery_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                // The label goes at x plus the measured width minus 20. If that width is 35, a box
                // at 79 gets its label at 94.
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawString(g, "符合手术要求；", "", m_fntContent, bru, intBlockWidth - 20, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
                clsPubMethod.m_mthDrawString(g, "符合手术要求；", "", m_fntContent, bru, intBlockWidth - 20, m_intY);
            }
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "符合手术要求：", m_fntContent);
            // The next box starts after the measured width of the first label.
            intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);

            if (this._objPrintContent.m_strAnataboo_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "无相关麻醉禁忌症；", "", m_fntContent, bru, intBlockWidth + 20, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
                clsPubMethod.m_mthDrawString(g, "无相关麻醉禁忌症；", "", m_fntContent, bru, intBlockWidth + 20, m_intY);

            }
            sizeF = clsPubMethod.m_mthMeasuringSize(g, "无相关麻醉禁忌症；", m_fntContent);
            intBlockWidth = intBlockWidth + Convert.ToInt32(sizeF.Width);
            if (this._objPrintContent.m_strComfimana_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));

            }
            else
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY));
            }
            // The consent label is drawn once after either branch, 15 units right of its box.
            clsPubMethod.m_mthDrawString(g, "患者/亲友知情同意麻醉；", "", m_fntContent, bru, intBlockWidth + 15, m_intY);
            // The next two rows carry only side-label characters, and the row height now comes
            // from the last measured label.
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "适应", "", m_fntContent, bru, m_intX, m_intY);
            m_intY = m_intY + Convert.ToInt32(sizeF.Height) + intSpace;
            clsPubMethod.m_mthDrawString(g, "证", "", m_fntContent, bru, m_intX, m_intY);
            intBlockWidth = Convert.ToInt32(m_intPrintWidth * 0.1);

            // The other box is ticked whenever the other-symptom text is non-empty, not by a code.
            // It and its text sit 30 units above the cursor, back toward the previous row.
            if (!string.IsNullOrEmpty(this._objPrintContent.m_strOthersym_vchr))
            {
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY-30));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(intBlockWidth, m_intY-30));
            }
            // The other text is laid out inside a box that starts just right of the checkbox and
            // is 90% of the print width minus 15 wide, one line plus 30 high. With width 787 that
            // is 693.3 units wide.
            RectangleF rect = new RectangleF();
            rect.X = intBlockWidth +15;
            rect.Y = m_intY - 30;
            rect.Width = (m_intPrintWidth * 0.9f - 15);
            rect.Height = sizeF.Height + 30;
            clsPubMethod.m_mthDrawWrapString(g, "其他：", this._objPrintContent.m_strOthersym_vchr, m_fntContent, bru, rect);

            m_intY = m_intY + Convert.ToInt32(sizeF.Height);
            // Second divider at the 10% column minus 2. It runs from the bottom of the condition
            // block down to here, so it spans both the order and adaptation blocks.
            g.DrawLine(pe, new Point(Convert.ToInt32(m_intPrintWidth * 0.1) - 2, intLineY), new Point(Convert.ToInt32(m_intPrintWidth * 0.1) - 2, m_intY));//画竖的线
            g.DrawLine(pe, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            // The rectangle is reused for the remark area: full print width, from the cursor down
            // to 40 units above the page bottom.
            rect.X = m_intX;
            rect.Y = m_intY;
            rect.Width = m_intPrintWidth;
            rect.Height = m_intPrintHeight - 40 - m_intY;
            // Graphics.DrawString with a layout rectangle wraps the label and remark text within
            // that area.
            g.DrawString("麻醉中需要注意的其他问题："+this._objPrintContent.m_strRemark_vchr, m_fntContent, bru, rect);
            // Signature and date are placed 58 units above this y. With page height 1169 that is
            // 1129 - 58 = 1071.
            m_intY = m_intPrintHeight - 40;
            string strSign="";
            clsRecordContentBase objRecord = (clsRecordContentBase)this._objPrintContent;
            // Gathers the last names of every signer whose controlName matches the anesthetist
            // label, each followed by two spaces. With no signer list or no match, the name area
            // stays empty.
            if (objRecord.objSignerArr != null && objRecord.objSignerArr.Count > 0)
            {
                foreach (jalmeDor.Emr.ValueObject.clsEmrSigns_VO singer in objRecord.objSignerArr)
                {
                    // Matching is an exact string comparison of controlName with the label.
                    if(singer.controlName=="麻醉医生")
                        strSign= strSign + singer.objEmployee.m_strLASTNAME_VCHR+"  ";
                }
            }
            // The signature label sits at the left margin, and the date goes on the same row
            // further right.
            clsPubMethod.m_mthDrawString(g, "麻醉医师签名：",strSign, m_fntContent, bru, m_intX, m_intY-58);
            intBlockWidth = m_intPrintHeight / 2;
            // DateTime.MinValue means no write date and prints nothing. Any other date is
            // formatted with Chinese year, month and day markers.
            clsPubMethod.m_mthDrawString(g, "", this._objPrintContent.m_dtmWriteDate == DateTime.MinValue ? "" : this._objPrintContent.m_dtmWriteDate.ToString("yyyy年MM月dd日"), m_fntContent, bru, intBlockWidth, m_intY - 58);//记录时间
        }


        #region 其他功能函数
        //文字截段，每start个字符添加换行
        public string CutStr(string conten, int start, string sSymbol)
        {
            // Builds the result by copying characters one by one and appending sSymbol after the
            // characters at index start, 2 * start and so on. The first segment therefore holds
            // start + 1 characters and later ones hold start. With start 33 and 70 characters,
            // breaks follow indexes 33 and 66, giving 34, 33 and 3 characters.
            string s = "";
            // This call needs the page Graphics, so CutStr can only run while a page is being
            // drawn.
            SizeF sizeF = clsPubMethod.m_mthMeasuringSize(g, conten, m_fntOtContent);
            int intPrintWidth = Convert.ToInt32(sizeF.Width);
            char[] chars= conten.ToCharArray();
            // An empty string returns "", and a string of start characters or fewer is returned
            // unchanged.
            if (chars.Length != 0)
            {
                if (chars.Length > start)
                {
                    int j = 1;
                    for (int i = 0; i < chars.Length; i++)
                    {
                        s = s + chars[i];
                        if (i == (start * j))
                        {
                            j++;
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
        //按字节数分段，每段后添加换行
        private string GetSeparateSubString(string mOrigianlString, int subStringCharNumber)
        {
            // Splits the text into segments by display width. A character that Encoding.Default
            // encodes in one byte counts 1, and any longer one counts 2. A segment closes when the
            // count reaches the limit or the text ends, and the segments are then joined with a
            // line break after each.
            ArrayList arrSubstrList = new ArrayList();
            string strSubString = (string)null;
            string str1 = mOrigianlString;
            int num1 = subStringCharNumber;
            int num2 = 0;
            string str2 = "";
            for (int index = 0; index < str1.Length; ++index)
            {
                string str3 = str1.Substring(index, 1);
                // The byte count depends on the system's default encoding; only whether it is 1 or
                // more than 1 matters here.
                int num3 = Encoding.Default.GetByteCount(str3);
                if (num3 == 1)
                {
                    // Single-width character: its segment closes at exactly the limit or at the
                    // last character.
                    ++num2;
                    str2 += str3;
                    if (num2 == num1 || index == str1.Length - 1)
                    {
                        // The segment is stored and the count restarts from 0.
                        arrSubstrList.Add((object)str2);
                        num2 = 0;
                        str2 = "";
                    }
                }
                else if (num3 > 1)
                {
                    // Double-width character: it is counted as 2 before the check, so it can push
                    // the count past the limit.
                    num2 += 2;
                    // On overflow, the current segment is closed without this character, which
                    // then opens the next segment. Example with limit 70: 69 ASCII characters
                    // followed by one CJK character give 71, so the 69 are closed and the CJK
                    // character starts a new segment.
                    if (num2 > num1)
                    {
                        arrSubstrList.Add((object)str2);
                        if (index == str1.Length - 1)
                        {
                            // If the overflowing character is also the last one, it forms a final
                            // segment of its own.
                            str2 = str3;
                            arrSubstrList.Add((object)str2);
                        }
                        else
                        {
                            // The new segment starts with this character already counted as 2.
                            num2 = 2;
                            str2 = str3;
                        }
                    }
                    else if (num2 == num1)
                    {
                        // Exactly at the limit, the character is kept and the segment is closed,
                        // so 35 CJK characters fill one segment of 70.
                        str2 += str3;
                        arrSubstrList.Add((object)str2);
                        num2 = 0;
                        str2 = "";
                    }
                    else if (index == str1.Length - 1)
                    {
                        // A double-width last character below the limit ends the final segment.
                        str2 += str3;
                        arrSubstrList.Add((object)str2);
                    }
                    else
                        str2 += str3;
                }
            }
            // Every segment, the last included, gets a trailing line break. With no segments, as
            // for empty text, strSubString stays null.
            for (int index = 0; index < arrSubstrList.Count; ++index)
                strSubString = strSubString + arrSubstrList[index] + "\r\n";
            return strSubString;
        }
        /// <summary>
        /// 系统打印程序
        /// </summary>
        public void m_mthPrint()
        {
            // Sends the document to the printer in its printer settings. BeginPrint, one PrintPage
            // and EndPrint run during this call, so M_objPrintContent must already be set.
            m_objPrintDocument.Print();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void m_mthPrintView()
        {
            // The preview renders the page through the same PrintPage handler. Printing from the
            // dialog renders it again, which relies on the m_intY reset at the end of each page.
            PrintPreviewDialog printPreview = new PrintPreviewDialog();//创建打印预览对话框
            printPreview.Document = m_objPrintDocument;//设置文档
            // Zoom 1 shows the page at full size.
            printPreview.PrintPreviewControl.Zoom = 1;//设置缩放
            printPreview.WindowState = FormWindowState.Maximized;//窗口最大化
            // ShowDialog blocks until the preview window is closed.
            printPreview.ShowDialog();//显示打印预览对话框            
        }
        #endregion
    }
}
