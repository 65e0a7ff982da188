/*
 * Lays out and prints a one-page postoperative anaesthesia visit record for the record assigned
 * through M_objPrintContent. Whether the caller prints directly or previews, the PrintDocument
 * raises PrintPage. The handler stores the page Graphics and calls three section methods in a
 * fixed order: head and numbered items, postoperative analgesia, then special circumstances and
 * signature. The sections share the vertical cursor m_intY and also read the row position intLineY
 * and the label step intWordSpace. The head sets both of those, so it must run first. Each section
 * draws labels, values and tick boxes chosen from short code strings, draws a label running down
 * the left margin one character per line, and ends on a horizontal rule. The cursor is reset after
 * the page is drawn.
 */
using System;

using System.Drawing;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// 术后访视记录打印类
    /// </summary>
    public class clsPostoperativePrint
    {
        /// <summary>
        /// The single document whose BeginPrint, PrintPage and EndPrint events are wired in the
        /// constructor. m_mthPrint and m_mthPrintView both drive this object, so every print or
        /// preview goes through the same PrintPage handler.
        /// </summary>
        private System.Drawing.Printing.PrintDocument m_objPrintDocument;
        /// <summary>
        /// Taken from the PrintPageEventArgs at the start of each page. Every section method draws
        /// through it, so they only work when called from inside the PrintPage handler.
        /// </summary>
        private Graphics g;                                         // 画面板
        private int m_intX = 20;                                    // 起始X坐标
        /// <summary>
        /// Shared vertical cursor. Each section draws rows at it and advances it, so the next
        /// section continues below. PrintPage puts it back to 100 after drawing, which keeps a
        /// repeated preview or print starting at the same height.
        /// </summary>
        private int m_intY = 100;
        /// <summary>
        /// The initial 20 is replaced in the constructor by the paper width minus 40. The value is
        /// both the x of the right border and the base for every fractional column position in the
        /// layout.
        /// </summary>
        private int m_intPrintWidth = 20;                           // 打印宽度
        /// <summary>
        /// Paper height from the default page settings. m_intEndY is derived from it, and
        /// m_mthDrawSpecial also uses it to place the date.
        /// </summary>
        private int m_intPrintHeight;                               // 打印高度  
        private Font m_fntHead;                                     // 标题字体
        private Font m_fntContent;                                  // 内容字体
        private Brush bru = Brushes.Black;                          // 字体的画刷
        /// <summary>
        /// Set in m_mthPrintHead to the y of the anaesthesia-method row. m_mthDrawSpecial reads it
        /// for the top of the vertical divider and for the height of the wrapped remark box, so the
        /// head must be drawn before that section.
        /// </summary>
        private int intLineY;                                       // 麻醉方法行刻度
        private int intSpace;                                       // 行间距
        /// <summary>
        /// Fraction of the print width where content rows begin and where the vertical divider
        /// runs. For example, with a print width of 787, 0.08 × 787 = 62.96, which converts to x =
        /// 63.
        /// </summary>
        private float fltLineP = 0.08f;                               // 二栏线标度
        /// <summary>
        /// Gap added after a horizontal rule, or at the start of a block, before the next row of
        /// text is drawn.
        /// </summary>
        private int intBlockSpace =5;                               // 行间距
        /// <summary>
        /// Horizontal advance taken after every tick box, so a box and its label start 15 units
        /// apart.
        /// </summary>
        private int intRectWidth;                                    // 复选框宽度
        /// <summary>
        /// Bottom reference for the page. The frame's bottom rule is drawn 50 above it, and the
        /// signature line ends up 45 above it.
        /// </summary>
        private int m_intEndY;                                      // 内容底线
        /// <summary>
        /// Computed in m_mthPrintHead as the measured height of one body-font character plus 5.
        /// m_mthPrintAnalgesic reuses it, so the characters stacked down the left margin step by
        /// the same amount in both sections.
        /// </summary>
        private int intWordSpace;                                   // 术后访视录等字间距
        /// <summary>
        /// Black pen shared by every rule, border and tick box on the page.
        /// </summary>
        private Pen p = new Pen(Brushes.Black);
        /// <summary>
        /// Record being rendered. Every drawing method reads its fields directly, so it must be
        /// assigned before printing or previewing; otherwise the first field access inside
        /// PrintPage throws NullReferenceException.
        /// </summary>
        private jalmeDor.Ana.ValueObject.clsPostoperativerecord_VO _objPrintContent;
        /// <summary>
        /// 打印内容属性
        /// </summary>
        public clsPostoperativerecord_VO M_objPrintContent
        {
            // Write-only. The class never hands the record back; it only draws from it.
            set { _objPrintContent = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsPostoperativePrint()
        {
            // Page geometry is read once, here, from the document's default page settings.
            // PaperSize is in hundredths of an inch, so A4 (827 × 1169) gives m_intPrintWidth =
            // 787 and m_intEndY = 1129. Later changes to the page settings are not reflected in
            // these fields.
            this.m_objPrintDocument = new System.Drawing.Printing.PrintDocument();
            // BeginPrint and EndPrint are attached but their handlers do nothing; all drawing
            // happens in the PrintPage handler.
            this.m_objPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(m_objPrintDocument_BeginPrint);
            this.m_objPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(m_objPrintDocument_PrintPage);
            this.m_objPrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(m_objPrintDocument_EndPrint);

            // Title font is 18 pt bold and body font is 13 pt, both SimSun. Every width and height
            // measured in the layout depends on these two fonts, so changing either shifts all
            // positions.
            this.m_fntHead = new System.Drawing.Font("SimSun", 18, System.Drawing.FontStyle.Bold);
            this.m_fntContent = new System.Drawing.Font("SimSun", 13);
            // Keeps the right border 40 inside the paper width, for example 827 − 40 = 787; the
            // left border is m_intX = 20.
            this.m_intPrintWidth = this.m_objPrintDocument.DefaultPageSettings.PaperSize.Width - 40;
            this.m_intX = 20;
            // Only used to derive m_intEndY and the date's x position; nothing on the page is
            // checked against this height.
            this.m_intPrintHeight = this.m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
            // Row spacing of 20 between items and a box advance of 15, used by all three sections.
            this.intSpace = 20;
            this.intRectWidth = 15;
            // For example, 1169 − 40 = 1129. The frame's bottom rule then sits at 1079.
            this.m_intEndY = m_intPrintHeight - 40;
        }

        /// <summary>
        /// Empty; nothing is released or reset when a print job ends.
        /// </summary>
        private void m_objPrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }
        /// <summary>
        /// Draws the whole record on a single page. HasMorePages is left at its default of false,
        /// so the job always ends after one call. The three calls must stay in this order: each
        /// continues from the m_intY left by the previous one, and the later two read intLineY and
        /// intWordSpace set by the head.
        /// </summary>
        private void m_objPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The Graphics is only valid during this event, so it is refreshed on every page
            // rather than kept from the constructor.
            this.g = e.Graphics;
            m_mthPrintHead();
            m_mthPrintAnalgesic();
            m_mthDrawSpecial();
            // The reset happens after drawing. The first render relies on the field initialiser of
            // 100, and every later render restarts at 100 instead of continuing below the previous
            // page's cursor.
            this.m_intY = 100;
        }
        /// <summary>
        /// Empty; no per-job state is prepared here, which is why m_intY is reset at the end of
        /// PrintPage instead.
        /// </summary>
        private void m_objPrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }
        /// <summary>
        /// 打印头部
        /// </summary>
        private void m_mthPrintHead()
        {
            // Draws the centred title, the outer frame, the patient line, the orders row and five
            // numbered assessment items. Beside them it stacks the eight characters of "麻醉术后访视记录"
            // down the left margin, then leaves m_intY on the rule that closes the block.
            string strTitle = "";

            // The name string from clsGlobalValueTool.m_OblGlobalHjalriria is placed in front of
            // the fixed title text.
            strTitle =clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "麻醉术后访视记录";
            SizeF sftSize = clsPubMethod.m_mthMeasuringSize(g, strTitle, this.m_fntHead);
            // Centres the title on the print width. For example, a width of 787 and a title 400
            // wide give 393 − 200 = 193. m_intPrintWidth / 2 is integer division, so half of an
            // odd width is truncated before conversion.
            int intStartPoint = Convert.ToInt32(this.m_intPrintWidth / 2) - Convert.ToInt32(sftSize.Width / 2);
            
            // The title is drawn 88 below the cursor, but the cursor advances by the title height
            // plus intSpace plus 70. For example, a title height of 28 moves m_intY from 100 to
            // 218, where the top rule is drawn.
            clsPubMethod.m_mthDrawString(g, strTitle, "",m_fntHead, bru, intStartPoint, this.m_intY+88);
            m_intY = m_intY + Convert.ToInt32(sftSize.Height) + this.intSpace+70;

            // Top rule, then the left and right borders down to m_intEndY − 50. m_mthDrawSpecial
            // later draws the bottom rule at that same y, which closes the frame.
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intX, m_intEndY-50));
            g.DrawLine(p, new Point(m_intPrintWidth, m_intY), new Point(m_intPrintWidth, m_intEndY - 50));

            m_intY+=intBlockSpace ;
            // Start x of the six patient fields as fractions of the print width. With 787 they are
            // 20, 165, 244, 370, 543 and 630, after Convert.ToInt32 rounds each product.
            int[] intHeadX = new int[6];
            intHeadX[0] = m_intX;
            intHeadX[1] = Convert.ToInt32(m_intPrintWidth * 0.21);
            intHeadX[2] = Convert.ToInt32(m_intPrintWidth * 0.31);
            intHeadX[3] = Convert.ToInt32(m_intPrintWidth * 0.47);
            intHeadX[4] = Convert.ToInt32(m_intPrintWidth * 0.69);
            intHeadX[5] = Convert.ToInt32(m_intPrintWidth * 0.80);
            // Each field is drawn from a fixed caption plus the matching value from the record,
            // all on the same row.
            clsPubMethod.m_mthDrawString(g, "姓名", _objPrintContent.m_strPatientName, this.m_fntContent, bru, intHeadX[0], m_intY);
            clsPubMethod.m_mthDrawString(g, "性别", _objPrintContent.m_strSex, this.m_fntContent, bru, intHeadX[1], m_intY);
            clsPubMethod.m_mthDrawString(g, "年龄", _objPrintContent.m_strAge, this.m_fntContent, bru, intHeadX[2], m_intY);
            clsPubMethod.m_mthDrawString(g, "科别", _objPrintContent.m_strDeptName, this.m_fntContent, bru, intHeadX[3], m_intY);
            clsPubMethod.m_mthDrawString(g, "床号", _objPrintContent.m_strBedNo, this.m_fntContent, bru, intHeadX[4], m_intY);
            clsPubMethod.m_mthDrawString(g, "住院号", _objPrintContent.m_strInPatientID, this.m_fntContent, bru, intHeadX[5], m_intY);

            // The step between stacked margin characters is the height of one body-font character
            // plus 5. The result is kept in the field so the analgesic section uses the same
            // spacing.
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "麻", m_fntContent);
            intWordSpace = Convert.ToInt32(sftSize.Height) + 5;
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "姓名", m_fntContent);
           
            // The row height comes from measuring "姓名". The rule under the patient line is drawn
            // at the resulting y.
            m_intY = m_intY + Convert.ToInt32(sftSize.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            m_intY += intBlockSpace;
            // Content rows start at fltLineP of the width, to the right of the left label column.
            // The method value is drawn immediately after the measured width of its caption.
            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            clsPubMethod.m_mthDrawString(g, "麻醉方法:", "", m_fntContent, bru, intStartPoint, m_intY);
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "麻醉方法:", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);

            clsPubMethod.m_mthDrawString(g,"",_objPrintContent.m_strAnamode_chr, this.m_fntContent, bru, intStartPoint, m_intY);
            // Keeps the y of the anaesthesia-method row for m_mthDrawSpecial, which hangs the
            // vertical divider and sizes the remark box from it.
            intLineY = m_intY;
            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // intY2 starts at zero here and only feeds the comparison after the orders row. After
            // item 1 it is reassigned and becomes the cursor for the stacked margin characters.
            int intY2 = 0;
            // Moves down by the height of "麻醉方法:", since sftSize still holds that measurement.
            m_intY+=Convert.ToInt32(sftSize.Height);
            clsPubMethod.m_mthDrawString(g, "术后医嘱:","", m_fntContent, bru, intStartPoint, m_intY);
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "术后医嘱:", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
            // Only the exact code "1" ticks the oxygen box. Any other value, including null, draws
            // the empty box, because string == compares null without throwing.
            if (_objPrintContent.m_strOxygen_chr == "1")
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "吸氧","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "吸氧", m_fntContent);
            }
            else
            {
                intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "吸氧","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "吸氧", m_fntContent);
            }
            // Each following option starts one box width further right as a gap. It is then moved
            // past the previous label's width, which sftSize still holds.
            intStartPoint += intRectWidth;
            if (_objPrintContent.m_strMonitor_chr == "1")
            {
                intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "监测","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "监测", m_fntContent);
            }
            else
            {
                intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "监测","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "监测", m_fntContent);
            }

            intStartPoint += intRectWidth;
            // The lie-flat order follows the same rule: "1" ticks it, anything else draws it
            // unticked.
            if (_objPrintContent.m_strSupine_chr == "1")
            {
                intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "去枕平卧6h","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "去枕平卧6h", m_fntContent);
            }
            else
            {
                intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "去枕平卧6h","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "去枕平卧6h", m_fntContent);
            }
            // Moves past the previous label's width before the "其他" box is placed.
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
            // Ticked when the free-text order is non-empty. Both branches draw "其他:" with the
            // text, so a null or empty value only leaves the text after the caption blank.
            if (!string.IsNullOrEmpty(_objPrintContent.m_strOtherorder))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其他:", _objPrintContent.m_strOtherorder, m_fntContent, bru, intStartPoint, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其他:", _objPrintContent.m_strOtherorder, m_fntContent, bru, intStartPoint, m_intY);
            }
            if (intY2 > m_intY)
            {
                m_intY = intY2;
            }
            // Row height is taken from the last measured label. A full-width rule then separates
            // the orders row from the numbered items.
            m_intY+=Convert.ToInt32(sftSize.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            // Numbered items start intSpace below the rule, all at the same content x.
            m_intY+=intSpace;
            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            clsPubMethod.m_mthDrawString(g, "1.一般情况:","", m_fntContent, bru, intStartPoint, m_intY);
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "1.一般情况:", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
            // Codes "1", "2" and "3" tick 优, 良 and 差 respectively; any other value draws all three
            // boxes empty. Only "优" is measured, and the x steps past 良 and 差 by that same width.
            switch (_objPrintContent.m_strIngeneral_chr)
            {
                case "1":
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "优", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                    // The advance reuses the width of "优" for the next box.
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "良","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "差","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "2":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "优","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "良","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "差","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "3":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "优","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "良","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "差","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                default:
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "优","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "良","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "差","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
            }

            // After item 1, intY2 takes the cursor position. The first margin character is drawn
            // 30 above it at the left border.
            m_intY += Convert.ToInt32(sftSize.Height);
            intY2 = m_intY;
            // The margin characters keep their own cursor: each later item adds intWordSpace to
            // intY2 before drawing, independently of how far m_intY moves.
            clsPubMethod.m_mthDrawString(g, "麻", "", m_fntContent, bru, m_intX, intY2-30);
       
            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // Each numbered item starts intSpace below the previous row.
            m_intY += intSpace; 
            clsPubMethod.m_mthDrawString(g, "2.麻醉恢复情况:","", m_fntContent, bru, intStartPoint, m_intY);
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "2.麻醉恢复情况:", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
            // "1", "2" and "3" tick 良好, 欠佳 and 未恢复; any other value leaves all three empty. The
            // later boxes step by the width of "良好、".
            switch (_objPrintContent.m_strAnarestoration_chr)
            {
                case "1":
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "良好、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "良好、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "欠佳、","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "未恢复","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "2":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "良好、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "良好、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "欠佳、","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "未恢复","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "3":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "良好、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "良好、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "欠佳、","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "未恢复","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                default:
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "良好、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "良好、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "欠佳、","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "未恢复","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
            }

            // The next item starts one row height plus intSpace lower.
            m_intY += this.intSpace + Convert.ToInt32(sftSize.Height);

            // Two margin characters are drawn here, intWordSpace apart. By the end of item 5 all
            // eight characters of the margin label are stacked.
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "醉", "", m_fntContent, bru, m_intX, intY2 - 30);
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "术", "", m_fntContent, bru, m_intX, intY2 - 30);

            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            clsPubMethod.m_mthDrawString(g, "3.神志:","", m_fntContent, bru, intStartPoint, m_intY);
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "2.神志:", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
            // "1", "2" and "3" tick 清醒, 嗜睡 and 昏迷. Any other value prints a different set of three
            // captions, 正常, 延迟 and 未醒, with no box ticked, so the printed captions depend on
            // whether a known code is present.
            switch (_objPrintContent.m_strSobertime_chr)
            {
                case "1":
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "清醒、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "清醒、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "嗜睡、","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "昏迷","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "2":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "清醒、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "清醒、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "嗜睡、","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "昏迷", "", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "3":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "清醒、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "清醒、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "嗜睡、","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "昏迷", "", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                default:
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "正常、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "正常、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "延迟、","", m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "未醒","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
            }
            // Advances to item 4 by one row height plus intSpace.
            m_intY += this.intSpace + Convert.ToInt32(sftSize.Height);

            // The fourth margin character is drawn one step below the previous one.
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "后", "", m_fntContent, bru, m_intX, intY2 - 30);

            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // Item 4 has two parts on one line: whether intubated general anaesthesia was used,
            // then whether the tube was removed.
            clsPubMethod.m_mthDrawString(g, "4.","", m_fntContent, bru, intStartPoint, m_intY);
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "4.", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
            // The intubated general anaesthesia box is ticked only for "1".
            if (_objPrintContent.m_strAllana_chr == "1")
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
            }
            intStartPoint += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "插管全麻：气管导管是否已拔除：","", m_fntContent, bru, intStartPoint, m_intY);
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "插管全麻：气管导管是否已拔除：", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
            // Three states: "1" ticks 是, "0" ticks 否, and anything else, including null, leaves
            // both empty. An unrecorded value therefore prints differently from an explicit no.
            if (_objPrintContent.m_strTrachearemove_chr == "1")
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是、","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "是、", m_fntContent);
                intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否","", m_fntContent, bru, intStartPoint, m_intY);
            }
            else if (_objPrintContent.m_strTrachearemove_chr == "0")
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是、","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "是、", m_fntContent);
                intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否","", m_fntContent, bru, intStartPoint, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是、","", m_fntContent, bru, intStartPoint, m_intY);
                sftSize = clsPubMethod.m_mthMeasuringSize(g, "是、", m_fntContent);
                intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                intStartPoint += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否","", m_fntContent, bru, intStartPoint, m_intY);
            }

            // Two more margin characters follow, keeping the column a fixed step below the row of
            // item 1.
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "访", "", m_fntContent, bru, m_intX, intY2 - 30);
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "视", "", m_fntContent, bru, m_intX, intY2 - 30);

            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // Moves to item 5 using the height of the last measured label.
            m_intY += this.intSpace + Convert.ToInt32(sftSize.Height);
            clsPubMethod.m_mthDrawString(g, "5.麻醉并发症:","", m_fntContent, bru, intStartPoint, m_intY);
            sftSize = clsPubMethod.m_mthMeasuringSize(g, "5.麻醉并发症:", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
            // Here "0" ticks 无 and "1" ticks 有, with codes starting at zero unlike items 1 to 3.
            // Any other value leaves both empty.
            switch (_objPrintContent.m_strAnaconcurrent_chr)
            {
                case "0":
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "无、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "无、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "有：","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "1":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "无、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "无、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "有：","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
                default :
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "无、","", m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "无、", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "有：","", m_fntContent, bru, intStartPoint, m_intY);
                    break;
            }

            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // The last two margin characters finish the column label beside the numbered items.
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "记", "", m_fntContent, bru, m_intX, intY2 - 30);
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "录", "", m_fntContent, bru, m_intX, intY2 - 30);

            // The closing rule goes under whichever is lower, the fifth item or the stacked margin
            // column. For example, content ending at 600 and a column ending at 640 put the rule
            // at 640.
            m_intY += Convert.ToInt32(sftSize.Height);
            if (intY2 > m_intY)
            {
                m_intY = intY2;
            }
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
        }

        /// <summary>
        /// 术后及镇痛打印
        /// </summary>
        private void m_mthPrintAnalgesic()
        {
            // Starts the analgesia block a small gap below the head's closing rule. Eight margin
            // characters, "术后镇痛访视记录", are stacked from one step below the block top. Unlike the
            // head, they are drawn at intY2 itself, with no 30 offset.
            m_intY += intBlockSpace ;
            // intY2 is local to this method and starts at m_intY + intWordSpace, so this block's
            // margin column is independent of the head's.
            int intY2 = m_intY + intWordSpace;
            clsPubMethod.m_mthDrawString(g, "术", "", m_fntContent, bru, m_intX, intY2);

            int intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // Declared without a value. Every branch of the following switch assigns it, which the
            // compiler requires before its height is read below.
            SizeF sftSize;
            // "0" ticks 无术后镇痛 and "1" ticks 有术后镇痛; any other value leaves both empty.
            switch (_objPrintContent.m_strAnalgesic_chr)
            {
                case "0":
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "无术后镇痛", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "无术后镇痛", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "有术后镇痛", "",m_fntContent, bru, intStartPoint, m_intY); break;
                case "1":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "无术后镇痛", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "无术后镇痛", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "有术后镇痛", "",m_fntContent, bru, intStartPoint, m_intY); break;
                default:
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "无术后镇痛", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "无术后镇痛", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width);
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "有术后镇痛", "",m_fntContent, bru, intStartPoint, m_intY);
                    break;
        }
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "后", "", m_fntContent, bru, m_intX, intY2);

            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // The cursor moves down by intSpace plus the row height, and then by another intSpace
            // before the side-effect caption.
            m_intY += intSpace + Convert.ToInt32(sftSize.Height);

            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // sfs is reassigned from "副作用:" before it is used, and that height spaces every
            // side-effect row below.
            SizeF sfs = clsPubMethod.m_mthMeasuringSize(g, "镇痛", m_fntContent);
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "镇", "", m_fntContent, bru, m_intX, intY2);
            // The side-effect caption starts one more intSpace lower.
            m_intY += intSpace;
            clsPubMethod.m_mthDrawString(g, "副作用:","", m_fntContent, bru, intStartPoint, m_intY);
            sfs = clsPubMethod.m_mthMeasuringSize(g, "副作用:", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sfs.Width);
            // The x just after "副作用:" is saved. The later rows start their first column there, so
            // their boxes line up under the 无 box.
            int intSaveStartPoint = intStartPoint;
            // m_strSideeffect_vchr is searched for code digits as substrings: "1" is 无, "2" to "5"
            // fill the first row, "6" to "8" the second. For example, "2,5" ticks 恶心 and 皮肤瘙痒.
            // Null is checked before each search and leaves every box empty.
            if(_objPrintContent.m_strSideeffect_vchr != null && _objPrintContent.m_strSideeffect_vchr.Contains("1"))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
            }
            intStartPoint += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "无","", m_fntContent, bru, intStartPoint, m_intY);

            intStartPoint = intSaveStartPoint;
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "痛", "", m_fntContent, bru, m_intX, intY2);
            // Four columns: the saved x, then 0.50, 0.65 and 0.80 of the width. With 787 these are
            // 394, 512 and 630; 393.5 becomes 394 because Convert.ToInt32 rounds halves to even.
            int[] intSide = new int[4];
            intSide[0] = intStartPoint;
            intSide[1] = Convert.ToInt32(m_intPrintWidth * 0.50);
            intSide[2] = Convert.ToInt32(m_intPrintWidth * 0.65);
            intSide[3] = Convert.ToInt32(m_intPrintWidth * 0.80);


            // Each side-effect row sits one measured caption height plus intSpace below the
            // previous row.
            m_intY += Convert.ToInt32(sfs.Height) + intSpace;
            if (_objPrintContent.m_strSideeffect_vchr != null && _objPrintContent.m_strSideeffect_vchr.Contains("2"))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intSide[0], m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intSide[0], m_intY));
            }
            // Labels are placed a fixed box width right of their box rather than after a measured
            // width, so each column holds one box and label.
            clsPubMethod.m_mthDrawString(g, "恶心","", m_fntContent, bru, intSide[0] + intRectWidth, m_intY);
            if (_objPrintContent.m_strSideeffect_vchr != null && _objPrintContent.m_strSideeffect_vchr.Contains("3"))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intSide[1], m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intSide[1], m_intY));
            }
            clsPubMethod.m_mthDrawString(g, "呕吐", "",m_fntContent, bru, intSide[1] + intRectWidth, m_intY);
            if (_objPrintContent.m_strSideeffect_vchr != null && _objPrintContent.m_strSideeffect_vchr.Contains("4"))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intSide[2], m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intSide[2], m_intY));
            }
            clsPubMethod.m_mthDrawString(g, "尿潴留", "",m_fntContent, bru, intSide[2] + intRectWidth, m_intY);
            if (_objPrintContent.m_strSideeffect_vchr != null && _objPrintContent.m_strSideeffect_vchr.Contains("5"))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intSide[3], m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intSide[3], m_intY));
            }
            clsPubMethod.m_mthDrawString(g, "皮肤瘙痒", "",m_fntContent, bru, intSide[3] + intRectWidth, m_intY);

            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "访", "", m_fntContent, bru, m_intX, intY2);
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "视", "", m_fntContent, bru, m_intX, intY2);

            m_intY += Convert.ToInt32(sfs.Height) + intSpace;
            // The second row uses the same four column positions, but only three are filled.
            if (_objPrintContent.m_strSideeffect_vchr != null && _objPrintContent.m_strSideeffect_vchr.Contains("6"))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intSide[0], m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intSide[0], m_intY));
            }
            clsPubMethod.m_mthDrawString(g, "镇静过度","", m_fntContent, bru, intSide[0] + intRectWidth, m_intY);
            if (_objPrintContent.m_strSideeffect_vchr != null && _objPrintContent.m_strSideeffect_vchr.Contains("7"))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intSide[1], m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intSide[1], m_intY));
            }
            clsPubMethod.m_mthDrawString(g, "呼吸抑制","", m_fntContent, bru, intSide[1] + intRectWidth, m_intY);
            if (_objPrintContent.m_strSideeffect_vchr != null && _objPrintContent.m_strSideeffect_vchr.Contains("8"))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intSide[2], m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intSide[2], m_intY));
            }
            clsPubMethod.m_mthDrawString(g, "肢体乏力","", m_fntContent, bru, intSide[2] + intRectWidth, m_intY);
         
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "记","", m_fntContent, bru, m_intX, intY2);

            m_intY += Convert.ToInt32(sfs.Height) + intSpace;
            // Ticked when the free-text side effect is non-empty. The box is at intStartPoint,
            // which was restored to intSide[0], and the caption with its text follows at
            // intSide[0] + intRectWidth.
            if (!string.IsNullOrEmpty(_objPrintContent.m_strOthereffect_vchr))
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                clsPubMethod.m_mthDrawString(g, "其他:", _objPrintContent.m_strOthereffect_vchr, m_fntContent, bru, intSide[0] + intRectWidth, m_intY);
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                clsPubMethod.m_mthDrawString(g, "其他:", _objPrintContent.m_strOthereffect_vchr, m_fntContent, bru, intSide[0] + intRectWidth, m_intY);
            }
            m_intY += Convert.ToInt32(sfs.Height) + intSpace;
            // The VAS row starts back at the content x, one row height and intSpace below the "其他"
            // row.
            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            clsPubMethod.m_mthDrawString(g, "VAS评分:","", m_fntContent, bru, intStartPoint, m_intY);
            sfs = clsPubMethod.m_mthMeasuringSize(g, "VAS评分:", m_fntContent);
            intStartPoint = intStartPoint + Convert.ToInt32(sfs.Width);
            // Codes "0" to "3" tick the matching score band, and any other value, including null,
            // leaves all four empty. sftSize is reassigned in every branch before the rows that
            // follow use it.
            switch (_objPrintContent.m_strVSA)
            {
                case "0":
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "0分", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "0分", m_fntContent);
                    // The gap after the first option is the width of "0分" plus 30. The later gaps
                    // add 40 to that same width instead of measuring their own labels.
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 30;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "1-3分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "4-6分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "7-10分", "",m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "1":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "0分", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "0分", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 30;
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "1-3分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "4-6分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "7-10分", "",m_fntContent, bru, intStartPoint, m_intY); 
                    break;
                case "2":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "0分", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "0分", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 30;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "1-3分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "4-6分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "7-10分", "",m_fntContent, bru, intStartPoint, m_intY);
                    break;
                case "3":
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "0分", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "0分", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 30;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "1-3分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "4-6分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "7-10分", "",m_fntContent, bru, intStartPoint, m_intY);
                    break;
                default:
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "0分", "",m_fntContent, bru, intStartPoint, m_intY);
                    sftSize = clsPubMethod.m_mthMeasuringSize(g, "0分", m_fntContent);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 30;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "1-3分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "4-6分", "",m_fntContent, bru, intStartPoint, m_intY);
                    intStartPoint = intStartPoint + Convert.ToInt32(sftSize.Width) + 40;
                    clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
                    intStartPoint += intRectWidth;
                    clsPubMethod.m_mthDrawString(g, "7-10分", "",m_fntContent, bru, intStartPoint, m_intY); 
                    break;
            }
            // The cursor moves down by two VAS row heights, with one more margin character drawn
            // in between.
            m_intY += Convert.ToInt32(sftSize.Height);
            intY2 += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "录","", m_fntContent, bru, m_intX, intY2);

            // Same rule as the head: the closing line goes below the lower of the content rows and
            // the margin column.
            m_intY += Convert.ToInt32(sftSize.Height);
            if (intY2 > m_intY)
            {
                m_intY = intY2;
            }
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
        }
       /// <summary>
       /// 特殊情况
       /// </summary>
        private void m_mthDrawSpecial()
        {
            // Draws the special-circumstances block, the inner vertical divider, the frame's
            // bottom rule and the signature line. Its margin characters "特殊情况记录" share m_intY with
            // the options, stepping by the height of "无特殊".
            m_intY += intBlockSpace;
            int intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // The first margin character sits on the same row as the 无特殊 option.
            clsPubMethod.m_mthDrawString(g, "特",  "",m_fntContent, bru, m_intX, m_intY);
            // "0" ticks 无特殊 here and "1" ticks 有特殊 below; any other value leaves both empty.
            if (_objPrintContent.m_strSpecial_chr  == "0")
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
            }
            intStartPoint += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "无特殊","", m_fntContent, bru, intStartPoint, m_intY);
            SizeF sftSize = clsPubMethod.m_mthMeasuringSize(g, "无特殊", m_fntContent);

            // Two row heights separate the 无特殊 row from the 有特殊 row, with one margin character
            // drawn per step.
            m_intY += Convert.ToInt32(sftSize.Height);
            clsPubMethod.m_mthDrawString(g, "殊",  "",m_fntContent, bru, m_intX, m_intY);
            m_intY += Convert.ToInt32(sftSize.Height);
            clsPubMethod.m_mthDrawString(g, "情",  "",m_fntContent, bru, m_intX, m_intY);

            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // The 有特殊 box returns to the content x on the row of the third margin character.
            if (_objPrintContent.m_strSpecial_chr == "1")
            {
                clsPubMethod.m_mthDrawTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(this.p, this.m_fntContent, this.g, new Point(intStartPoint, m_intY));
            }

            intStartPoint += intRectWidth;
            // The remark is wrapped inside a rectangle that starts just after the box.
            RectangleF rc = new RectangleF();
            rc.X = intStartPoint;
            rc.Y = m_intY;
            // Width reaches the right border, so the wrap width is the print width minus the box's
            // right edge.
            rc.Width = m_intPrintWidth - intStartPoint;
            // Height does not depend on rc.Y: it is m_intEndY − intLineY − 96. For example, 1129
            // and 270 give 763.
            rc.Height = m_intEndY - intLineY - 96;
            clsPubMethod.m_mthDrawWrapString(g, "有特殊：",_objPrintContent.m_strSpecialremark_vchr, m_fntContent, bru, rc);

            // The remaining margin characters step by single row heights whatever the number of
            // lines the wrapped remark takes.
            m_intY += Convert.ToInt32(sftSize.Height);
            clsPubMethod.m_mthDrawString(g, "况", "", m_fntContent, bru, m_intX, m_intY);
            m_intY += Convert.ToInt32(sftSize.Height);
            clsPubMethod.m_mthDrawString(g, "记", "", m_fntContent, bru, m_intX, m_intY);
            m_intY += Convert.ToInt32(sftSize.Height);
            clsPubMethod.m_mthDrawString(g, "录", "", m_fntContent, bru, m_intX, m_intY);

            intStartPoint = Convert.ToInt32(m_intPrintWidth * this.fltLineP);
            // Vertical divider at the content x, from 46 below the anaesthesia-method row down to
            // the bottom rule. It separates the margin labels from the content.
            g.DrawLine(p, new Point(intStartPoint, intLineY + 46), new Point(intStartPoint, m_intEndY-50));
            // Bottom rule at m_intEndY − 50, matching the side borders drawn in m_mthPrintHead, so
            // the frame is closed.
            g.DrawLine(p, new Point(m_intX, m_intEndY-50), new Point(m_intPrintWidth, m_intEndY-50));

            // The signature line is drawn at m_intY − 50 = m_intEndY − 45. For example, 1129 gives
            // 1084, five units below the bottom rule at 1079.
            m_intY = m_intEndY + intBlockSpace;
            string strText = "";
            // Only signers whose controlName equals "m_lsvAnaesthetist" are collected, in list
            // order. A null or empty list leaves the names blank, and only the caption prints.
            if (_objPrintContent.objSignerArr != null && _objPrintContent.objSignerArr.Count > 0)
            {
                foreach (jalmeDor.Emr.ValueObject.clsEmrSigns_VO objsingerTem in _objPrintContent.objSignerArr)
                {
                    if (objsingerTem.controlName == "m_lsvAnaesthetist")
                    {
                        // Each last name is followed by two spaces, so several signers print side
                        // by side on one line.
                        strText = strText + objsingerTem.objEmployee.m_strLASTNAME_VCHR + "  ";
                    }
                }
            }
            
            // Printed at the left border, below the frame.
            clsPubMethod.m_mthDrawString(g, "麻醉医师签名：",strText, m_fntContent, bru, m_intX, m_intY - 50);

            // The date's x is half of the paper height, for example 1169 / 2 = 584, on the same
            // line as the signature.
            intStartPoint = m_intPrintHeight / 2;
            // Custom format with a four-digit year and two-digit month and day, each followed by
            // its character 年, 月 or 日.
            clsPubMethod.m_mthDrawString(g, "", _objPrintContent.m_dtmWriteDate .ToString("yyyy年MM月dd日"), m_fntContent, bru, intStartPoint, m_intY - 50);

        }

        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            // Sends the document to the printer in its printer settings, the default printer
            // unless those are changed. This raises BeginPrint, PrintPage and EndPrint once per
            // call.
            this.m_objPrintDocument.Print();
        }

        /// <summary>
        /// 查看方式打印
        /// </summary>
        public void m_mthPrintView()
        {
            // The preview draws the page by raising PrintPage on the same document. Printing from
            // the dialog raises it again, which relies on the m_intY reset at the end of the
            // handler.
            System.Windows.Forms.PrintPreviewDialog ppv = new System.Windows.Forms.PrintPreviewDialog();
            ppv.Document = this.m_objPrintDocument;
            // Zoom 1 shows the page at 100 percent, and the window opens maximised.
            ppv.PrintPreviewControl.Zoom = 1;
            ppv.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Modal: the call returns only when the user closes the preview.
            ppv.ShowDialog();
        }
        #endregion 打印
    }
}
