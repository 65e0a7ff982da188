/*
 * Prints a two-page nursing record for an operation from one clsNurseRecord value object, using
 * System.Drawing.Printing. A caller first sets M_objPrintContent and then calls m_mthPrintView or
 * m_mthPrint. The PrintDocument then raises BeginPrint, which clears the signer names, and raises
 * PrintPage twice. The first PrintPage call draws the header with m_mthDrawTop and the form body
 * with m_DrawContent, and both move one shared vertical cursor, m_intY, down the page. The second
 * call draws m_mthPrintSecPage with its own cursor, intTempY. Most rows are checkbox groups laid
 * out by moving an x cursor past each measured label and box, and CutStr or GetSeparateSubString
 * break long free text into lines before it is drawn.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// Nearly all drawing state lives in fields rather than parameters. The drawing methods
    /// therefore rely on PrintPage having set g first, and each step relies on the cursor position
    /// the previous step left behind. One instance holds one record and one job's state at a time.
    /// </summary>
    public class clsPrintNurseRecord_CS
    {
        /// <summary>
        /// Created once in the constructor. Its BeginPrint, PrintPage and EndPrint events carry all
        /// the drawing, and both preview and direct printing run through this object.
        /// </summary>
        private PrintDocument m_objPrintDocument;
        /// <summary>
        /// This Graphics is only valid during a PrintPage call. PrintPage assigns it before any
        /// drawing method runs, and the drawing methods use it through the field instead of taking
        /// it as a parameter.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// Left x coordinate (6) for the full-width rules drawn between blocks. Text rows start at
        /// a fraction of m_intPrintWidth instead.
        /// </summary>
        private int m_intX;
        /// <summary>
        /// Vertical cursor for page one. Each block draws at the current value and then adds its
        /// own height. PrintPage resets it to 0 after page one, so the next job starts at the top
        /// again.
        /// </summary>
        private int m_intY;
        /// <summary>
        /// Fonts are created once in the constructor and reused on every page. Their sizes run from
        /// 9 to 18 points, and each block picks one for its labels and values.
        /// </summary>
        private Font m_fntHead;
        private Font m_fntContent;
        private Font m_fntSmall;
        private Font m_fntSmall2;
        private Font m_fntSmall3;
        private Font m_fntSmall4;
        private Font m_fntDown;
        /// <summary>
        /// Both brushes are the shared black brush. Text and tick calls pass bru.
        /// </summary>
        private Brush bru = Brushes.Black;
        private Brush bru1 = Brushes.Black;
        /// <summary>
        /// Usable width: paper width minus 40. Most x positions are fractions of it, so the layout
        /// stretches with the paper. Fixed pixel offsets, such as those for underlines, do not
        /// stretch.
        /// </summary>
        private int m_intPrintWidth;
        /// <summary>
        /// Full paper height. The signature footer on page one is placed relative to this value
        /// rather than to m_intY.
        /// </summary>
        private int m_intPrintHeight;

        /// <summary>
        /// Set once in m_mthDrawTop to the y just below the title.
        /// </summary>
        private int intLineY;
        private float fltLineP = 0.08F;
        /// <summary>
        /// Gap of 10 added after a text row in the header and after a few rows in the body.
        /// </summary>
        private int intSpace;
        /// <summary>
        /// Horizontal room (15) kept for one checkbox. After drawing a box, the x cursor moves by
        /// this much before the box's label is drawn.
        /// </summary>
        private int intRectWidth;
        /// <summary>
        /// Small gap of 2 added between blocks. Several blocks add a little more to it, such as +5
        /// or +10.
        /// </summary>
        private int intBlockSpace = 2;
        /// <summary>
        /// Page index at which the job stops. PrintPage draws at index values 0 and 2, which gives
        /// exactly two pages.
        /// </summary>
        private int intPageNum = 2;
        /// <summary>
        /// Vertical cursor for page two. It starts from 0 and m_mthPrintSecPage sets it back to 0
        /// when it finishes, so every job starts page two at the same height.
        /// </summary>
        private int intTempY;
        /// <summary>
        /// Decides which page PrintPage draws. It is 0 for the first page, 1 after m_DrawContent, 2
        /// after PrintPage's own increment, and back to 0 when the job ends.
        /// </summary>
        private int m_intCurPageIndex = 0;
        /// <summary>
        /// These four strings are filled by m_DrawContent from the signer list and read again by
        /// the footer and by page two. They are appended with +=, so BeginPrint must clear them
        /// before each job.
        /// </summary>
        private string strDoctorName = "";
        private string strNurseName = "";
        private string strTourNurseName = "";
        private string strWashNurseName = "";

        /// <summary>
        /// The record being printed. Almost every drawing step dereferences it, so it must be
        /// assigned before a job starts.
        /// </summary>
        private clsNurseRecord m_objNrVO;
        /// <summary>
        /// Write-only entry point for the data. Assigning a new record between jobs is enough,
        /// because everything else is rebuilt when the pages are drawn.
        /// </summary>
        public clsNurseRecord M_objPrintContent
        {
            set
            {
                this.m_objNrVO = value;
            }
        }

        /// <summary>
        /// Sets up the document, the fonts and the page geometry once. The geometry is not
        /// recalculated later from changed page settings.
        /// </summary>
        public clsPrintNurseRecord_CS()
        {
            m_objPrintDocument = new PrintDocument();
            // Wiring the events here means any Print or preview of m_objPrintDocument clears the
            // names, then draws both pages through the handlers below.
            m_objPrintDocument.BeginPrint += new PrintEventHandler(m_objPrintDocument_BeginPrint);
            m_objPrintDocument.PrintPage += new PrintPageEventHandler(m_objPrintDocument_PrintPage);
            m_objPrintDocument.EndPrint += new PrintEventHandler(m_objPrintDocument_EndPrint);

            m_fntHead = new Font("SimSun", 18, FontStyle.Bold);
            m_fntContent = new Font("SimSun", 13);
            m_fntDown = new Font("SimSun", 16);
            m_fntSmall = new Font("SimSun", 12);
            m_fntSmall2 = new Font("SimSun", 11);
            m_fntSmall3 = new Font("SimSun", 10.5F);
            m_fntSmall4 = new Font("SimSun", 9);
            // PaperSize is measured in hundredths of an inch. For A4 (827 wide) this gives 827 -
            // 40 = 787, and the fractions used later follow from it: 787 * 0.03 rounds to 24, and
            // 787 * 0.5 rounds to 394.
            m_intPrintWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Width - 40;
            // Left margin for the full-width rules.
            m_intX = 6;
            m_intPrintHeight = m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
            intSpace = 10;
            intRectWidth = 15;
        }

        private void m_objPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {

        }

        /// <summary>
        /// Called once per page. Trace of one job: index 0 draws the header and body, and
        /// m_DrawContent raises the index to 1. Since 1 &lt; 2, HasMorePages is set and the index
        /// becomes 2. On the next call, index 2 draws page two; 2 &lt; 2 is false, so the job ends
        /// and the index returns to 0.
        /// </summary>
        private void m_objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Page one. The header must run first because it leaves m_intY where the body begins.
            if (m_intCurPageIndex == 0)
            {
                this.g = e.Graphics;
                this.m_mthDrawTop();
                this.m_DrawContent();
            }
            // Reached only on the second call, because m_DrawContent and the increment below have
            // each added 1 to the index.
            if (m_intCurPageIndex == 2)
            {
                this.g = e.Graphics;
                this.m_mthPrintSecPage();
            }
            // Requests one more page after page one. Resetting m_intY here keeps the next job from
            // starting lower on the page.
            if (m_intCurPageIndex < intPageNum)
            {
                e.HasMorePages = true;
                m_intY = 0;
                m_intCurPageIndex += 1;
                return;
            }
            // Last page done. Resetting the index lets the same instance preview and then print,
            // or print again, starting from page one.
            e.HasMorePages = false;
            m_intCurPageIndex = 0;
        }

        /// <summary>
        /// Runs at the start of every job, including each preview render.
        /// </summary>
        private void m_objPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // The name fields are built with +=. Without this reset, a second preview or print of
            // the same record would repeat every name.
            strTourNurseName = ""; strWashNurseName = ""; strNurseName = ""; strDoctorName = "";
        }

        /// <summary>
        /// Draws the header: hjalriria title, patient row, admission time and room, elective or
        /// emergency. It leaves m_intY below the header for m_DrawContent. It uses g, which is only
        /// set inside PrintPage.
        /// </summary>
        public void m_mthDrawTop()
        {
            //标题
            int i = m_intPrintWidth / 2;
            // Only the fixed title text is measured. The hjalriria name is prefixed when drawing,
            // and the fixed shift of 60 is the only allowance for it, so a longer name moves the
            // title to the right.
            SizeF size = clsPubMethod.m_mthMeasuringSize(g, "手术护理记录单", m_fntHead);
            // Centres the fixed title text on half the print width. For a print width of 787 and a
            // measured title width of 200, i becomes 393 - 100 = 293.
            i -= Convert.ToInt32(size.Width / 2);
            // The title is drawn 70 below the current cursor and 60 left of the centred position.
            // The prefix is read from a global object at draw time.
            g.DrawString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "手术护理记录单", m_fntHead, bru, (float)i - 60, m_intY + 70);
            // Moves the cursor below the title: its measured height plus the same 70 offset used
            // when drawing it.
            m_intY += Convert.ToInt32(size.Height) + 70;
            intLineY = m_intY;
            Pen p = new Pen(Brushes.Black);

            // The patient row starts just below the title.
            m_intY += intBlockSpace;
            //患者信息块
            i = Convert.ToInt32(m_intPrintWidth * fltLineP);
            // Column x positions for the patient row, each a fixed fraction of the print width.
            // For width 787: 24, 134, 212, 299, 425, 496 and 614 for entries 1 to 7.
            int[] iarr = new int[8];
            iarr[0] = m_intX;
            iarr[1] = Convert.ToInt32(m_intPrintWidth * 0.03);
            iarr[2] = Convert.ToInt32(m_intPrintWidth * 0.17);
            iarr[3] = Convert.ToInt32(m_intPrintWidth * 0.27);
            iarr[4] = Convert.ToInt32(m_intPrintWidth * 0.38);
            iarr[5] = Convert.ToInt32(m_intPrintWidth * 0.54);
            iarr[6] = Convert.ToInt32(m_intPrintWidth * 0.63);
            iarr[7] = Convert.ToInt32(m_intPrintWidth * 0.78);
            // Each call passes a label and a value separately. Name and sex use the larger font;
            // the other fields use m_fntSmall2.
            clsPubMethod.m_mthDrawString(g, "姓名:", m_objNrVO.m_strPatientName, m_fntSmall, bru, iarr[1], m_intY);
            clsPubMethod.m_mthDrawString(g, "性别:", m_objNrVO.m_strSex, m_fntSmall, bru, iarr[2], m_intY);
            clsPubMethod.m_mthDrawString(g, "年龄:", m_objNrVO.m_strAge, m_fntSmall2, bru, iarr[3], m_intY);
            clsPubMethod.m_mthDrawString(g, "科室:", m_objNrVO.m_strDeptName, m_fntSmall2, bru, iarr[4], m_intY);
            clsPubMethod.m_mthDrawString(g, "床号:", m_objNrVO.m_strBedNo, m_fntSmall2, bru, iarr[5], m_intY);
            clsPubMethod.m_mthDrawString(g, "住院号:", m_objNrVO.m_strInPatientID, m_fntSmall2, bru, iarr[6], m_intY);
            // An unset date (DateTime.MinValue) prints as blank instead of 0001-01-01. Only the
            // short date part is shown here.
            clsPubMethod.m_mthDrawString(g, "手术日期:", m_objNrVO.m_dtmOperstart_dat == System.DateTime.MinValue ? "" : m_objNrVO.m_dtmOperstart_dat.ToShortDateString(), m_fntSmall, bru, iarr[7], m_intY);
            // Rule drawn 26 below the row's top, spanning from the left margin to the print width.
            g.DrawLine(p, new Point(m_intX, m_intY + 26), new Point(m_intPrintWidth, m_intY + 26));
            // The array is reused as three columns for the admission-time row: the starts at 3%
            // and 45% of the width.
            iarr = new int[3];
            iarr[0] = i;
            iarr[1] = Convert.ToInt32(m_intPrintWidth * 0.03);
            iarr[2] = Convert.ToInt32(m_intPrintWidth * 0.45);
            // The height of a short content-font sample sets the row step. The width of this
            // sample is also used further down as the gap before the first checkbox.
            size = clsPubMethod.m_mthMeasuringSize(g, "姓名", m_fntContent);
            m_intY += Convert.ToInt32(size.Height) + intSpace;
            // Admission time prints as year-month-day hour:minute, or blank when unset.
            clsPubMethod.m_mthDrawString(g, "患者入室时间：", m_objNrVO.m_datInRomeTime_dat == System.DateTime.MinValue ? "" : m_objNrVO.m_datInRomeTime_dat.ToString("yyyy-MM-dd HH:mm"), m_fntContent, bru, iarr[1], m_intY);
            // The underlines use fixed offsets from the column start (125 to 300, and 70 to 110
            // below). They do not move with the length of the label.
            g.DrawLine(p, new Point(iarr[1] + 125, m_intY + 18), new Point(iarr[1] + 300, m_intY + 18));
            clsPubMethod.m_mthDrawString(g, "手术间：", m_objNrVO.m_strOprationRome_chr, m_fntContent, bru, iarr[2], m_intY);
            g.DrawLine(p, new Point(iarr[2] + 70, m_intY + 18), new Point(iarr[2] + 110, m_intY + 18));
            // The room suffix sits at a fixed 113 past the column start, just after the underline
            // ends at 110.
            clsPubMethod.m_mthDrawString(g, "室", "", m_fntContent, bru, iarr[2] + 113, m_intY);
            i = Convert.ToInt32(m_intPrintWidth * 0.6);
            // The operation type is matched exactly. "0" ticks the first box, "1" ticks the
            // second, and any other value, including null, leaves both boxes empty. All three
            // branches use the same x steps, so the row lines up the same way in every case.
            if (m_objNrVO.m_stroperationtype_chr == "0")
            {
                // The cursor advances by the sample width, the box goes at the new x, and the
                // label follows after intRectWidth. The second box is placed after the measured
                // width of the first label.
                i += Convert.ToInt32(size.Width);
                //画勾
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "择期手术", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "择期手术", m_fntContent);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊手术", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "急诊手术", m_fntContent);
            }
            else if (m_objNrVO.m_stroperationtype_chr == "1")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "择期手术", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "择期手术", m_fntContent);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊手术", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "急诊手术", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "择期手术", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "择期手术", m_fntContent);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "急诊手术", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "急诊手术", m_fntContent);
            }
            // The row step uses the height of the last label measured in whichever branch ran; all
            // branches end by measuring the same label.
            m_intY += Convert.ToInt32(size.Height) + intSpace;
            m_intY += intBlockSpace;
        }

        /// <summary>
        /// Draws the body of page one, top to bottom. It picks up m_intY where m_mthDrawTop left it
        /// and also collects the signer names used by the footer and by page two. Each checkbox
        /// block follows one pattern: draw the label, measure it, then for each option move x past
        /// the last measured width, draw a ticked or unticked box, move x by intRectWidth and draw
        /// the option text. Its final line raises the page index, which PrintPage depends on.
        /// </summary>
        public void m_DrawContent()
        {
            Pen p = new Pen(Brushes.Black);

            // 2 - 10 moves the cursor up by 8, so the vital-signs row sits closer to the header's
            // last row.
            m_intY += intBlockSpace - 10;
            int i = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "入室时神志：", "", m_fntContent, bru, i, m_intY);
            SizeF size = clsPubMethod.m_mthMeasuringSize(g, "入室时神志：", m_fntContent);

            // The measured value starts right after the label. The underline below starts 10
            // before the value and runs 80 past it.
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "", m_objNrVO.m_strMindstuat_chr, m_fntContent, bru, i, m_intY);
            g.DrawLine(p, new Point(i - 10, m_intY + 18), new Point(i + 80, m_intY + 18));
            // The blood-pressure column is placed at twice the label's measured width. It depends
            // on the font, not on the print width.
            i = Convert.ToInt32(size.Width * 2);
            clsPubMethod.m_mthDrawString(g, "血压:", m_objNrVO.m_strBloodpa_chr, m_fntContent, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 50, m_intY + 18), new Point(i + 120, m_intY + 18));
            // Units are placed at fixed multiples of intRectWidth after each field label: 8 boxes
            // (120) for mmHg and 5 boxes (75) for the rate fields.
            i += intRectWidth * 8;
            clsPubMethod.m_mthDrawString(g, "", "mmHg", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "mmHg", m_fntContent);
            i += Convert.ToInt32(size.Width) + intRectWidth;
            clsPubMethod.m_mthDrawString(g, "脉搏:", m_objNrVO.m_strPulse_chr, m_fntContent, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 50, m_intY + 18), new Point(i + 90, m_intY + 18));
            i += intRectWidth * 5;
            clsPubMethod.m_mthDrawString(g, "", "次/分", m_fntContent, bru, i + 10, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "次/分", m_fntContent);
            i += Convert.ToInt32(size.Width) + intRectWidth;
            clsPubMethod.m_mthDrawString(g, "呼吸:", m_objNrVO.m_strBreathe_chr, m_fntContent, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 50, m_intY + 18), new Point(i + 80, m_intY + 18));
            i += intRectWidth * 5;
            clsPubMethod.m_mthDrawString(g, "", "次/分", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "次/分", m_fntContent);
            //手术医生，护士，巡回护士，洗手护士签名
            if (m_objNrVO.objSignerArr != null && m_objNrVO.objSignerArr.Count > 0)
            { 
                // Collects at most two names per role from the signer list, joined by spaces, in
                // the order the list yields them. Entries whose controlName matches none of the
                // four cases are skipped.
                int intOperatinDoctorNum = 0;
                int intworkNurseNum = 0;
                int intNurseNameNum = 0;
                int intWashNurseNum = 0;
                foreach (jalmeDor.Emr.ValueObject.clsEmrSigns_VO objSigner in m_objNrVO.objSignerArr)
                {
                    switch (objSigner.controlName)
                    {
                        case "手术医生":
                            if (intOperatinDoctorNum < 2)
                            {
                                // Names are appended to fields, not to locals. This relies on
                                // BeginPrint having cleared the fields at the start of the job.
                                strDoctorName += objSigner.objEmployee.m_strLASTNAME_VCHR + "  ";
                                intOperatinDoctorNum += 1;
                            }
                            break;
                        case "记录者":
                            if (intworkNurseNum < 2)
                            {
                                strNurseName += objSigner.objEmployee.m_strLASTNAME_VCHR + " ";
                                intworkNurseNum += 1;
                            }
                            break;
                        case "巡回护士签名":
                            if (intNurseNameNum < 2)
                            {
                                strTourNurseName += objSigner.objEmployee.m_strLASTNAME_VCHR + "  ";
                                intNurseNameNum += 1;
                            }
                            break;
                        case "洗手护士签名":
                            if (intWashNurseNum < 2)
                            {
                                strWashNurseName += objSigner.objEmployee.m_strLASTNAME_VCHR + "  ";
                                intWashNurseNum += 1;
                            }
                            break;
                    }
                }
                // Trimming removes the trailing separator left by the last append. For example, "A
                // B  " becomes "A  B".
                strDoctorName = strDoctorName.Trim();
                strNurseName = strNurseName.Trim();
                strTourNurseName = strTourNurseName.Trim();
                strWashNurseName = strWashNurseName.Trim();
            }



            // These variables are reused for several wrapped-text blocks further down.
            string mOriginalStr;//术中前诊断
            string mOriginalStrTwo;//手术名称
            string mCompelSubStr;
            string mCompelSubStrTwo;

            m_intY += intBlockSpace + 20;
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Newlines typed into the diagnosis become full-width semicolons, so the line breaks
            // come only from CutStr.
            mOriginalStr = m_objNrVO.m_strPreoperativediagnosis_chr.Replace("\n", "；");

            // Breaks the diagnosis every 38 characters with CRLF. See CutStr for how the break
            // points are counted.
            mCompelSubStr = CutStr(mOriginalStr, 38, "\r\n");
            clsPubMethod.m_mthDrawString(g, "术前诊断：", mCompelSubStr, m_fntSmall, bru, i, m_intY);
            // The block's height comes from the wrapped text itself. An empty value falls back to
            // the height of one sample character, so the next row still moves down by one line.
            if (!string.IsNullOrEmpty(mCompelSubStr))
                size = clsPubMethod.m_mthMeasuringSize(g, mCompelSubStr, m_fntSmall3);
            else
                size = clsPubMethod.m_mthMeasuringSize(g, "高", m_fntSmall3);

            i = Convert.ToInt32(m_intPrintWidth * 0.5);
            m_intY += Convert.ToInt32(size.Height);


            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // The operation name gets the same newline replacement, but it is wrapped by display
            // width (80 narrow-character units) through GetSeparateSubString instead of by
            // character count.
            mOriginalStrTwo = m_objNrVO.m_strOperationname_chr.Replace("\n", "；");

            mCompelSubStrTwo = GetSeparateSubString(mOriginalStrTwo, 80);
            clsPubMethod.m_mthDrawString(g, "手术名称：", mCompelSubStrTwo, m_fntSmall, bru, i, m_intY);
            // GetSeparateSubString returns null for an empty name, which this check catches, so
            // the fallback one-line height applies.
            if (!string.IsNullOrEmpty(mCompelSubStrTwo))
                size = clsPubMethod.m_mthMeasuringSize(g, mCompelSubStrTwo, m_fntSmall3);
            else
                size = clsPubMethod.m_mthMeasuringSize(g, "高", m_fntSmall3);

            m_intY += Convert.ToInt32(size.Height);
            m_intY += intBlockSpace;
            // Full-width separator. Every block below ends with one of these rules after its last
            // row.
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace + 10;
            //手术体位
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // The position field is read as a set of digit codes. A checkbox is ticked when its
            // digit appears anywhere in the string, so "13" ticks the first and third options.
            clsPubMethod.m_mthDrawString(g, "手术体位：", "", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "手术体位：", m_fntContent);
            // The null check keeps Contains from being called on a missing value. Every option is
            // still drawn, just unticked.
            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("1"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "仰卧位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "仰卧位", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "仰卧位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "仰卧位", m_fntContent);
            }
            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("2"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "侧卧位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "侧卧位", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "侧卧位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "侧卧位", m_fntContent);
            }
            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("3"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "俯卧位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "俯卧位", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "俯卧位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "俯卧位", m_fntContent);
            }
            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("4"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "截石位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "截石位", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "截石位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "截石位", m_fntContent);
            }
            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("5"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "甲状腺体位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "甲状腺体位", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "甲状腺体位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "甲状腺体位", m_fntContent);
            }
            if (m_objNrVO.m_strOperbody_vchr != null && m_objNrVO.m_strOperbody_vchr.Contains("6"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "平卧位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "平卧位", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "平卧位", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "平卧位", m_fntContent);
            }
            // The trailing "other" box is ticked when the free-text field has non-blank content,
            // and that text is then printed after the label. When the field is blank, only the
            // plain label is drawn.
            if (m_objNrVO.m_strOperbodyother_vchr != null && m_objNrVO.m_strOperbodyother_vchr.Trim() != "")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                string mStrOblotherContent = m_objNrVO.m_strOperbodyother_vchr == null ? "" : m_objNrVO.m_strOperbodyother_vchr;
                clsPubMethod.m_mthDrawString(g, "其它：", mStrOblotherContent, m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "其它", m_fntContent);
            }
            // The step after this row uses the height of whichever "other" label was measured
            // last.
            m_intY += Convert.ToInt32(size.Height) + intSpace;
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace;
            //使用电刀
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Electrosurgery uses three different checks on the same code string. "0" must match
            // exactly for the "no" box. The "yes" box is ticked when the string contains "1". The
            // sub-options match the trimmed string exactly against fixed code sets.
            clsPubMethod.m_mthDrawString(g, "使用电刀：", "", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "使用电刀：", m_fntContent);
            i += Convert.ToInt32(size.Width);
            if (m_objNrVO.m_strElectrotome_chr == "0")
            {
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
            }
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "否", "", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "否", m_fntContent);
            i += Convert.ToInt32(size.Width);
            // This line calls Contains on m_strElectrotome_chr without a null check, unlike the
            // position block above, so a null value throws here.
            if (m_objNrVO.m_strElectrotome_chr.Contains("1"))
            {
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
            }
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "是 ", "", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "是 ", m_fntContent);
            // The opening bracket sits one box width after the "yes" label. The next box is then
            // placed after the measured width of that label.
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "（", "", m_fntContent, bru, i, m_intY);
            i += Convert.ToInt32(size.Width);
            // Monopolar is ticked only for "12" or "123", and bipolar only for "13" or "123". For
            // example, "13" ticks "yes" and bipolar but not monopolar, and "1" alone ticks only
            // "yes".
            if (m_objNrVO.m_strElectrotome_chr.Trim() == "12" || m_objNrVO.m_strElectrotome_chr.Trim() == "123")
            {
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
            }
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "单极", "", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "单极", m_fntContent);
            i += Convert.ToInt32(size.Width);
            if (m_objNrVO.m_strElectrotome_chr.Trim() == "13" || m_objNrVO.m_strElectrotome_chr.Trim() == "123")
            {
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
            }
            else
            {
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
            } 
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "双极", "", m_fntContent, bru, i, m_intY);
            // The closing bracket is placed at a fixed offset (intRectWidth + 20) after the
            // bipolar label, not after a measured width.
            i += intRectWidth + 20;
            clsPubMethod.m_mthDrawString(g, "）", "", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "双极", m_fntContent);
            // No separator follows this row. The plate-site row below belongs to the same block.
            m_intY += Convert.ToInt32(size.Height);
            //负极板粘贴情况
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Plate sites are digit codes found by Contains. 1 and 2 are the two limb groups, 3/4
            // and 5/6 are the left/right boxes inside each group's brackets, and 7, 8 and 9 are
            // the remaining boxes. For example, "135" ticks the first group, its left box and the
            // second group's left box.
            clsPubMethod.m_mthDrawString(g, "负极板粘帖位置：", "", m_fntContent, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "负极板粘帖位置：", m_fntContent);
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("1"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "大腿", "", m_fntContent, bru, i, m_intY);
                // Only the first character of the limb label is measured. That narrower width is
                // used as the gap before the bracket's first box.
                size = clsPubMethod.m_mthMeasuringSize(g, "大", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "大腿", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "大", m_fntContent);
            }
            // Each bracketed group draws "（" at a fixed offset, then moves x by the last measured
            // width before placing its first box.
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("3"))
            {
                i += intRectWidth + 10;
                clsPubMethod.m_mthDrawString(g, "（", "", m_fntContent, bru, i, m_intY);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "左", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "左", m_fntContent);
            }
            else
            {
                i += intRectWidth + 10;
                clsPubMethod.m_mthDrawString(g, "（", "", m_fntContent, bru, i, m_intY);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "左", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "左", m_fntContent);
            }
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("4"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "右 ", "", m_fntContent, bru, i, m_intY);
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, ")", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "右 ", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));;
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "右 ", "", m_fntContent, bru, i, m_intY);
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, ")", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "右 ", m_fntContent);
            }
            // The second limb group adds an extra box width plus 10 to separate it from the first
            // group's closing bracket.
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("2"))
            {
                i += Convert.ToInt32(size.Width);
                i += intRectWidth + 10;
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "小腿", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "小", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "小腿", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "小", m_fntContent);
            }
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("5"))
            {
                i += intRectWidth + 10;
                clsPubMethod.m_mthDrawString(g, "（", "", m_fntContent, bru, i, m_intY);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i +=intRectWidth;
                clsPubMethod.m_mthDrawString(g, "左", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "左", m_fntContent);
            }
            else
            {
                i +=intRectWidth+20; clsPubMethod.m_mthDrawString(g, "（", "", m_fntContent, bru, i, m_intY);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "左", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "左", m_fntContent);
            }
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("6"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "右 ", "", m_fntContent, bru, i, m_intY);
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, ")", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "右 ", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "右 ", "", m_fntContent, bru, i, m_intY);
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, ")", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "右 ", m_fntContent);
            }
            // The last three options continue on the same row, each placed after the previous
            // option's measured label.
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("7"))
            {
                i += Convert.ToInt32(size.Width);
                i += intRectWidth;
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "背部", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "背部", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "背部", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "背部", m_fntContent);
            }
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("8"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "臀部", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "臀部", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "臀部", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "臀部", m_fntContent);
            }
            if (!string.IsNullOrEmpty(m_objNrVO.m_strNegativestasion_chr) && m_objNrVO.m_strNegativestasion_chr.Contains("9"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "其它", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "其它", m_fntContent);
            }
            // Row step after the plate sites; no separator, because the skin-condition row belongs
            // to the same block.
            m_intY += Convert.ToInt32(size.Height);
            //粘贴部位皮肤情况
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "粘贴部位皮肤情况：", "", m_fntContent, bru, i, m_intY);
            // The width measured here sets where the two skin-condition boxes start.
            size = clsPubMethod.m_mthMeasuringSize(g, "粘帖部位皮肤情况：", m_fntContent);
            // Single-choice field: "1" ticks the first box, "2" ticks the second, and anything
            // else leaves both empty.
            if (m_objNrVO.m_strNegativestasioned_chr == "1")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "损伤", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "损伤", m_fntContent);
            }
            else if (m_objNrVO.m_strNegativestasioned_chr == "2")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "损伤", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "损伤", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完好", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完好", m_fntContent);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                // In the fallback branch the second label uses m_fntSmall instead of m_fntContent,
                // so this row's height step comes from that font.
                clsPubMethod.m_mthDrawString(g, "损伤", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "损伤", m_fntSmall);
            }
            m_intY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace;
            //全身皮肤情况
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // The whole-body skin block has two rows, before and after the operation. The second
            // row is indented to 18.4% of the width plus one box, which lines its boxes up roughly
            // under the first row's.
            clsPubMethod.m_mthDrawString(g, "全身皮肤情况：", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "全身皮肤情况：", m_fntSmall);
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "   手术前：   ", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "   手术前：   ", m_fntSmall);
            // Same rule as the plate-skin field: "1" ticks the first box, "2" the second, and any
            // other value ticks neither.
            if (m_objNrVO.m_strAllskinopstart_chr == "1")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完整", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完整", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntSmall);
            }
            else if (m_objNrVO.m_strAllskinopstart_chr == "2")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完整", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完整", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完整", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完整", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntSmall);
            }
            // The damage description follows the second option at the measured end of its label,
            // with the free-text value drawn after it.
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "皮肤损伤描述：", m_objNrVO.m_strAllskinopstartdescri_vchr, m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "皮肤损伤描述：", m_fntSmall);
            m_intY += Convert.ToInt32(size.Height);

            //术后皮肤
            i = Convert.ToInt32(m_intPrintWidth * 0.184);
            // Fixed indent for the end-of-operation row, chosen to sit under the "before" options
            // rather than at the usual 3% margin.
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "手术结束：   ", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "手术结束：   ", m_fntSmall);
            if (m_objNrVO.m_strAllskinopend_chr == "1")
            {
                i += Convert.ToInt32(size.Width);;
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完整", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完整", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntSmall);
            }
            else if (m_objNrVO.m_strAllskinopend_chr == "2")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完整", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完整", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "完整", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "完整", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "破损", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "破损", m_fntSmall);
            }
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "皮肤损伤描述：", m_objNrVO.m_strAllskinopenddescri_vchr, m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "皮肤损伤描述：", m_fntSmall);
            m_intY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace;
            //使用充气式止血带
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Tourniquet use: "0" ticks the "none" box, "1" ticks the "present" box, and anything
            // else ticks neither. The limb rows below are driven by their own fields, not by this
            // flag.
            clsPubMethod.m_mthDrawString(g, "使用充气式止血带：", "", m_fntSmall, bru, i, m_intY); size = clsPubMethod.m_mthMeasuringSize(g, "使用充气式止血带：", m_fntSmall);
           
            if (m_objNrVO.m_strHemostasisuse_chr == "0")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick (p,m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth; 
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick (p,m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth; 
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            else if (m_objNrVO.m_strHemostasisuse_chr == "1")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick (p,m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth; 
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick (p,m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth; 
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick (p,m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth; 
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick (p,m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth; 
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            // The x cursor returns to the left margin before the optional limb rows.
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += Convert.ToInt32(size.Height);
            // Up to four optional limb rows follow. Each is printed only when its site field is
            // non-empty. Every row after the first advances the cursor by the height last stored
            // in size before drawing, so the step between rows depends on which earlier rows were
            // printed.
            if (!string.IsNullOrEmpty(m_objNrVO.m_strHemostasisusebodyZS_chr))
            {
                clsPubMethod.m_mthDrawString(g, "部位：", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "部位：", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                // The box before the site name is always ticked, because the row only exists when
                // the site is set. The pressure field starts after the measured width of a sample
                // site name, so a longer stored name can run into it.
                clsPubMethod.m_mthDrawString(g, "", m_objNrVO.m_strHemostasisusebodyZS_chr, m_fntSmall, bru, i, m_intY);
                    size = clsPubMethod.m_mthMeasuringSize(g, "左上肢", m_fntSmall);
                    i += Convert.ToInt32(size.Width);
                // The pressure value and its unit are two fields concatenated with no separator.
                clsPubMethod.m_mthDrawString(g, "止血带压力：", m_objNrVO.m_strHemostasispa_chrZS + m_objNrVO.m_strcboHemostasispaZS, m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "止血", m_fntSmall);

                i = Convert.ToInt32(m_intPrintWidth * 0.03);
                m_intY += Convert.ToInt32(size.Height);
                string mUseTimeStr = m_objNrVO.m_strUseTimeZS;
                // The usage time is wrapped every 85 characters. Its height, or one line when
                // empty, is what the next limb row or the closing rule steps past.
                string mUseTimeSubStr = CutStr(mUseTimeStr, 85, "\r\n");
                clsPubMethod.m_mthDrawString(g, "使用时间：", mUseTimeSubStr, m_fntSmall3, bru, i, m_intY);
                if (!string.IsNullOrEmpty(mUseTimeSubStr))
                    size = clsPubMethod.m_mthMeasuringSize(g, mUseTimeSubStr, m_fntSmall);
                else
                    size = clsPubMethod.m_mthMeasuringSize(g, "高", m_fntSmall);
               
            }
            // The remaining three limb rows repeat this layout. Each starts by stepping past the
            // height left by the previous row's usage-time measurement, or by the tourniquet row
            // when earlier limbs were skipped.
            if (!string.IsNullOrEmpty(m_objNrVO.m_strHemostasisusebodyZX_chr))
            {
                i = Convert.ToInt32(m_intPrintWidth * 0.03);
                m_intY += Convert.ToInt32(size.Height); 
                clsPubMethod.m_mthDrawString(g, "部位：", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "部位：", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "", m_objNrVO.m_strHemostasisusebodyZX_chr, m_fntSmall, bru, i, m_intY);
                    size = clsPubMethod.m_mthMeasuringSize(g, "左下肢：", m_fntSmall);
                    i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawString(g, "止血带压力：", m_objNrVO.m_strHemostasispa_chrZX + m_objNrVO.m_strcboHemostasispaZX, m_fntSmall, bru, i, m_intY);
                    size = clsPubMethod.m_mthMeasuringSize(g, "止血带压力：", m_fntSmall);

                i = Convert.ToInt32(m_intPrintWidth * 0.03);
                m_intY += Convert.ToInt32(size.Height);
                string mUseTimeStr = m_objNrVO.m_strUseTimeZX;
                string mUseTimeSubStr = CutStr(mUseTimeStr, 85, "\r\n");
                clsPubMethod.m_mthDrawString(g, "使用时间：", mUseTimeSubStr, m_fntSmall3, bru, i, m_intY);
                if (!string.IsNullOrEmpty(mUseTimeSubStr))
                    size = clsPubMethod.m_mthMeasuringSize(g, mUseTimeSubStr, m_fntSmall);
                else
                    size = clsPubMethod.m_mthMeasuringSize(g, "高", m_fntSmall);
            }
            if (!string.IsNullOrEmpty(m_objNrVO.m_strHemostasisusebodyYS_chr))
            {
                i = Convert.ToInt32(m_intPrintWidth * 0.03);
                m_intY += Convert.ToInt32(size.Height);
                clsPubMethod.m_mthDrawString(g, "部位：", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "部位：", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "", m_objNrVO.m_strHemostasisusebodyYS_chr, m_fntSmall, bru, i, m_intY);
                    size = clsPubMethod.m_mthMeasuringSize(g, "右上肢：", m_fntSmall);
                    i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawString(g, "止血带压力：", m_objNrVO.m_strHemostasispa_chrYS + m_objNrVO.m_strcboHemostasispaYS, m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "止血带压力：", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                
                i = Convert.ToInt32(m_intPrintWidth * 0.03);
                m_intY += Convert.ToInt32(size.Height);
                string mUseTimeStr = m_objNrVO.m_strUseTimeYS;
                string mUseTimeSubStr = CutStr(mUseTimeStr, 85, "\r\n");
                clsPubMethod.m_mthDrawString(g, "使用时间：", mUseTimeSubStr, m_fntSmall3, bru, i, m_intY);
                if (!string.IsNullOrEmpty(mUseTimeSubStr))
                    size = clsPubMethod.m_mthMeasuringSize(g, mUseTimeSubStr, m_fntSmall);
                else
                    size = clsPubMethod.m_mthMeasuringSize(g, "高", m_fntSmall);
            }
            if (!string.IsNullOrEmpty(m_objNrVO.m_strHemostasisusebodyYX_chr))
            {
                i = Convert.ToInt32(m_intPrintWidth * 0.03);
                m_intY += Convert.ToInt32(size.Height);
                clsPubMethod.m_mthDrawString(g, "部位  ", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "部位  ", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "", m_objNrVO.m_strHemostasisusebodyYX_chr, m_fntSmall, bru, i, m_intY);
                    size = clsPubMethod.m_mthMeasuringSize(g, "右下肢", m_fntSmall);
                    i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawString(g, "止血带压力：", m_objNrVO.m_strHemostasispa_chrYX + m_objNrVO.m_strcboHemostasispaYX, m_fntSmall, bru, i, m_intY);
                    size = clsPubMethod.m_mthMeasuringSize(g, "止血带压力：", m_fntSmall);
                    i += Convert.ToInt32(size.Width);
                
                i = Convert.ToInt32(m_intPrintWidth * 0.03);
                m_intY += Convert.ToInt32(size.Height);
                string mUseTimeStr = m_objNrVO.m_strUseTimeYX;
                string mUseTimeSubStr = CutStr(mUseTimeStr, 85, "\r\n");
                clsPubMethod.m_mthDrawString(g, "使用时间：", mUseTimeSubStr, m_fntSmall3, bru, i, m_intY);
                if (!string.IsNullOrEmpty(mUseTimeSubStr))
                    size = clsPubMethod.m_mthMeasuringSize(g, mUseTimeSubStr, m_fntSmall);
                else
                    size = clsPubMethod.m_mthMeasuringSize(g, "高", m_fntSmall);
            }
            // The closing step uses whatever height was measured last, from either a limb row or
            // the tourniquet row.
            m_intY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            m_intY += intBlockSpace + 5;


            //皮肤消毒
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Disinfectant codes are matched with Contains, so several can be ticked at once. Each
            // option after the first starts 20 further right than the measured label width.
            clsPubMethod.m_mthDrawString(g, "皮肤消毒：", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "皮肤消毒：", m_fntSmall);
            if (m_objNrVO.m_strDisinfectant_chr.Contains("1"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "2%碘酒", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "2%碘酒", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "2%碘酒", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "2%碘酒", m_fntSmall);
            }
            if (m_objNrVO.m_strDisinfectant_chr.Contains("2"))
            {
                i += Convert.ToInt32(size.Width) + 20;
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "75%酒精", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "75%酒精", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width) + 20;
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;;
                clsPubMethod.m_mthDrawString(g, "75%酒精", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "75%酒精", m_fntSmall);
            }
            if (m_objNrVO.m_strDisinfectant_chr.Contains("3"))
            {
                i += Convert.ToInt32(size.Width) + 20;
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "碘伏", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "碘伏", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width) + 20;
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "碘伏", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "碘伏", m_fntSmall);
            }
            // The "other" box is ticked when the free-text field is non-empty, and that text is
            // then printed next to the label.
            if (!string.IsNullOrEmpty(m_objNrVO.m_strDisinfectantother_vchr))
            {
                i += Convert.ToInt32(size.Width) + 20;
                clsPubMethod.m_mthDrawTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它：", m_objNrVO.m_strDisinfectantother_vchr, m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            else
            {
                i += Convert.ToInt32(size.Width) + 20;
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它", "", m_fntContent, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "其它", m_fntContent);
            }
            m_intY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            //术中输液输血
            m_intY += intBlockSpace;
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Infusion and transfusion are free text wrapped every 62 characters without the
            // newline replacement used for the diagnosis. Any line breaks already in the text are
            // kept as well.
            mOriginalStr = m_objNrVO.m_strTransfusion_chr;
            mCompelSubStr = CutStr(mOriginalStr, 62, "\r\n");
            clsPubMethod.m_mthDrawString(g, "术中输液：", mCompelSubStr, m_fntSmall3, bru, i, m_intY);
            if (!string.IsNullOrEmpty(mCompelSubStr))
                size = clsPubMethod.m_mthMeasuringSize(g, mCompelSubStr, m_fntSmall3);
            else
                size = clsPubMethod.m_mthMeasuringSize(g, "高", m_fntSmall3);
            // The height of the wrapped infusion text moves the cursor, so a multi-line entry
            // pushes every later block down.
            m_intY += Convert.ToInt32(size.Height);
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            mOriginalStr = m_objNrVO.m_strTransfusionblood_chr;
            mCompelSubStr = CutStr(mOriginalStr, 62, "\r\n");
            m_intY += intBlockSpace;
            clsPubMethod.m_mthDrawString(g, "术中输血：", mCompelSubStr, m_fntSmall3, bru, i, m_intY);
            if (!string.IsNullOrEmpty(mCompelSubStr))
                size = clsPubMethod.m_mthMeasuringSize(g, mCompelSubStr, m_fntSmall3);
            else
                size = clsPubMethod.m_mthMeasuringSize(g, "高", m_fntSmall3);
            m_intY += Convert.ToInt32(size.Height);
            //术中出量
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // The output row is laid out almost entirely with fixed offsets, such as 102 and 127
            // after the start. Only two steps use the width of a fixed sample string in the small
            // font.
            clsPubMethod.m_mthDrawString(g, "术中出量：", "", m_fntSmall, bru, i, m_intY);
            i += intBlockSpace + 100;
            clsPubMethod.m_mthDrawString(g, "出血量：", m_objNrVO.m_strBloodlose_chr, m_fntSmall, bru, i, m_intY);
            // This sample string's width is the spacing unit for the urine and "other" fields; it
            // does not measure any value that is drawn.
            size = clsPubMethod.m_mthMeasuringSize(g, "术中量  ", m_fntSmall);
            i += intBlockSpace + 125;
            clsPubMethod.m_mthDrawString(g, "ml", "", m_fntSmall, bru, i, m_intY);
            i += Convert.ToInt32(size.Width);
            i += intRectWidth * 3;
            clsPubMethod.m_mthDrawString(g, "尿量：", m_objNrVO.m_strUrinevolume_chr, m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "术中量  ", m_fntSmall);
            i += Convert.ToInt32(size.Width);
            i += intBlockSpace + 50;
            clsPubMethod.m_mthDrawString(g, "ml", "", m_fntSmall, bru, i, m_intY);
            i += Convert.ToInt32(size.Width);
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "其它：", m_objNrVO.m_strTransfusionother_vchr, m_fntSmall, bru, i, m_intY);
            i += intBlockSpace + 90;
            clsPubMethod.m_mthDrawString(g, "ml", "", m_fntSmall, bru, i, m_intY);
            // The step uses the height of that sample string, which equals one line in m_fntSmall.
            m_intY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += intBlockSpace + 5;
            clsPubMethod.m_mthDrawString(g, "放置引流：", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "放置引流：", m_fntSmall);
            // Drain placed: "0" ticks "none", "1" ticks "present", and anything else ticks
            // neither.
            if (m_objNrVO.m_strDrainageHas_chr == "0")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            else if (m_objNrVO.m_strDrainageHas_chr == "1")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += Convert.ToInt32(size.Height);
            // An extra 15 (intRectWidth) is added as vertical space before the drain-type rows.
            m_intY += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "引流管名称：", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "引流管名称：", m_fntSmall);
            // Drain types are digit codes found by Contains. The first row shows codes 1, 2, 9, 3,
            // 6, 5 and 7 in that order, and code 8 starts the second row together with "other".
            if (m_objNrVO.m_strDrainage_chr.Contains("1"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胶片", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "胶片", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胶片", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "胶片", m_fntSmall);
            }
            if (m_objNrVO.m_strDrainage_chr.Contains("2"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胶管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "胶管", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胶管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "胶管", m_fntSmall);
            }
            if (m_objNrVO.m_strDrainage_chr.Contains("9"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "脑室引流管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "脑室引流管", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "脑室引流管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "脑室引流管", m_fntSmall);
            }
            if (m_objNrVO.m_strDrainage_chr.Contains("3"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "T型管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "T型管", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "T型管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "T型管", m_fntSmall);
            }
            // The ticked and unticked labels differ in length here, so the boxes after this option
            // land in slightly different places depending on whether code 6 is present.
            if (m_objNrVO.m_strDrainage_chr.Contains("6"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "腹腔引流", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "腹腔引流", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "腹腔引流管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "腹腔引流管", m_fntSmall);
            }
            if (m_objNrVO.m_strDrainage_chr.Contains("5"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胸腔引流管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "胸腔引流管", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "胸腔引流管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "胸腔引流管", m_fntSmall);
            }
            if (m_objNrVO.m_strDrainage_chr.Contains("7"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "多功能引流管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "多功能引流管", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "多功能引流管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "多功能引流管", m_fntSmall);
            }
            // Wraps to a second drain row. Its x comes from a fixed fraction of the width rather
            // than from the first row's cursor.
            m_intY += Convert.ToInt32(size.Height);
            // The two branches start the second row at slightly different x (15% plus one box when
            // ticked, 14.6% when not), so the first box lands in nearly the same place either way.
            if (m_objNrVO.m_strDrainage_chr.Contains("8"))
            {
                i = Convert.ToInt32(m_intPrintWidth * 0.15);
                i += intRectWidth;
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "双J管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "双J管", m_fntSmall);
            }
            else
            {
                i = Convert.ToInt32(m_intPrintWidth * 0.146);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "双J管", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "双J管", m_fntSmall);
            }
            // The "other" box is ticked when the free-text drain field is non-empty, and that text
            // is printed next to the label.
            if (!string.IsNullOrEmpty(m_objNrVO.m_strDrainageother_chr))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它：", m_objNrVO.m_strDrainageother_chr, m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "其它", m_fntSmall);
            }


            m_intY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            //标本
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += intBlockSpace + 5;
            clsPubMethod.m_mthDrawString(g, "标本：", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "标本：", m_fntSmall);
            // Specimen present: "0" ticks "none", "1" ticks "present", and anything else ticks
            // neither.
            if (m_objNrVO.m_strSpecimen_vchr == "0")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            else if (m_objNrVO.m_strSpecimen_vchr == "1")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            // The counts for culture, pathology and other specimens follow at fixed box-width
            // offsets (9, 7 and 5 boxes), each closed by a count unit.
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "（培养标本：", m_objNrVO.m_strSpecimenpy_vchr, m_fntSmall, bru, i, m_intY);
            i += intRectWidth * 9;
            clsPubMethod.m_mthDrawString(g, "", "个，", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "个，", m_fntSmall);
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "病理标本：", m_objNrVO.m_strSpecimenbl_vchr, m_fntSmall, bru, i, m_intY);
            i += intRectWidth * 7;
            clsPubMethod.m_mthDrawString(g, "", "个，", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "个，", m_fntSmall);
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "其它：", m_objNrVO.m_strSpecimenother_vchr, m_fntSmall, bru, i, m_intY);
            i += intRectWidth * 5;
            clsPubMethod.m_mthDrawString(g, "", "个）", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "个）", m_fntSmall);
            // In the status pair, "1" ticks the first box ("sent") and "0" ticks the second ("not
            // needed"). This is the reverse of the code order used by the none/present pairs
            // above.
            if (m_objNrVO.m_strSpecimenstuate_vchr == "0")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntSmall);
            }
            else if (m_objNrVO.m_strSpecimenstuate_vchr == "1")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntSmall);
            }
            //术中冰冻切片
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            m_intY += Convert.ToInt32(size.Height);

            // The frozen-section row uses the same rules: "0"/"1" for none/present, then a count,
            // then a status pair in which "1" ticks the first box.
            clsPubMethod.m_mthDrawString(g, "术中冰冻切片：", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "术中冰冻切片：", m_fntSmall);
            if (m_objNrVO.m_strFrozenthing_chr == "0")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            else if (m_objNrVO.m_strFrozenthing_chr == "1")
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "无", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "无", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntContent, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "有", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "有", m_fntSmall);
            }
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "（数量：", m_objNrVO.m_strFrozenthingnum_chr, m_fntSmall, bru, i, m_intY);
            i += intRectWidth * 7;
            clsPubMethod.m_mthDrawString(g, "", "个）", m_fntSmall, bru, i, m_intY);
            // The measured sample here is a little longer than the text that is drawn. The status
            // boxes start a further fixed 205 to the right.
            size = clsPubMethod.m_mthMeasuringSize(g, "个）；", m_fntSmall);
            if (m_objNrVO.m_strFrozenthingstuate_chr == "0")
            {
                i += Convert.ToInt32(size.Width) + 205;
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntSmall);
            }
            else if (m_objNrVO.m_strFrozenthingstuate_chr == "1")
            {
                i += Convert.ToInt32(size.Width) + 205;
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width) + 205;
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "已送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "已送", m_fntSmall);
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不需送", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "不需送", m_fntSmall);
            }
            m_intY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            // Start, end and leave times share one row at 3%, 38% and 69% of the width. Unset
            // times print blank, and each underline sits at a fixed offset from its column.
            m_intY += intBlockSpace + 5;
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "手术开始时间：", m_objNrVO.m_dtmOperstart_dat == System.DateTime.MinValue ? "" : m_objNrVO.m_dtmOperstart_dat.ToString("yyyy-MM-dd HH:mm"), m_fntSmall, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 120, m_intY + 18), new Point(i + 270, m_intY + 18));

            size = clsPubMethod.m_mthMeasuringSize(g, "手术开始时间：", m_fntSmall);
            i = Convert.ToInt32(m_intPrintWidth * 0.38);
            clsPubMethod.m_mthDrawString(g, "术毕时间：", m_objNrVO.m_datOperend_dat == System.DateTime.MinValue ? "" : m_objNrVO.m_datOperend_dat.ToString("yyyy-MM-dd HH:mm"), m_fntSmall, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 80, m_intY + 18), new Point(i + 240, m_intY + 18));
            size = clsPubMethod.m_mthMeasuringSize(g, "术毕时间：", m_fntSmall);
            i = Convert.ToInt32(m_intPrintWidth * 0.69);
            clsPubMethod.m_mthDrawString(g, "离室时间：", m_objNrVO.m_datLeavetime_dat == System.DateTime.MinValue ? "" : m_objNrVO.m_datLeavetime_dat.ToString("yyyy-MM-dd HH:mm"), m_fntSmall, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 80, m_intY + 18), new Point(i + 243, m_intY + 18));
            size = clsPubMethod.m_mthMeasuringSize(g, "离室时间：", m_fntSmall);
            // The row step uses the height of the last measured time label.
            m_intY += Convert.ToInt32(size.Height);

            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // The leaving-vitals row advances x by fixed box multiples plus the width of the
            // previously measured label. The size value carried into each step is the label
            // measured just before it, so the spacing depends on that order.
            clsPubMethod.m_mthDrawString(g, "离室   血压：", m_objNrVO.m_strEndbloodpa_chr, m_fntSmall, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 110, m_intY + 18), new Point(i + 175, m_intY + 18));
            i += intRectWidth * 5;
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "", "mmHg", m_fntSmall, bru, i + 10, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "mmHg", m_fntSmall);
            i += Convert.ToInt32(size.Width);
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "脉搏：", m_objNrVO.m_strEndpulse_chr, m_fntSmall, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 50, m_intY + 18), new Point(i + 100, m_intY + 18));
            i += intRectWidth * 4;
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "", "次/分", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "次/分", m_fntSmall);
            i += Convert.ToInt32(size.Width);
            i += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "呼吸：", m_objNrVO.m_strEndbreathe_chr, m_fntSmall, bru, i, m_intY);
            g.DrawLine(p, new Point(i + 50, m_intY + 18), new Point(i + 100, m_intY + 18));
            i += intRectWidth * 4;
            i += Convert.ToInt32(size.Width);
            clsPubMethod.m_mthDrawString(g, "", "次/分", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "次/分", m_fntSmall);
            m_intY += Convert.ToInt32(size.Height);

            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Destination codes 1 to 4 are matched with Contains, so several boxes can be ticked.
            // "Other" is ticked when its free-text field is non-empty.
            clsPubMethod.m_mthDrawString(g, "术毕去向：", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "术毕去向：", m_fntSmall);
            if (m_objNrVO.m_strEndoperationdic.Contains("1"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "病房", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "病房", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "病房", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "病房", m_fntSmall);
            }
            if (m_objNrVO.m_strEndoperationdic.Contains("2"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "麻醉复苏室", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "麻醉复苏室", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "麻醉复苏室", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "麻醉复苏室", m_fntSmall);
            }
            if (m_objNrVO.m_strEndoperationdic.Contains("3"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "ICU", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "ICU", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "ICU", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "ICU", m_fntSmall);
            }
            if (m_objNrVO.m_strEndoperationdic.Contains("4"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "离院", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "离院", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "离院", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "离院", m_fntSmall);
            }
            // Neither branch measures after drawing, so the row step below uses the height of the
            // fourth destination label.
            if (!string.IsNullOrEmpty(m_objNrVO.m_strEnddicOther))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它：", m_objNrVO.m_strEnddicOther, m_fntSmall, bru, i, m_intY);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "其它", "", m_fntSmall, bru, i, m_intY);
            }
            m_intY += Convert.ToInt32(size.Height);

            m_intY += intBlockSpace;
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // Vital-sign status codes are matched with Contains and shown in the order 1, 7, 2, 3,
            // 4, 5, 6.
            clsPubMethod.m_mthDrawString(g, "生命体征：", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "生命体征：", m_fntSmall);
            if (m_objNrVO.m_strlife_chr.Contains("1"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "稳定", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "稳定", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "稳定", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "稳定", m_fntSmall);
            }
            if (m_objNrVO.m_strlife_chr.Contains("7"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "基本稳定", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "基本稳定", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "基本稳定", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "基本稳定", m_fntSmall);
            }
            if (m_objNrVO.m_strlife_chr.Contains("2"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不稳定", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "不稳定", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "不稳定", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "不稳定", m_fntSmall);
            }
            if (m_objNrVO.m_strlife_chr.Contains("3"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "休克", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "休克", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "休克", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "休克", m_fntSmall);
            }
            if (m_objNrVO.m_strlife_chr.Contains("4"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "昏迷", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "昏迷", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "昏迷", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "昏迷", m_fntSmall);
            }
            if (m_objNrVO.m_strlife_chr.Contains("5"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "呼吸停止", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "呼吸停止", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "呼吸停止", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "呼吸停止", m_fntSmall);
            }
            if (m_objNrVO.m_strlife_chr.Contains("6"))
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "心跳停止", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "心跳停止", m_fntSmall);
            }
            else
            {
                i += Convert.ToInt32(size.Width);
                clsPubMethod.m_mthDrawNOTick(p, m_fntSmall, g, new Point(i, m_intY));
                i += intRectWidth;
                clsPubMethod.m_mthDrawString(g, "心跳停止", "", m_fntSmall, bru, i, m_intY);
                size = clsPubMethod.m_mthMeasuringSize(g, "心跳停止", m_fntSmall);
            }
            m_intY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
            //术中特殊记录
            m_intY += intBlockSpace + 5;
            // The heading drawn and the string measured for its height differ only in their
            // punctuation. Only the height is used.
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "术中特殊记录(包括术中输血反应、用药反应及处理):", "", m_fntSmall, bru, i, m_intY);
            size = clsPubMethod.m_mthMeasuringSize(g, "术中特殊记录（包括术中输血反应，用药反应及处理）：", m_fntSmall);
            m_intY += Convert.ToInt32(size.Height);
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            string mOriginalStr1 = m_objNrVO.m_strContent_vchr;
            // The special-events text is wrapped by display width into lines of 96 narrow units. A
            // null result (empty input) skips drawing altogether.
            string mCompelSubStr1 = GetSeparateSubString(mOriginalStr1, 96);
            // The cursor is not advanced after this text. The footer below is placed by page
            // height, not by m_intY.
            if (!string.IsNullOrEmpty(mCompelSubStr1))
                clsPubMethod.m_mthDrawString(g, "", mCompelSubStr1.ToString(), m_fntSmall2, bru, i, m_intY);

            i = Convert.ToInt32(m_intPrintWidth * 0.13);
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            // The footer rule and the three signer names are anchored 70 and 60 units above the
            // bottom of the paper. They stay at the bottom however long the body is.
            g.DrawLine(p, new Point(m_intX, m_intPrintHeight - 70), new Point(m_intPrintWidth, m_intPrintHeight - 70));
            // The names shown here are those collected from the signer list earlier in this
            // method. Each is blank when no signer had that role.
            clsPubMethod.m_mthDrawString(g, "洗手护士:", strWashNurseName, m_fntSmall4, bru, i, m_intPrintHeight-60);
            size = clsPubMethod.m_mthMeasuringSize(g, "洗手护士:", m_fntSmall4);
            i = Convert.ToInt32(m_intPrintWidth * 0.35);
            clsPubMethod.m_mthDrawString(g, "巡回护士:", strTourNurseName, m_fntSmall4, bru, i , m_intPrintHeight-60);
            size = clsPubMethod.m_mthMeasuringSize(g, "巡回护士:", m_fntSmall4);
            i = Convert.ToInt32(m_intPrintWidth * 0.68);
            clsPubMethod.m_mthDrawString(g, "记录者：", strNurseName, m_fntSmall4, bru, i, m_intPrintHeight-60);
            i = Convert.ToInt32(m_intPrintWidth * 0.03);

            // Required by PrintPage: this raises the index from 0 to 1, so PrintPage's own
            // increment then reaches 2 and the next call draws page two.
            m_intCurPageIndex++;
        }

        /// <summary>
        /// Draws page two with its own cursor, intTempY. It shows the implant-check result, an
        /// implant-sticker area, the surgeon's confirmation with a date, and a sterile-pack sticker
        /// area. It runs only when PrintPage sees index 2.
        /// </summary>
        public void m_mthPrintSecPage()
        {
            Pen p = new Pen(Brushes.Black);
            SizeF size; size = new SizeF();
            // A new SizeF has height 0, so the first row starts 80 below the top when intTempY
            // begins at 0.
            intTempY += Convert.ToInt32(size.Height) + 80;
            //植入物生物检测结果
            int i = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "植入物生物检测结果:", m_objNrVO.m_strInsertthingcheck_vchr, m_fntSmall, bru, i, intTempY);
            size = clsPubMethod.m_mthMeasuringSize(g, "植入物生物检测结果:", m_fntSmall);
            // The separator sits directly under the result row, with no extra gap.
            intTempY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, intTempY), new Point(m_intPrintWidth, intTempY));
            //手术植入物标识插贴处
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "手术植入物标识粘帖处","", m_fntSmall, bru, i, intTempY);
            // A fixed 700 units of blank space is left for the implant sticker, so the surgeon's
            // row always falls at the same height.
            intTempY += 700;
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "手术医生确认并签名：", strDoctorName, m_fntSmall, bru, i, intTempY);
            i = Convert.ToInt32(m_intPrintWidth * 0.60);
            jalmeDor.Base.Global.Info.clsGetCurrentTime tmpTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            // The date uses DateTime's default ToString, so its format follows the current culture
            // and includes the time.
            string strTime = m_objNrVO.m_dtpdoctortime.ToString();
            // The date is printed only when at least one surgeon name was collected on page one. A
            // record with no surgeon signer shows an empty date even if the time field is set.
            if (string.IsNullOrEmpty(strDoctorName))
                clsPubMethod.m_mthDrawString(g, "日期：", "", m_fntSmall, bru, i, intTempY);
            else
                clsPubMethod.m_mthDrawString(g, "日期：", strTime, m_fntSmall, bru, i, intTempY);
            size = clsPubMethod.m_mthMeasuringSize(g, "手术医生确认并签名：", m_fntSmall);
            intTempY += Convert.ToInt32(size.Height);
            g.DrawLine(p, new Point(m_intX, intTempY), new Point(m_intPrintWidth, intTempY));
            intTempY += intBlockSpace + 10;
            i = Convert.ToInt32(m_intPrintWidth * 0.03);
            clsPubMethod.m_mthDrawString(g, "无菌包外标识粘帖处", "", m_fntSmall, bru, i, intTempY);

            // Resetting here means a repeated preview or print draws page two from the same start
            // height.
            intTempY = 0;
            
        }
        /// <summary>
        /// Inserts sSymbol after every start-th character, counting from the character at index
        /// start. For start 3, "abcdefgh" becomes "abcd", sSymbol, "efg", sSymbol, "h": the first
        /// segment holds start + 1 characters and later segments hold start.
        /// </summary>
        public string CutStr(string conten, int start, string sSymbol)
        {
            string mycon = "";
            // Null and empty input both return an empty string, so callers can measure and draw
            // the result without further checks.
            if (conten == null) return "";
            char[] temp = conten.ToCharArray();
            if (temp.Length == 0) return mycon;
            // Text of at most start characters comes back unchanged. Text just one longer, such as
            // 39 characters with start 38, gets the symbol appended after its last character.
            if (temp.Length > start)
            {
                int k = 1;
                for (int i = 0; i < temp.Length; i++)
                {
                    mycon += temp[i];
                    // k counts the breaks already made, so the next break comes at index start
                    // times k: 38, 76, 114 and so on when start is 38.
                    if (i == (start * k))
                    {
                        k++;
                        mycon += sSymbol;
                    }
                }
            }
            else
                mycon = conten;
            return mycon;
        }

        /// <summary>
        /// 将字符串修改为指定字节数（中文算两个字节）
        /// </summary>
        /// <param name="mOriginalString"> 源字符串</param>
        /// <param name="subStringCharNumber"> 指定的字节数 </param>
        /// <returns> 返回指定长度的字符串 </returns>
        private string GetSeparateSubString(string mOriginalString, int subStringCharNumber)
        {
            // Walks the text one character at a time and adds up display width. A character that
            // takes one byte in Encoding.Default counts 1, and any longer character counts 2. Each
            // chunk is closed when the budget subStringCharNumber is reached or would be exceeded.
            // Every chunk in the result is followed by CRLF, and empty input returns null because
            // no chunk is ever added.
            System.Collections.ArrayList mresultArrayList = new System.Collections.ArrayList();
            string mresultString = null;
            // Which characters count as wide depends on the platform's default encoding, since the
            // byte count of each character is the only width test.
            System.Text.Encoding mtextEncoding = System.Text.Encoding.Default;
            string mOriginalStringTemp = mOriginalString;
            int mOriginalStringTempLength = subStringCharNumber;
            int realLen = 0;
            string strThisChar, strTempResult = "";
            for (int i = 0; i < mOriginalStringTemp.Length; i++)
            {
                strThisChar = mOriginalStringTemp.Substring(i, 1);
                // Each character is encoded on its own. Any result above one byte is treated as
                // width 2, whatever the actual byte count.
                int thisCharByteCount = mtextEncoding.GetByteCount(strThisChar);
                if (thisCharByteCount == 1)
                {

                    realLen++;
                    strTempResult += strThisChar;
                    // A narrow character closes the chunk when it exactly fills the budget or when
                    // it is the last character of the text.
                    if (realLen == mOriginalStringTempLength || i == mOriginalStringTemp.Length - 1)
                    {
                        mresultArrayList.Add(strTempResult);
                        realLen = 0;
                        strTempResult = "";
                    }
                }
                else if (thisCharByteCount > 1)
                {
                    // Worked example with a budget of 4 and "ab", wide, wide, "c": a and b give 2,
                    // the first wide character gives 4, which is an exact fit, so "ab" plus that
                    // character is closed. The second wide character then gives 2, c gives 3 and
                    // is the last character, so the result is two lines.
                    realLen += 2;
                    // The wide character would overflow, so the chunk built so far is closed and
                    // the character starts the next chunk with width 2. If it is the last
                    // character, it is emitted on its own line.
                    if (realLen > mOriginalStringTempLength)
                    {
                        mresultArrayList.Add(strTempResult);
                        if (i == mOriginalStringTemp.Length - 1)
                        {
                            strTempResult = strThisChar;
                            mresultArrayList.Add(strTempResult);
                        }
                        else
                        {
                            realLen = 2;
                            strTempResult = strThisChar;
                        }
                    }
                    else if (realLen == mOriginalStringTempLength)
                    {
                        // An exact fit includes the character in the current chunk before closing
                        // it.
                        strTempResult += strThisChar;
                        mresultArrayList.Add(strTempResult);
                        realLen = 0;
                        strTempResult = "";
                    }
                    else if (i == mOriginalStringTemp.Length - 1)
                    {
                        // The last character ends the text, so the partial chunk is emitted even
                        // though the budget is not full.
                        strTempResult += strThisChar;
                        mresultArrayList.Add(strTempResult);
                    }
                    else
                    {
                        strTempResult += strThisChar;
                    }
                }
            }

            // Joins the chunks, adding CRLF after each one. The result therefore always ends with
            // a line break when it is not null.
            for (int i = 0; i < mresultArrayList.Count; i++)
            {
                mresultString += mresultArrayList[i] + "\r\n";
            }
            return mresultString;
        }

        /// <summary>
        /// Shows the document in a maximized preview window. Rendering the preview raises
        /// BeginPrint and PrintPage just as printing does, so M_objPrintContent must already be
        /// set.
        /// </summary>
        public void m_mthPrintView()
        {
            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.Document = this.m_objPrintDocument;
            // A zoom of 1 shows the page at full size instead of fitting it to the window.
            printPreviewDialog.PrintPreviewControl.Zoom = 1f;
            printPreviewDialog.WindowState = FormWindowState.Maximized;
            // Modal: returns when the user closes the preview. The print button inside the dialog
            // runs the same events again, which is why BeginPrint resets the names.
            printPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// Sends the job straight to the document's printer without a dialog, running the same
        /// BeginPrint and PrintPage sequence as the preview.
        /// </summary>
        public void m_mthPrint()
        {
            this.m_objPrintDocument.Print();
        }


    }

}
