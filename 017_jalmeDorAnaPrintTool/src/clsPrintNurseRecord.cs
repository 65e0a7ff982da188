/*
 * Prints or previews a one-page operating-room nursing record by drawing a fixed form with
 * System.Drawing onto the page graphics that a PrintDocument supplies. A caller assigns the record
 * through the write-only M_objPrintContent property and then calls m_mthPrintView or m_mthPrint.
 * Either call makes the document raise PrintPage, whose handler stores e.Graphics in the g field
 * and calls m_mthDrawTop, then m_DrawContent. Both drawing methods share the running vertical
 * cursor m_intY: each row draws at it and then advances it by a measured text height plus fixed
 * gaps, and the handler resets it to zero so the next rendering starts at the top. Option rows
 * compare coded string fields and call clsPubMethod.m_mthDrawTick for a matching option and
 * m_mthDrawNOTick otherwise. Long free text is broken into lines by inserting "\r\n" after a fixed
 * number of characters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Print.Tool;


namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// Holds one record, the layout state and the PrintDocument. Because PrintPage puts m_intY back
    /// to 0 after every page, the same instance can preview and then print the same record without
    /// the second rendering starting lower on the page.
    /// </summary>
    public class clsPrintNurseRecord
    {



        /// <summary>
        /// Write-only. It stores the record that every drawing step reads through m_objNrVO. It
        /// must be assigned before printing or previewing: m_mthDrawTop reads fields of m_objNrVO
        /// with no null check, so without a record the PrintPage handler raises a
        /// NullReferenceException.
        /// </summary>
        public jalmeDor.Ana.ValueObject.clsNurseRecord M_objPrintContent
        {
            set { m_objNrVO = value; }
        }



        /// <summary>
        /// Created in the constructor with its three events wired. Both output paths hand this same
        /// object to the platform, so the paper size read in the constructor governs every
        /// rendering.
        /// </summary>
        private PrintDocument m_objPrintDocument;

        /// <summary>
        /// Graphics of the page being printed, replaced at the start of each PrintPage event. The
        /// drawing methods reach the page only through this field, so they work only while that
        /// event runs; outside it the field is null or refers to a page that has already finished.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Left edge of the frame and of every full-width rule, fixed at 6 by the constructor.
        /// </summary>
        private int m_intX;
        /// <summary>
        /// Top of the next row, shared by m_mthDrawTop and m_DrawContent and starting at 0. Each
        /// row draws at this value and then adds its height and gaps. PrintPage resets it to 0
        /// after the page, so a preview followed by a print begins at the top both times.
        /// </summary>
        private int m_intY;

        /// <summary>
        /// Fonts created once in the constructor and reused on every page: the heading font for the
        /// title, the 13-point content font for most text, and the 11.5-point font for longer
        /// values such as diagnosis, surgeon and infusion text.
        /// </summary>
        private Font m_fntHead;
        private Font m_fntContent;
        private Font m_fntContentSmall;
        private Font m_fntContentbig;
        private Font m_fntDown;
        /// <summary>
        /// Black brush passed to every text call.
        /// </summary>
        private Brush bru = Brushes.Black;
        /// <summary>
        /// Usable width: paper width minus 40, in the hundredths of an inch that PaperSize reports.
        /// For a paper 827 wide this is 787, and most column positions are fractions of it, so 0.45
        /// gives 354 and 0.03 gives 24.
        /// </summary>
        private int m_intPrintWidth;
        /// <summary>
        /// Full paper height. The bottom frame line is placed at this height minus the frame's top
        /// position minus 20, so a height of 1169 and a frame top of 50 put it at 1099.
        /// </summary>
        private int m_intPrintHeight;

        /// <summary>
        /// Fraction of the width (8%) applied once in m_mthDrawTop; 0.08 × 787 gives 63.
        /// </summary>
        private float fltLineP = 0.08f;
        /// <summary>
        /// Small vertical gap of 2, added around rules and between blocks. The end of the body also
        /// scales it by 30 and by 80 to reserve fixed empty bands of 60 and 160.
        /// </summary>
        private int intBlockSpace = 2;
        private int intLineY = 0;
        /// <summary>
        /// Extra vertical gap of 10, set in the constructor and added after the header rows and the
        /// body-position row.
        /// </summary>
        private int intSpace;
        /// <summary>
        /// Horizontal room of 15 that each option box takes before its label starts. Multiples of
        /// it also reserve fixed widths for values, such as 8 × 15 = 120 for blood pressure, and in
        /// one place it is used as a vertical gap.
        /// </summary>
        private int intRectWidth;
        private int intWordSpace;

        /// <summary>
        /// Record being printed. It is set only through M_objPrintContent and read directly by
        /// every drawing step; the inpatient ID and the signer list are reached by casting it to
        /// clsRecordContentBase.
        /// </summary>
        private jalmeDor.Ana.ValueObject.clsNurseRecord m_objNrVO;

        /// <summary>
        /// Signer names collected from the record's signer list at the start of every m_DrawContent
        /// run. They are cleared there first, so repeated renderings do not append the same names
        /// again.
        /// </summary>
        private string strAnaName = "";
        private string strNurseName = "";
        private string strNurseSignName = "";

        private int intLeftY = 0;

        private bool IsPrientView = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsPrintNurseRecord()
        {
            // Handlers are attached once here. Every later Print call, and every preview, reuses
            // this document and so draws its page through m_objPrintDocument_PrintPage.
            m_objPrintDocument = new PrintDocument();

            m_objPrintDocument.BeginPrint += new PrintEventHandler(m_objPrintDocument_BeginPrint);
            m_objPrintDocument.PrintPage += new PrintPageEventHandler(m_objPrintDocument_PrintPage);
            m_objPrintDocument.EndPrint += new PrintEventHandler(m_objPrintDocument_EndPrint);

            // The font family 宋体 is used at 18, 13, 11.5, 30 and 16 points. Every measurement in
            // m_DrawContent uses the 13-point content font, even where the text itself is drawn in
            // the 11.5-point font, so row heights follow the larger font.
            m_fntHead = new Font("宋体", 18);
            m_fntContent = new Font("宋体", 13);
            m_fntContentSmall = new Font("宋体", 11.5f);
            m_fntContentbig = new Font("宋体", 30);
            m_fntDown = new Font("宋体", 16);
            // Width and height are read from the default page settings once, at construction. The
            // layout fields keep these values even if the paper changes later. The frame's right
            // edge sits at this width, 40 short of the full paper width.
            m_intPrintWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Width - 40;
            // Left margin of 6 for the frame and rules. intSpace (10) is a vertical gap, and
            // intRectWidth (15) is the width reserved for each option box.
            this.m_intX = 6;
            this.m_intPrintHeight = m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
            this.intSpace = 10;
            this.intRectWidth = 15;
        }

        #region 打印每页时
        private void m_objPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
        }
        /// <summary>
        /// Draws the header and then the body on the page graphics, then returns m_intY to 0.
        /// e.HasMorePages is never set, so it stays false and each job produces exactly one page
        /// however much text the record holds.
        /// </summary>
        private void m_objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Kept in a field because the drawing methods take no parameters and reach the page
            // only through g.
            g = e.Graphics;

            // Order matters: m_DrawContent continues from the m_intY that m_mthDrawTop leaves just
            // below the rule closing the header.
            this.m_mthDrawTop();
            this.m_DrawContent();
            // Reset so that the next page event, such as printing after a preview, starts drawing
            // at the top instead of below the previous page's content.
            m_intY = 0;
        }
        private void m_objPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
        }
        #endregion

        #region 画表头
        /// <summary>
        /// Draws the title, the outer frame, the patient line and the room and operation-type line,
        /// leaving m_intY just below the rule that closes the header. It reads g and m_objNrVO
        /// directly, so it needs an active PrintPage event and an assigned record.
        /// </summary>
        public void m_mthDrawTop()
        {
            // Centering starts from half the usable width with integer division and subtracts half
            // the measured title width. With a width of 787 and a measured title 200 wide, this
            // gives 393 − 100 = 293.
            int linex = m_intPrintWidth / 2;
            int liney = m_intY;
            SizeF objSize = new SizeF();

            // The centering width comes from the text measured here. The drawn title is then
            // placed a further 58 units to the left and 5 units below m_intY.
            objSize = clsPubMethod.m_mthMeasuringSize(g, "手术室护理记录单", m_fntHead);
            linex = linex - Convert.ToInt32((objSize.Width / 2));
            g.DrawString("示例医院手术室护理记录单", m_fntHead, bru, linex - 58, m_intY + 5);
            {
                // m_intY goes back to the row's start and then down by the title height plus 20.
                // That point becomes the top edge of the frame.
                m_intY = liney;

                m_intY += Convert.ToInt32(objSize.Height) + 20;
            }


            intLineY = m_intY;

            // The frame runs from the current m_intY down to linex1: top, left, right and bottom
            // edges, then a vertical divider 320 units in from the left edge over the last 250
            // units above the bottom. With a paper height of 1169 and m_intY at 50, linex1 is 1169
            // − 50 − 20 = 1099, and the divider runs from 849 to 1099.
            Pen pe = new Pen(Brushes.Black);
            int linex1 = m_intPrintHeight - m_intY - 20;
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intX, linex1));
            g.DrawLine(pe, new Point(m_intPrintWidth, m_intY), new Point(m_intPrintWidth, linex1));
            g.DrawLine(pe, new Point(this.m_intX, linex1), new Point(m_intPrintWidth, linex1));
            g.DrawLine(pe, new Point(this.m_intX + 320, linex1 - 250), new Point(m_intX + 320, (linex1)));

            // Small gap so the patient row starts 2 units below the top edge of the frame.
            m_intY += intBlockSpace;

            linex = Convert.ToInt32(m_intPrintWidth * fltLineP);

            // Column starts for the patient line, as fractions of the usable width. For a width of
            // 787 entries 1 to 7 are 8, 118, 212, 299, 425, 488 and 606, and X[0] holds the left
            // margin. Each call passes a label and a record field to clsPubMethod.m_mthDrawString
            // at the same m_intY.
            int[] X = new int[8];
            X[0] = this.m_intX;
            X[1] = Convert.ToInt32(m_intPrintWidth * 0.01);
            X[2] = Convert.ToInt32((m_intPrintWidth) * 0.15);
            X[3] = Convert.ToInt32(m_intPrintWidth * 0.27);
            X[4] = Convert.ToInt32(this.m_intPrintWidth * 0.38);
            X[5] = Convert.ToInt32(this.m_intPrintWidth * 0.54);
            X[6] = Convert.ToInt32(this.m_intPrintWidth * 0.62);
            X[7] = Convert.ToInt32(this.m_intPrintWidth * 0.77);

            clsPubMethod.m_mthDrawString(g, "姓名:", m_objNrVO.m_strPatientName, m_fntContent, bru, X[1],   m_intY);
            clsPubMethod.m_mthDrawString(g, "性别:", m_objNrVO.m_strSex, m_fntContent, bru, X[2],    m_intY);
            clsPubMethod.m_mthDrawString(g, "年龄", m_objNrVO.m_strAge, m_fntContent, bru, X[3],     m_intY);
            clsPubMethod.m_mthDrawString(g, "科室", m_objNrVO.m_strDeptName, m_fntContent, bru, X[4],      m_intY);
            clsPubMethod.m_mthDrawString(g, "床号", m_objNrVO.m_strBedNo, m_fntContent, bru, X[5],     m_intY);
            // The inpatient ID lives on clsRecordContentBase, so the record is cast to reach it.
            // The operation date shows only the date part of the operation start time, in the
            // current culture's short date pattern.
            clsPubMethod.m_mthDrawString(g, "住院号", ((clsRecordContentBase)m_objNrVO).m_strInPatientID, m_fntContent, bru, X[6],      m_intY);
            clsPubMethod.m_mthDrawString(g, "手术日期", m_objNrVO.m_dtmOperstart_dat.ToShortDateString(), m_fntContent, bru, X[7],   m_intY);


            // The second header row uses a new three-entry array. Only X[1] (1% of the width, 8
            // for 787) and X[2] (45%, 354) position text on it.
            X = new int[3];
            X[0] = linex;
            X[1] = Convert.ToInt32(m_intPrintWidth * 0.01);
            X[2] = Convert.ToInt32(m_intPrintWidth * 0.45);
            // This measurement supplies the row height below. In the operation-type branches it
            // also gives the first offset before the option box, because objSize is not remeasured
            // before them.
            objSize = clsPubMethod.m_mthMeasuringSize(g, "姓名", m_fntContent);

            // Advance by the content-font line height plus intSpace (10).
            m_intY += Convert.ToInt32(objSize.Height) + intSpace;

            // The room entry time uses DateTime.ToString, so date and time appear in the current
            // culture's general format.
            clsPubMethod.m_mthDrawString(g, "患者入室时间", m_objNrVO.m_datInRomeTime_dat.ToString(), m_fntContent, bru, X[1],    m_intY);
            clsPubMethod.m_mthDrawString(g, "手术间：", m_objNrVO.m_strOprationRome_chr, m_fntContent, bru, X[2],   m_intY);

            // Operation-type options start at 60% of the width, 472 for 787, and then shift right
            // by the width measured above.
            linex = Convert.ToInt32(m_intPrintWidth * 0.6);


            // Code "0" gives m_mthDrawTick to the first option and m_mthDrawNOTick to the second,
            // and "1" reverses them. Any other value, null included, draws both with
            // m_mthDrawNOTick. Each option advances linex by intRectWidth for the box and then by
            // the label's measured width before the next box: with a box at 500 and a label 80
            // wide, the label starts at 515 and the next box at 595.
            if (m_objNrVO.m_stroperationtype_chr == "0")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "折期手术；", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "折期手术；", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊手术；", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "急诊手术；", m_fntContent);
            }
            else if (m_objNrVO.m_stroperationtype_chr == "1")
            {

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "折期手术；", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "折期手术；", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊手术；", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "急诊手术；", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "折期手术；", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "折期手术；", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊手术；", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "急诊手术；", m_fntContent);
            }

            // objSize now holds the size of the last option label, so the row height comes from
            // it. With intSpace and intBlockSpace added, the cursor ends 12 below that row's
            // height.
            m_intY += Convert.ToInt32(objSize.Height) + intSpace;

            m_intY += intBlockSpace;
            // Rule closing the header block; m_DrawContent begins just below it.
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            return;
        }
        #endregion
        #region  画内容

        /// <summary>
        /// Draws every body section from top to bottom. Each row draws at the current m_intY and
        /// advances it by a measured height, with full-width rules from m_intX to m_intPrintWidth
        /// between sections. It rebuilds the signer names from the record before they are drawn.
        /// Nothing is split across pages: everything is drawn on the one page it is given, whatever
        /// m_intY reaches.
        /// </summary>
        public void m_DrawContent()
        {

            Pen pe = new Pen(Brushes.Black);
            m_intY += intBlockSpace ;
            // Most body rows start at 3% of the width, 24 for a width of 787.
            int linex = Convert.ToInt32(m_intPrintWidth * 0.03); ;

            clsPubMethod.m_mthDrawString(g, "入室时神志:", "", m_fntContent, bru, linex, m_intY);
 
            // The value is drawn after the label, offset by the label's measured width, and the
            // same measurement gives this row's height.
            SizeF objSize = clsPubMethod.m_mthMeasuringSize(g, "入室时神志:", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "", m_objNrVO.m_strMindstuat_chr, m_fntContent, bru, linex, m_intY);
            m_intY += Convert.ToInt32(objSize.Height);
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            // After the rule, the cursor drops intBlockSpace plus one more full line height, which
            // leaves an empty band before the vital signs.
            m_intY += intBlockSpace;
            m_intY += Convert.ToInt32(objSize.Height);
            
            // Vital signs start at 15% of the width, 118 for 787. Each value gets a fixed slot
            // before its unit: 8 × 15 = 120 for blood pressure, and 5 × 15 = 75 for pulse and for
            // breathing. The next label then starts after the unit's measured width.
            linex = Convert.ToInt32(m_intPrintWidth * 0.15);
            clsPubMethod.m_mthDrawString(g, "血压", m_objNrVO.m_strBloodpa_chr, m_fntContent, bru,linex, m_intY );
            linex += intRectWidth * 8;
            clsPubMethod.m_mthDrawString(g, "", "mmHg；", m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "mmHg；", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "脉搏", m_objNrVO.m_strPulse_chr, m_fntContent, bru,linex, m_intY);
            linex += intRectWidth * 5;
            clsPubMethod.m_mthDrawString(g, "", "次/分；", m_fntContent, bru,linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "次/分；", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "呼吸", m_objNrVO.m_strBreathe_chr, m_fntContent, bru,linex, m_intY);
            linex += intRectWidth * 5;
            clsPubMethod.m_mthDrawString(g, "", "次/分；", m_fntContent, bru,linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "次/分；", m_fntContent);


            // Names are cleared before the scan so that re-rendering the same record does not
            // double them.
            strAnaName = "";
            strNurseName = "";
            strNurseSignName = "";
            // The signer list is read through clsRecordContentBase and skipped when it is null or
            // empty. Each signer is matched on controlName. The "麻醉医生" name is assigned, so the
            // last match wins. "巡回护士" and "巡回护士签名" names are appended, each followed by two
            // spaces. Every matched signer needs a non-null objEmployee.
            if(((clsRecordContentBase)m_objNrVO).objSignerArr !=null && ((clsRecordContentBase)m_objNrVO).objSignerArr.Count >0)
            {
                foreach(clsEmrSigns_VO objVO in ((clsRecordContentBase)m_objNrVO).objSignerArr)
                {
                    if (objVO.controlName == "麻醉医生")
                    {
                        strAnaName = objVO.objEmployee.m_strLASTNAME_VCHR + "  ";
                    }
                    else if (objVO.controlName == "巡回护士")
                    {
                        strNurseName += objVO.objEmployee.m_strLASTNAME_VCHR + "  ";
                    }
                    else if (objVO.controlName == "巡回护士签名")
                    {
                        strNurseSignName += objVO.objEmployee.m_strLASTNAME_VCHR + "  ";
                    }
                }
              
            }

            // The cursor moves down by the last measured height, that of the breathing unit, to
            // start the diagnosis row.
            m_intY += Convert.ToInt32(objSize.Height);
            linex = Convert.ToInt32(m_intPrintWidth * 0.03); ;

            string stroo = "";
            // CutStr breaks the pre-operative diagnosis with "\r\n", giving an 18-character first
            // line and 17-character later lines. CutStr needs a non-null string. The anaesthesia
            // method and the anaesthetist are drawn unbroken at 50% and 80% of the width.
            string tempStr = m_objNrVO.m_strPreoperativediagnosis_chr;
            stroo = CutStr(tempStr,17, "\r\n");
            clsPubMethod.m_mthDrawString(g, "术前诊断:", stroo, m_fntContentSmall, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "术前诊断:", m_fntContent);

            linex = Convert.ToInt32(m_intPrintWidth * 0.5);
            clsPubMethod.m_mthDrawString(g, "麻醉方式:", m_objNrVO.m_strAnamode_chr, m_fntContentSmall, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "麻醉方式:", m_fntContent);

            linex = Convert.ToInt32(m_intPrintWidth * 0.8);
            clsPubMethod.m_mthDrawString(g, "麻醉医生:", strAnaName, m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "麻醉医生:", m_fntContent);
            // The cursor advances by a single 13-point line height, however many lines the broken
            // diagnosis took.
            m_intY += Convert.ToInt32(objSize.Height);

            // An extra 12 (intBlockSpace + 10) separates the diagnosis row from the operation
            // name.
            m_intY += intBlockSpace + 10;
            linex = Convert.ToInt32(m_intPrintWidth * 0.03); ;

            clsPubMethod.m_mthDrawString(g, "手术名称:", m_objNrVO.m_strOperationname_chr, m_fntContentSmall, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "手术名称:", m_fntContent);
            // The advance is the line height plus intBlockSpace minus 5, which places the next row
            // 3 units closer than one full line.
            m_intY += Convert.ToInt32(objSize.Height)  + intBlockSpace - 5;

            linex = Convert.ToInt32(m_intPrintWidth * 0.03); ;
            // Operation start time, surgeon and nurse names sit at 3%, 42% and 65% of the width.
            // The nurse column shows strNurseName, built by the signer scan above.
            clsPubMethod.m_mthDrawString(g, "手术开始时间", m_objNrVO.m_dtmOperstart_dat.ToString(), m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "手术开始时间", m_fntContent);

            linex = Convert.ToInt32(m_intPrintWidth * 0.42);
            clsPubMethod.m_mthDrawString(g, "手术医生:", m_objNrVO.m_strOperdoctor_vchr, m_fntContentSmall, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "手术医生:", m_fntContent);

            linex = Convert.ToInt32(m_intPrintWidth * 0.65);
              clsPubMethod.m_mthDrawString(g, "施械/巡回护士:", strNurseName, m_fntContentSmall, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "施械/巡回护士:", m_fntContent);
            m_intY += Convert.ToInt32(objSize.Height)  + intBlockSpace;

            linex = Convert.ToInt32(m_intPrintWidth * 0.03); ;

            clsPubMethod.m_mthDrawString(g, "灭菌包检测：", "", m_fntContent, bru, linex, m_intY);


            // The box offset is measured on the label without the trailing "：" that is drawn.
            objSize = clsPubMethod.m_mthMeasuringSize(g, "灭菌包检测", m_fntContent);
            // Code "1" gives the single 合格 option m_mthDrawTick. Any other value, null included,
            // draws it with m_mthDrawNOTick.
            if (m_objNrVO.m_strSterilizationchec_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "合格", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "合格", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "合格", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "合格", m_fntContent);
            }

            // The second indicator starts at 35% of the width, 275 for 787, and applies the same
            // "1" test.
            linex = Convert.ToInt32(m_intPrintWidth * 0.35);
            clsPubMethod.m_mthDrawString(g, "包内化学指示卡：", "", m_fntContent, bru, linex, m_intY);
            
            objSize = clsPubMethod.m_mthMeasuringSize(g, "包内化学指示卡", m_fntContent);
            if (m_objNrVO.m_strSterilizationchec_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "合格", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "合格", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "合格", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "合格", m_fntContent);
            }
            // The rule is drawn intBlockSpace below the top of the row just drawn. The cursor then
            // moves down one line height to the antibiotic row.
            m_intY += intBlockSpace ;
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY +=  Convert.ToInt32(objSize.Height);
            linex = Convert.ToInt32(m_intPrintWidth * 0.03); ;
            clsPubMethod.m_mthDrawString(g, "手术前使用抗菌素:", m_objNrVO.m_strAntibioticsuse_vchr, m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "手术前使用抗菌素：", m_fntContent);


            m_intY += Convert.ToInt32(objSize.Height);

            linex = Convert.ToInt32(m_intPrintWidth * 0.03); ;
            // Each body position is tested separately with Contains on m_strOperbody_vchr. A value
            // holding several digits, such as "13", gives m_mthDrawTick to both option 1 and
            // option 3. A null field draws every option with m_mthDrawNOTick. The options run left
            // to right on one line, each box placed after the previous label's measured width.
            clsPubMethod.m_mthDrawString(g, "手术体位：", "", m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "手术体位：", m_fntContent);





            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("1"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "仰卧位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "仰卧位", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "仰卧位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "仰卧位", m_fntContent);
            }

            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("2"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "侧卧位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "侧卧位", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "侧卧位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "侧卧位", m_fntContent);
            }


            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("3"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "俯卧位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "俯卧位", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "俯卧位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "俯卧位", m_fntContent);
            }


            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("4"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "截石位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "截石位", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "截石位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "截石位", m_fntContent);
            }

            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("5"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "甲状腺体位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "甲状腺体位", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "甲状腺体位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "甲状腺体位", m_fntContent);
            }







            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("6"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "平卧位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "平卧位", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "平卧位", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "平卧位", m_fntContent);
            }
            // The "other" option uses m_mthDrawTick whenever the free-text field is non-empty.
            // That text is drawn intRectWidth past the label's starting x; when the field is null
            // or empty, an empty string is passed instead.
            if (m_objNrVO.m_strOperbodyother_vchr != null && m_objNrVO.m_strOperbodyother_vchr != "")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它：", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "", m_objNrVO.m_strOperbodyother_vchr, m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它：", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);

            }

            // Line height plus intSpace, then a rule closing the position block.
            m_intY += Convert.ToInt32(objSize.Height) + intSpace;
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            m_intY += intBlockSpace;
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Code "1" gives m_mthDrawTick to 否 and "2" gives it to 是. Any other value draws both
            // with m_mthDrawNOTick. The model field follows on the same line after the width of
            // the last option label.
            clsPubMethod.m_mthDrawString(g, "使用电刀：", "", m_fntContent, bru, linex,  m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "使用电刀：", m_fntContent);
            if (m_objNrVO.m_strElectrotome_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);
            }
            else if (m_objNrVO.m_strElectrotome_chr == "2")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);

            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);

            }
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "型号：", m_objNrVO.m_strElectrotometype_vchr, m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "型号：", m_fntContent);


            // The cursor moves down by the height of the "型号：" measurement.
            m_intY += Convert.ToInt32(objSize.Height);
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "负极板粘帖位置：", "", m_fntContent, bru, linex, m_intY);
            // Plate positions use the same separate Contains test as the body positions, on digits
            // 1 to 5, and a null field draws all five with m_mthDrawNOTick.
            objSize = clsPubMethod.m_mthMeasuringSize(g, "负极板粘帖位置：", m_fntContent);
            if (m_objNrVO.m_strNegativestasion_chr != null && m_objNrVO.m_strNegativestasion_chr.Contains("1"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "大腿（左/右）", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "大腿（左/右）", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "大腿（左/右）", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "大腿（左/右）", m_fntContent);
            }

            if (m_objNrVO.m_strNegativestasion_chr != null && m_objNrVO.m_strNegativestasion_chr.Contains("2"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "小腿（左/右）", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "小腿（左/右）", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "小腿（左/右）", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "小腿（左/右）", m_fntContent);
            }
            if (m_objNrVO.m_strNegativestasion_chr != null && m_objNrVO.m_strNegativestasion_chr.Contains("3"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "背部", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "背部", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "背部", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "背部", m_fntContent);
            }


            if (m_objNrVO.m_strNegativestasion_chr != null && m_objNrVO.m_strNegativestasion_chr.Contains("4"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "臀部", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "臀部", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "臀部", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "臀部", m_fntContent);
            }

            if (m_objNrVO.m_strNegativestasion_chr != null && m_objNrVO.m_strNegativestasion_chr.Contains("5"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "其它", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "其它", m_fntContent);
            }

            // The skin-condition row starts a new line at 3% of the width.
            m_intY += Convert.ToInt32(objSize.Height);
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "粘贴部位皮肤情况：", "", m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "粘帖部位皮肤情况：", m_fntContent);
            // Code "1" gives m_mthDrawTick to 完好 and "2" gives it to 损伤. Any other value draws
            // both with m_mthDrawNOTick.
            if (m_objNrVO.m_strNegativestasioned_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "损伤", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "损伤", m_fntContent);
            }
            else if (m_objNrVO.m_strNegativestasioned_chr == "2")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "损伤", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "损伤", m_fntContent);

            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "损伤", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "损伤", m_fntContent);

            }

            // Rule closing the electrode block, then a small gap before the whole-body skin rows.
            m_intY += Convert.ToInt32(objSize.Height);
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace;


            //身体皮肤情况
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Two labels are chained on one line, each offset by the previous measured width. Then
            // "1" selects 完好 and "2" selects 破损, others select neither, and the damage description
            // follows after the last option's width.
            clsPubMethod.m_mthDrawString(g, "全身皮肤情况：", "", m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "全身皮肤情况：", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "手术前：", "", m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "手术前：", m_fntContent);
            if (m_objNrVO.m_strAllskinopstart_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntContent);
            }
            else if (m_objNrVO.m_strAllskinopstart_chr == "2")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntContent);

            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntContent);
            }

            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "皮肤损伤描述：", m_objNrVO.m_strAllskinopstartdescri_vchr, m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "皮肤损伤描述：", m_fntContent);


            m_intY += Convert.ToInt32(objSize.Height);
            // The post-operation row starts at 20% of the width, 157 for 787, and applies the same
            // "1"/"2" rule to the end-of-operation skin field, again followed by its description.
            linex = Convert.ToInt32(m_intPrintWidth * 0.2);
            clsPubMethod.m_mthDrawString(g, "手术结果：", "", m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "手术结果：", m_fntContent);
            if (m_objNrVO.m_strAllskinopend_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntContent);
            }
            else if (m_objNrVO.m_strAllskinopend_chr == "2")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntContent);

            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntContent);

            }

            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "皮肤损伤描述：", m_objNrVO.m_strAllskinopenddescri_vchr, m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "皮肤损伤描述：", m_fntContent);


            // Rule closing the skin block, then the tourniquet rows.
            m_intY += Convert.ToInt32(objSize.Height);
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace;
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "使用充气式止血带：", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "使用充气式止血带：", m_fntContent);
            // On this row "0" gives m_mthDrawTick to 是 and "1" gives it to 否. Any other value
            // draws both with m_mthDrawNOTick.
            if (m_objNrVO.m_strHemostasisuse_chr == "0")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);
            }
            else if (m_objNrVO.m_strHemostasisuse_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

            }
            // The body part follows on the same line. Separate Contains tests check "1" for 上肢 and
            // "2" for 下肢, and a null field draws both with m_mthDrawNOTick.
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "部位：", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "部位：", m_fntContent);

            if (m_objNrVO.m_strHemostasisusebody_chr != null && m_objNrVO.m_strHemostasisusebody_chr.Contains("1"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "上肢 左/右", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "上肢 左/右", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "上肢 左/右", "", m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "上肢 左/右", m_fntContent);
            }
            if (m_objNrVO.m_strHemostasisusebody_chr != null && m_objNrVO.m_strHemostasisusebody_chr.Contains("2"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "下肢 左/右", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "下肢 左/右", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "下肢 左/右", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "下肢 左/右", m_fntContent);
            }

            m_intY += Convert.ToInt32(objSize.Height);
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Pressure sits at 3%, inflation time at 30% and deflation time at 60% of the width.
            // ToLongTimeString prints only the time of day, in the current culture's long time
            // pattern.
            clsPubMethod.m_mthDrawString(g, "止血带压力：", m_objNrVO.m_strHemostasispa_chrZS, m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "止血带压力：", m_fntContent);

            linex = Convert.ToInt32(m_intPrintWidth * 0.3);
            clsPubMethod.m_mthDrawString(g, "充气时间", m_objNrVO.m_dtmHemostasis_dat.ToLongTimeString(), m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "充气时间", m_fntContent);

            linex = Convert.ToInt32(m_intPrintWidth * 0.6);
            clsPubMethod.m_mthDrawString(g, "放气时间", m_objNrVO.m_datDeflate_dat.ToLongTimeString(), m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "放气时间", m_fntContent);
            
            // The rule is drawn intBlockSpace below this row's top, before the row height is
            // added.
            m_intY += intBlockSpace ;
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            m_intY += Convert.ToInt32(objSize.Height);
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);

            m_intY += intBlockSpace;
            // Infusion text is drawn in the 11.5-point font, but the advance after it comes from a
            // 13-point measurement.
            clsPubMethod.m_mthDrawString(g, "术中输液(名称和量):", m_objNrVO.m_strTransfusion_chr, m_fntContentSmall, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "术中输液（名称和量）：", m_fntContent);

            m_intY += Convert.ToInt32(objSize.Height) ;
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Positions on this row add fixed multiples of intRectWidth to earlier measured
            // widths. After 血型, the width w of "血型：" is reused for the next steps: 术中出血量 starts w
            // + 30 right of 血型, 尿量 starts w + 75 right of 术中出血量, and 其它 starts w + 15 right of 尿量.
            clsPubMethod.m_mthDrawString(g, "输血:", m_objNrVO.m_strTransfusionblood_chr, m_fntContent, bru, linex, m_intY);
            linex += intRectWidth * 5;
            clsPubMethod.m_mthDrawString(g, "ml;", "", m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "ml;", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "血型:", m_objNrVO.m_strBloodtype_chr, m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "血型：", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);

            linex += intRectWidth * 2;

            clsPubMethod.m_mthDrawString(g, "术中出血量:", m_objNrVO.m_strBloodlose_chr, m_fntContent, bru, linex, m_intY);
            linex += Convert.ToInt32(objSize.Width);

            linex += intRectWidth * 5;
            clsPubMethod.m_mthDrawString(g, "尿量:", m_objNrVO.m_strUrinevolume_chr, m_fntContent, bru, linex, m_intY);
            linex += Convert.ToInt32(objSize.Width);

            linex += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "其它:", m_objNrVO.m_strTransfusionother_vchr, m_fntContent, bru, linex, m_intY);
            // The advance uses the size of "血型：", the last measurement taken.
            m_intY += Convert.ToInt32(objSize.Height);

            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "皮肤消毒液:", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "皮肤消毒液:", m_fntContent);

            // Code "1" gives m_mthDrawTick to the first option and "2" to the second. A value
            // matching none of the branches draws all three options with m_mthDrawNOTick.
            if (m_objNrVO.m_strDisinfectant_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "2%碘酒", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "2%碘酒", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "75%碘酒", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "75%碘酒", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "碘伏", "", m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "碘伏", m_fntContent);
            }
            else if (m_objNrVO.m_strDisinfectant_chr == "2")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "2%碘酒", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "2%碘酒", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "75%碘酒", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "75%碘酒", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "碘伏", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "碘伏", m_fntContent);

            }
            else if (m_objNrVO.m_strDisinfectant_chr == "3")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "2%碘酒", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "2%碘酒", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "75%碘酒", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "75%碘酒", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "碘伏", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "碘伏", m_fntContent);

            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "2%碘酒", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "2%碘酒", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "75%碘酒", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "75%碘酒", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "碘伏", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "碘伏", m_fntContent);
            }
            // The other-disinfectant text sits at a fixed 45% of the width, independent of where
            // the options ended.
            linex = Convert.ToInt32(m_intPrintWidth * 0.45);
            clsPubMethod.m_mthDrawString(g, "其它:", m_objNrVO.m_strDisinfectantother_vchr, m_fntContent, bru, linex, m_intY );

            m_intY += Convert.ToInt32(objSize.Height);
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));


            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Gap of intBlockSpace + 5 = 7 after the rule.
            m_intY += intBlockSpace + 5;
            clsPubMethod.m_mthDrawString(g, "术中X光拍片：", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "术中X光拍片：", m_fntContent);
            // Code "0" gives m_mthDrawTick to 否 and "1" gives it to 是. Any other value draws both
            // with m_mthDrawNOTick.
            if (m_objNrVO.m_strXray_chr == "0")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);
            }
            else if (m_objNrVO.m_strXray_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);

            }
            m_intY += Convert.ToInt32(objSize.Height);
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));


            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += intBlockSpace + 5;
            clsPubMethod.m_mthDrawString(g, "放置引流：", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "放置引流：", m_fntContent);
            // Same coding as the X-ray row: "0" selects 否, "1" selects 是, and anything else
            // selects neither.
            if (m_objNrVO.m_strDrainageHas_chr == "0")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);
            }
            else if (m_objNrVO.m_strDrainageHas_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "是", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "是", m_fntContent);
            }

            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += Convert.ToInt32(objSize.Height);
            // intRectWidth (15), otherwise a horizontal width, is added here as extra vertical
            // space before the drainage-name row.
            m_intY += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "引流名称：", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "引流名称：", m_fntContent);

            // Six separate Contains tests on m_strDrainage_chr, digits 1 to 6. These rows have no
            // null check, so the field must be non-null here.
            if (m_objNrVO.m_strDrainage_chr.Contains("1"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胶片", "", m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "胶片", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胶片", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "胶片", m_fntContent);
            }

            if (m_objNrVO.m_strDrainage_chr.Contains("2"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胶管", "", m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "胶管", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胶管", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "胶管", m_fntContent);


            }


            if (m_objNrVO.m_strDrainage_chr.Contains("3"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "T管引流", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "T管引流", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "T管引流", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "T管引流", m_fntContent);


            }

            if (m_objNrVO.m_strDrainage_chr.Contains("4"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "双套管引流", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "双套管引流", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "双套管引流", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "双套管引流", m_fntContent);


            }
            if (m_objNrVO.m_strDrainage_chr.Contains("5"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胸腔引流", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "胸腔引流", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胸腔引流", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "胸腔引流", m_fntContent);


            }

            if (m_objNrVO.m_strDrainage_chr.Contains("6"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "负压球引流", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "负压球引流", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "负压球引流", "", m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "负压球引流", m_fntContent);


            }


            m_intY += Convert.ToInt32(objSize.Height);
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += intBlockSpace + 5;
            // The name follows the label's width. Type, origin and test result sit at fixed
            // columns of 30%, 45% and 75% of the width.
            clsPubMethod.m_mthDrawString(g, "植入物:", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "植入物:", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "名称:", m_objNrVO.m_strInsertthingname_vchr, m_fntContent, bru, linex, m_intY );


            linex = Convert.ToInt32(m_intPrintWidth * 0.3);
            clsPubMethod.m_mthDrawString(g, "型号:", m_objNrVO.m_strInsertthingtype_vchr, m_fntContent, bru, linex, m_intY );


            linex = Convert.ToInt32(m_intPrintWidth * 0.45);
            clsPubMethod.m_mthDrawString(g, "产地:", m_objNrVO.m_strInsertthingaddr_vchr, m_fntContent, bru, linex, m_intY );


            linex = Convert.ToInt32(m_intPrintWidth * 0.75);
            clsPubMethod.m_mthDrawString(g, "生物检测结果:", m_objNrVO.m_strInsertthingcheck_vchr, m_fntContent, bru, linex, m_intY );



            linex = Convert.ToInt32(m_intPrintWidth * 0.03);

            // objSize still holds the "植入物:" measurement. It gives both this advance and the first
            // specimen box's offset, because "标本:" itself is not measured.
            m_intY += Convert.ToInt32(objSize.Height);
            m_intY += intBlockSpace;
            clsPubMethod.m_mthDrawString(g, "标本:", "", m_fntContent, bru, linex, m_intY );

            // Code "0" gives m_mthDrawTick to 无 and "1" gives it to 有. Any other value draws both
            // with m_mthDrawNOTick.
            if (m_objNrVO.m_strSpecimen_vchr == "0")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "",  m_fntContent,  bru,  linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntContent);
            }
            else if (m_objNrVO.m_strSpecimen_vchr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntContent);

            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntContent);
            }

            // Each of the three counts gets a fixed slot of 9, 7 and 5 times intRectWidth (135,
            // 105 and 75) before its unit. The status options follow the measured width of "个）；".
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "（培养标本:", m_objNrVO.m_strSpecimenpy_vchr, m_fntContent, bru, linex, m_intY );
            linex += intRectWidth * 9;
            clsPubMethod.m_mthDrawString(g, "", "个；", m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "个；", m_fntContent);

            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "病理标本:", m_objNrVO.m_strSpecimenpy_vchr, m_fntContent, bru, linex, m_intY );
            linex += intRectWidth * 7;
            clsPubMethod.m_mthDrawString(g, "", "个", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "个", m_fntContent);

            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "其它:", m_objNrVO.m_strSpecimenpy_vchr, m_fntContent, bru, linex, m_intY );
            linex += intRectWidth * 5;
            clsPubMethod.m_mthDrawString(g, "", "个）", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "个）；", m_fntContent);

            // Sending status: "0" gives m_mthDrawTick to 不需送 and "1" gives it to 已送. Any other
            // value draws both with m_mthDrawNOTick.
            if (m_objNrVO.m_strSpecimenstuate_vchr == "0")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", m_objNrVO.m_strSpecimenpy_vchr, m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送",m_objNrVO.m_strSpecimenpy_vchr, m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntContent);
            }
            else if (m_objNrVO.m_strSpecimenstuate_vchr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntContent);
            }

            m_intY += Convert.ToInt32(objSize.Height);
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += intBlockSpace;
            // Frozen-section rows use the same "0"/"1" coding, first for presence and then for
            // sending status.
            clsPubMethod.m_mthDrawString(g, "术中冰冻切片:", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "术中冰冻切片:", m_fntContent);

            if (m_objNrVO.m_strFrozenthing_chr == "0")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntContent);
            }
            else if (m_objNrVO.m_strFrozenthing_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntContent);
            }
            linex += Convert.ToInt32(objSize.Width);
            // The count gets a fixed slot of 7 × 15 = 105 before its closing unit.
            clsPubMethod.m_mthDrawString(g, "（数量:", m_objNrVO.m_strFrozenthingnum_chr, m_fntContent, bru, linex, m_intY );
            linex += intRectWidth * 7;
            clsPubMethod.m_mthDrawString(g, "", "个）", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "个）；", m_fntContent);

            if (m_objNrVO.m_strFrozenthingstuate_chr == "0")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntContent);
            }
            else if (m_objNrVO.m_strFrozenthingstuate_chr == "1")
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntContent);


                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntContent);

                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntContent, bru, linex,m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntContent);
            }

            m_intY += Convert.ToInt32(objSize.Height);

            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            // End time and leaving time use DateTime.ToString, at 3% and 40% of the width.
            clsPubMethod.m_mthDrawString(g, "术毕时间", m_objNrVO.m_datOperend_dat.ToString(), m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "术毕时间", m_fntContent);

            linex = Convert.ToInt32(m_intPrintWidth * 0.4);
            clsPubMethod.m_mthDrawString(g, "离室时间", m_objNrVO.m_datLeavetime_dat.ToString(), m_fntContent, bru, linex, m_intY);
            objSize = clsPubMethod.m_mthMeasuringSize(g, "离室时间", m_fntContent);

            m_intY += Convert.ToInt32(objSize.Height);
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Each value here gets a fixed slot plus the previously measured width. The
            // blood-pressure unit starts 90 plus the width of "离室时间" after the label start. Pulse
            // and breathing units start 75 plus the width of the unit drawn before them.
            clsPubMethod.m_mthDrawString(g, "离室血压", m_objNrVO.m_strEndbloodpa_chr, m_fntContent, bru, linex,m_intY );
            linex += intRectWidth * 6;
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "", "mmHg；", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "mmHg；", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);

            clsPubMethod.m_mthDrawString(g, "离室脉搏", m_objNrVO.m_strEndpulse_chr, m_fntContent, bru, linex, m_intY );
            linex += intRectWidth * 5;
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "", "次/分；", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "次/分；", m_fntContent);
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "离室呼吸", m_objNrVO.m_strEndbreathe_chr, m_fntContent, bru, linex, m_intY );
            linex += intRectWidth * 5;
            linex += Convert.ToInt32(objSize.Width);
            clsPubMethod.m_mthDrawString(g, "", "次/分；", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "次/分；", m_fntContent);


            m_intY += Convert.ToInt32(objSize.Height);
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "术毕去向：", "", m_fntContent, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "术毕去向：", m_fntContent);

            // Destination options are separate Contains tests on digits 1 to 3, so
            // m_strEndoperationdic must be non-null.
            if (m_objNrVO.m_strEndoperationdic.Contains("1"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "病房", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "病房", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "病房", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "病房", m_fntContent);
            }
            
            if (m_objNrVO.m_strEndoperationdic.Contains("2"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "麻醉复苏室", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "麻醉复苏室", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "麻醉复苏室", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "麻醉复苏室", m_fntContent);
            }
            
            if (m_objNrVO.m_strEndoperationdic.Contains("3"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "ICU", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "ICU", m_fntContent);


              
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "ICU", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "ICU", m_fntContent);
            }


            m_intY += Convert.ToInt32(objSize.Height);
            m_intY += intBlockSpace;
            linex = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "生命体征：", "", m_fntContent, bru,linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "生命体征：", m_fntContent);


            // Six separate Contains tests on m_strlife_chr, digits 1 to 6. The field must be
            // non-null, and several options can be selected at once.
            if (m_objNrVO.m_strlife_chr.Contains("1"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "稳定", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "稳定", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "稳定", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "稳定", m_fntContent);
            }

            if (m_objNrVO.m_strlife_chr.Contains("2"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不稳定", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "不稳定", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不稳定", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "不稳定", m_fntContent);
            }


            if (m_objNrVO.m_strlife_chr.Contains("3"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "休克", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "休克", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "休克", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "休克", m_fntContent);
            }
            if (m_objNrVO.m_strlife_chr.Contains("4"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "昏迷", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "昏迷", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "昏迷", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "昏迷", m_fntContent);
            }
            if (m_objNrVO.m_strlife_chr.Contains("5"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "呼吸困难", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "呼吸困难", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "呼吸困难", "", m_fntContent, bru, linex, m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "呼吸困难", m_fntContent);
            }

            if (m_objNrVO.m_strlife_chr.Contains("6"))
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "心脏骤停", "", m_fntContent, bru, linex, m_intY );
                objSize = clsPubMethod.m_mthMeasuringSize(g, "心脏骤停", m_fntContent);
            }
            else
            {
                linex += Convert.ToInt32(objSize.Width);
                clsPubMethod.m_mthDrawNOTick(pe, m_fntContent, g, new Point(linex, m_intY));
                linex += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "心脏骤停", "" , m_fntContent, bru, linex,  m_intY);
                objSize = clsPubMethod.m_mthMeasuringSize(g, "心脏骤停", m_fntContent);
            }



            m_intY += Convert.ToInt32(objSize.Height);
            g.DrawLine(pe, new Point(this.m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace;

            // The heading sits at 45% of the width. Only the height of the measured text is used
            // below.
            linex = Convert.ToInt32(m_intPrintWidth * 0.45);
            clsPubMethod.m_mthDrawString(g, "术中特殊记录(包括术前输血反应，用药反应及处理):", "", m_fntContent, bru, linex,  m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "术中特殊记录（包括术前输血反应，用药反应及处理）：", m_fntContent);

            m_intY += Convert.ToInt32(objSize.Height);
            // Free text is drawn at 49% of the width, 386 for 787, in lines of at most 20
            // characters.
            linex = Convert.ToInt32(m_intPrintWidth * 0.49);

            string str = m_objNrVO.m_strContent_vchr;

            string b = "";

            int rightspace = 20;

            // Number of 20-character lines, rounded up. Convert.ToInt32 on a float rounds to
            // nearest, ties to even, and the comparison adds one when that rounded down. For 45
            // characters sf is 2.25 and intc becomes 3. For 50, 2.5 rounds to 2 and becomes 3. For
            // 58, 2.9 rounds to 3 and stays 3.
            if (str.Length > rightspace)
            {
                float sf = ((float)str.Length / rightspace);
                int intc = Convert.ToInt32(sf);

                if (sf > intc)
                { intc = intc + 1; }

                for (int i = 0; i < intc; i++)
                {
                    // Math.Min trims the last chunk. For 45 characters the chunks are 20, 20 and
                    // 5, each followed by "\r\n", so the result ends with a line break. Text of 20
                    // characters or fewer is drawn as it is. A null field throws at str.Length.
                    int len = Math.Min(rightspace, str.Length - i * rightspace);
                    b = b + str.Substring(i * rightspace, len) + "\r\n";
                }
            }
            else
            {
                b = str;
            }
            clsPubMethod.m_mthDrawString(g, "", b, m_fntContent, bru, linex, m_intY );
            // A fixed 60-unit gap (intBlockSpace × 30) follows, whatever the number of wrapped
            // lines. The caption then goes at 13% of the width in the 16-point font.
            m_intY += intBlockSpace*30;
            linex = Convert.ToInt32(m_intPrintWidth * 0.13);
            clsPubMethod.m_mthDrawString(g, "贴植入物标签", "", m_fntDown, bru, linex,m_intY );
            // A further 160 units (intBlockSpace × 80) are left empty below the caption. Then the
            // signature row shows the names gathered from "巡回护士签名" signers at 38% and the signing
            // time at 65%.
            m_intY += intBlockSpace *80;
            linex = Convert.ToInt32(m_intPrintWidth * 0.38);
            clsPubMethod.m_mthDrawString(g, "巡回护士:", strNurseSignName, m_fntContentSmall, bru, linex, m_intY );
            objSize = clsPubMethod.m_mthMeasuringSize(g, "巡回护士:", m_fntContent);

            linex = Convert.ToInt32(m_intPrintWidth * 0.65);
            clsPubMethod.m_mthDrawString(g, "日期：", m_objNrVO.m_datSignnametime_dat.ToString(), m_fntContent, bru, linex, m_intY );

        }
        #endregion
        #region 预览打印
        public void m_mthPrintView()
        {
            // A modal preview, maximized at 100% zoom. The dialog renders the page by raising this
            // document's PrintPage event, and it can also print from its toolbar, which renders
            // the page again.
            PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
            printPreviewDialog1.Document = m_objPrintDocument;
            printPreviewDialog1.PrintPreviewControl.Zoom = 1;
            printPreviewDialog1.WindowState = FormWindowState.Maximized;
            printPreviewDialog1.ShowDialog();
            // Set only after the dialog has closed.
            IsPrientView = true;
        }
        #endregion
        #region 打印
        public void m_mthPrint()
        {
            // Prints through the document's current PrinterSettings without showing a dialog. The
            // same PrintPage handler draws the page, so a record must be assigned first.
            m_objPrintDocument.Print();
        }
        #endregion




        ///<summary>
        ///格式化文本内容
        ///</summary>
        ///<param name="conten">原文本</param>
        ///<param name="start">每段字符数</param>
        ///<param name="sSymbol">插入的分隔字符串</param>
        ///<returns></returns>
        public string  CutStr(string conten, int start, string sSymbol)
        {
            // Empty input returns an empty string, and input of no more than start characters is
            // returned unchanged. A null conten throws at ToCharArray.
            string returnstr = "";
            char[] charr;
            charr = conten.ToCharArray();
            if (charr.Length != 0)
            {
                if (charr.Length > start)
                {
                    // j is one more than the number of separators inserted so far, and the
                    // separator follows the character at index start × j. With start 17 it comes
                    // after indices 17, 34 and 51, so the first segment has 18 characters and
                    // later ones 17. A 40-character input becomes 18, separator, 17, separator, 5.
                    // An input of exactly start + 1 characters ends with the separator.
                    int j = 1;
                    for (int i = 0; i < charr.Length; i++)
                    {
                        returnstr = returnstr + charr[i];
                        if (i == start * j)
                        {
                            j=j+1;
                            returnstr = returnstr + sSymbol;
                        }
                    }
                }
                else
                {
                    returnstr = conten;
                }
            }
            // The result is the characters in their original order with sSymbol inserted, or the
            // unchanged input when no break was needed.
            return returnstr;
        }

    }

}
