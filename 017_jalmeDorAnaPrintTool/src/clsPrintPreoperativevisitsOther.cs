/*
 * Renders a one-page preoperative anaesthesia visit form with GDI+ from a
 * clsPreoperativevisits_VOther record, which callers assign through the write-only
 * M_objPrintContent property before calling m_mthPrint or m_mthPrintView. Both routes use the
 * PrintDocument built in the constructor. Its PrintPage handler calls the header, history,
 * examination, auxiliary-test, assessment and plan methods in a fixed order. Those methods share
 * the running field m_intY: each one draws its rows from the current value, advances it, and the
 * next continues below. The header also sets intWordSpace, the line step that every later method
 * uses. Options are drawn with clsPubMethod.m_mthDrawTick when selected and m_mthDrawNOTick
 * otherwise; "ticked" below means the first of these was called.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// Keeps all layout state in instance fields rather than passing it through parameters, so one
    /// instance renders one form at a time. The section methods are public, but they read g,
    /// m_objPrintContent and m_intY. Those hold usable values only inside a PrintPage callback
    /// started by m_mthPrint or m_mthPrintView, after the record has been assigned.
    /// </summary>
    public class clsPrintPreoperativevisitsOther
    {
        /// <summary>
        /// Created once in the constructor, with its event handlers attached there. m_mthPrint and
        /// m_mthPrintView both reuse this same instance, so every render, printed or previewed,
        /// runs through m_objPrintDocument_PrintPage and the same section methods.
        /// </summary>
        private PrintDocument m_objPrintDocument; //要打印的纸张对象

        /// <summary>
        /// Assigned from e.Graphics at the start of each PrintPage call and used by every drawing
        /// and measuring call below. Until the first PrintPage it is null, so calling a section
        /// method outside a render fails at its first draw or measure call.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Set to 20 in the constructor. The frame's left border, every horizontal separator and
        /// the single characters that spell each section's name down the left side all start at
        /// this x. Item text starts at fractions of m_intPrintWidth instead.
        /// </summary>
        private int m_intX; //x坐标，默认为右空，根据实际情况可进行相应设置
        /// <summary>
        /// This is the top of every render. m_objPrintDocument_PrintPage sets it back to 10
        /// after each page.
        /// </summary>
        private int m_intY = 10;

        /// <summary>
        /// The 18-point 宋体 font set in the constructor, used only for the title line. Its measured
        /// height decides how far below the top the first frame line is drawn.
        /// </summary>
        private Font m_fntHead;

        /// <summary>
        /// The 12-point 宋体 font used for every label and value. The header measures "姓名" in it to
        /// set intWordSpace, so changing its size changes every line step on the page, not only the
        /// glyphs.
        /// </summary>
        private Font m_fntContent;

        //默认字体大小为8
        private Font m_fntSmallContent = new Font("宋体", 8);

        //设置打印宽度
        private int m_intPrintWidth;
        /// <summary>
        /// The full paper height, taken once in the constructor. Only the header reads it, to place
        /// the frame's bottom border.
        /// </summary>
        private int m_intPrintHeight;

        private Font fntNormal = new Font("宋体", 10.5f);

        /// <summary>
        /// A shared black system brush passed to every text call. Brushes.Black is a static
        /// instance, so no brush is created per render.
        /// </summary>
        private Brush bru = Brushes.Black;

        /// <summary>
        /// The fraction of m_intPrintWidth where the header's text column starts: for a print width
        /// of 787, 787 × 0.08 = 62.96, which rounds to 63. The section methods write 0.08 as a
        /// literal instead of reading this field, so changing the field moves only the header rows.
        /// </summary>
        private float fltLineP = 0.08f;

        /// <summary>
        /// A gap of 2 units added to m_intY right after each horizontal separator, so a section's
        /// first row does not touch the line above it.
        /// </summary>
        private int intBlockSpace = 2;
        /// <summary>
        /// Records the y of the first frame line once the header has placed it.
        /// </summary>
        private int intLineY;

        /// <summary>
        /// 10 units of extra vertical gap. It is used after the diagnosis row and after the
        /// anaesthesia-method row in the header, before the second history row, and before the
        /// allergy row.
        /// </summary>
        private int intSpace;

        /// <summary>
        /// 15 units reserved for each tick mark. The mark is drawn at the current x, then x moves
        /// 15 to the right so the label starts just past it. Multiples of it also act as fixed
        /// field widths, for example 4 × 15 = 60 for the T, P and R values.
        /// </summary>
        private int intRectWidth;

        /// <summary>
        /// The height of one 12-point text line, measured from "姓名" at the end of m_mthPrintHead.
        /// It stays 0 until the header has run once, so every other section method depends on being
        /// called after the header within the same render.
        /// </summary>
        private int intWordSpace;

        /// <summary>
        /// The y position for the single characters that spell each section's name down the left
        /// column. Each section sets it from m_intY and then steps it by intWordSpace per
        /// character, independently of the item rows on the right.
        /// </summary>
        private int intLeftY;

        /// <summary>
        /// 术前麻醉访视记录内容值对象
        /// </summary>
        private clsPreoperativevisits_VOther m_objPrintContent;
        /// <summary>
        /// 术前麻醉访视记录内容值对象(写入时)
        /// </summary>
        public clsPreoperativevisits_VOther M_objPrintContent
        {
            // Write-only; there is no getter and the value is not checked. It must be assigned
            // before m_mthPrint or m_mthPrintView, because the header reads the record's fields
            // first and a null record fails there with a NullReferenceException.
            set { m_objPrintContent = value; }
        }

        /// <summary>
        /// 打印者
        /// </summary>
        string strAnaDoctorName;

        /// <summary>
        /// 指导者
        /// </summary>
        string strTecName;

        /// <summary>
        /// 页面初始化
        /// </summary>
        public clsPrintPreoperativevisitsOther()
        {
            // The document's default page settings are read further down, during construction. The
            // layout therefore follows whatever paper size those settings report at that moment,
            // and later changes to them do not move anything.
            m_objPrintDocument = new PrintDocument();

            // BeginPrint and EndPrint are wired here alongside PrintPage; all drawing happens in
            // the PrintPage handler.
            m_objPrintDocument.BeginPrint += new PrintEventHandler(m_objPrintDocument_BeginPrint);
            // PrintPage is raised once per page. The handler never sets e.HasMorePages, so each
            // print or preview produces exactly one page, and content is never continued onto a
            // second sheet.
            m_objPrintDocument.PrintPage += new PrintPageEventHandler(m_objPrintDocument_PrintPage);
            m_objPrintDocument.EndPrint += new PrintEventHandler(m_objPrintDocument_EndPrint);

            // Both fonts are created once per instance and reused on every render.
            m_fntHead = new Font("宋体", 18);
            m_fntContent = new Font("宋体", 12);
            // This is the right edge of the content area, not a width measured from m_intX: frame
            // lines run from x = m_intX to x = m_intPrintWidth. PaperSize.Width is in hundredths
            // of an inch, so paper 827 wide gives 787, leaving 20 on the left and 40 on the right.
            m_intPrintWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Width - 40;
            // The left edge. Together with the 40 subtracted above, this gives asymmetric margins
            // of 20 on the left and 40 on the right.
            m_intX = 20;
            // The full paper height in the same hundredths of an inch. m_mthPrintHead turns it
            // into the y of the frame's bottom border.
            m_intPrintHeight =m_objPrintDocument.DefaultPageSettings.PaperSize.Height;



            // intSpace and intRectWidth are fixed design units in the same coordinate space as the
            // paper size. They do not scale with the font, so a larger m_fntContent needs wider
            // intRectWidth values to keep labels clear of their marks.
            intSpace = 10;
            intRectWidth = 15;
        }

        private void m_objPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {

        }

        /// <summary>
        /// Runs once per rendered page. It calls the six section methods in page order, and each
        /// continues from the m_intY that the previous one left.
        /// </summary>
        private void m_objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The Graphics object is valid only during this callback. Storing it in g lets the
            // section methods draw without taking a parameter.
            g = e.Graphics;

            // Must run first. It draws the frame, the patient line, the diagnosis, the procedure
            // and the method, and it sets intWordSpace, which the following five methods use for
            // their line steps and side characters.
            m_mthPrintHead();
            m_mthDrawAnaAdapt();
            // The examination block follows the history block directly. Its start is whatever
            // m_intY the history method left after its closing separator plus intBlockSpace.
            m_mthCheckInBody();
            m_mthOtherCheck();
            // The assessment and plan blocks come last. The plan block also reads the signers and
            // ends with the signature row, so nothing is drawn below it.
            m_mthAnaCheckPlan();
            m_mthAnaPlan();
            // Any later render starts from this value, such as a print started from the preview or
            // a second call to m_mthPrint, so every render starts at the field's initial 10.
            m_intY = 10;
        }
        private void m_objPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {

        }

        /// <summary>
        /// 生成静态内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintContent(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// 页眉
        /// </summary>
        private void m_mthPrintHead()
        {
            // The name comes from the global hjalriria object and is drawn in the content font, not
            // the title font.
            string str医院名称 = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            //1.绘制医院名称
            int intFromX = m_intPrintWidth / 2;

            // Measured in the 18-point font because both the horizontal centring of the title and
            // the vertical advance past it use this size.
            SizeF sizfHeadString = clsPubMethod.m_mthMeasuringSize(g, "麻醉术前访视记录", m_fntHead);
            // This centres the title, not the hjalriria name. intFromX is the left edge that puts
            // the 18-point title in the middle of 0 to m_intPrintWidth. For example, a width of
            // 787 and a title 200 wide give 393 − 100 = 293.
            intFromX = intFromX - Convert.ToInt32((sizfHeadString.Width) / 2);

            // The hjalriria name starts 15 right of the title's left edge and is not measured
            // itself. A long name therefore extends further right than the title instead of
            // staying centred.
            g.DrawString(str医院名称, m_fntContent, bru, intFromX + 15, m_intY);
            // The title's top sits 20 below the hjalriria name, which is drawn at the incoming
            // m_intY of 10.
            int intHeadY = m_intY + 20;
            //2.绘制术前麻醉访视记录头
            g.DrawString("麻醉术前访视记录", m_fntHead, bru, intFromX, intHeadY);


            // Advances past the name row and the title. With a title 24 high, m_intY becomes 10 +
            // 24 + 20 = 54, so the first frame line lies at the title's bottom edge. The name's
            // own height is not added; the 20-unit title offset covers it.
            m_intY = m_intY + Convert.ToInt32(sizfHeadString.Height) + 20;

            // Keeps the y of the first frame line; the vertical borders below start from this same
            // m_intY.
            intLineY = m_intY;

            //绘制左右的线段
            Pen pen1 = new Pen(Brushes.Black);
            // Despite its name, this holds the y of the frame's bottom edge. It mirrors the top
            // offset: paper height 1169 and m_intY 54 give 1169 − 54 − 20 = 1095, so the bottom
            // margin is 74, the distance from the paper top to the first frame line plus 20.
            int intBottomLineWidth = m_intPrintHeight - m_intY - 20;
            // The top border runs from the left edge m_intX to the right edge m_intPrintWidth at
            // the current m_intY, directly under the title.
            g.DrawLine(pen1, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            // The left and right borders drop from the top border to the computed bottom y. Every
            // separator drawn later spans between these two borders.
            g.DrawLine(pen1, new Point(m_intX, m_intY), new Point(m_intX, intBottomLineWidth));
            g.DrawLine(pen1, new Point(m_intPrintWidth, m_intY), new Point(m_intPrintWidth, intBottomLineWidth));

            //绘制底部线段
            g.DrawLine(pen1, new Point(m_intX, intBottomLineWidth), new Point(m_intPrintWidth, intBottomLineWidth));
            //绘制体征标示线段
            g.DrawLine(pen1, new Point(m_intX + 28, m_intY), new Point(m_intX + 28, intBottomLineWidth));

            // The 2-unit block gap keeps the patient line from sitting on the top border.
            m_intY += intBlockSpace;

            // intFromX is reused as the start of the later header rows. It equals
            // intPatientInfo[1] for any width, because both compute m_intPrintWidth × fltLineP.
            intFromX = Convert.ToInt32(m_intPrintWidth * fltLineP);

            //绘制第一行的患者的基本信息
            int[] intPatientInfo = new int[7];
            // Column starts for the patient line are fractions of m_intPrintWidth. With a width of
            // 787 and Convert.ToInt32's round-half-to-even they are 63, 197, 275, 394 (393.5
            // rounds to the even 394), 535 and 614, for name, sex, age, department, bed and
            // inpatient number.
            intPatientInfo[0] = m_intX;
            intPatientInfo[1] = Convert.ToInt32(m_intPrintWidth * fltLineP);
            intPatientInfo[2] = Convert.ToInt32(m_intPrintWidth * 0.25);
            intPatientInfo[3] = Convert.ToInt32(m_intPrintWidth * 0.35);
            intPatientInfo[4] = Convert.ToInt32(m_intPrintWidth * 0.5);
            intPatientInfo[5] = Convert.ToInt32(m_intPrintWidth * 0.68);
            intPatientInfo[6] = Convert.ToInt32(m_intPrintWidth * 0.78);
            //姓名
            clsPubMethod.m_mthDrawString(g, "姓名:", m_objPrintContent.m_strPatientName, m_fntContent, bru,
                intPatientInfo[1], m_intY);
            // Each patient field is passed as a label plus a value at its fixed column. A long
            // value is not measured, so it can reach the next column's label.
            clsPubMethod.m_mthDrawString(g, "性别:", m_objPrintContent.m_strSex, m_fntContent, bru,
                intPatientInfo[2], m_intY);
            clsPubMethod.m_mthDrawString(g, "年龄:", m_objPrintContent.m_strAge, m_fntContent, bru,
                intPatientInfo[3], m_intY);
            clsPubMethod.m_mthDrawString(g, "科别:", m_objPrintContent.m_strDeptName, m_fntContent, bru,
                intPatientInfo[4], m_intY);
            clsPubMethod.m_mthDrawString(g, "床号:", m_objPrintContent.m_strBedNo, m_fntContent, bru,
                intPatientInfo[5], m_intY);
            // m_strInPatientID is read through a clsRecordContentBase cast. m_mthAnaPlan uses the
            // same cast to reach objSignerArr.
            clsPubMethod.m_mthDrawString(g, "住院号:", ((clsRecordContentBase)m_objPrintContent).m_strInPatientID, m_fntContent, bru,
                intPatientInfo[6], m_intY);

            // A second, three-entry array reuses the variable name. Only index 1, which is 0.08 of
            // the width, is read below, so every header row after the patient line starts at the
            // name column.
            intPatientInfo = new int[3];
            intPatientInfo[0] = intFromX;
            intPatientInfo[1] = Convert.ToInt32(m_intPrintWidth * fltLineP);
            intPatientInfo[2] = Convert.ToInt32(m_intPrintWidth * 0.5);

            // The line height for the remaining header rows comes from "姓名" in the 12-point font.
            // This is the same measure that becomes intWordSpace at the end of the method.
            sizfHeadString = clsPubMethod.m_mthMeasuringSize(g, "姓名", m_fntContent);
            // This moves from the patient line to the diagnosis row by one line height, with no
            // extra gap.
            m_intY += Convert.ToInt32(sizfHeadString.Height);
            //术前诊断
            string strPreoperativediagnosis_chr = m_objPrintContent.m_strPreoperativediagnosis_chr.Replace("\n", "；");
            // Newlines in the stored diagnosis are first turned into ；, so it reads as one run.
            // CutStr then inserts its own breaks after the 45th character and after every 44
            // characters that follow. A diagnosis of 44 characters or fewer is drawn unchanged,
            // and a null diagnosis throws at the Replace call.
            string str = CutStr(strPreoperativediagnosis_chr, 44, "\n");
            clsPubMethod.m_mthDrawString(g, "术前诊断：", str, m_fntContent, bru,
                intPatientInfo[1], m_intY);
            // After the diagnosis row, m_intY moves one line height plus intSpace; with a measured
            // line height of 19, it grows by 29.
            m_intY += Convert.ToInt32(sizfHeadString.Height) + intSpace;
            //拟手术
            clsPubMethod.m_mthDrawString(g, "拟行手术：", m_objPrintContent.m_strOperationname_chr, m_fntContent, bru,
                intPatientInfo[1], m_intY);
            // The procedure row gets a plain line step with no intSpace, so it sits closer to the
            // method row than the diagnosis row does to it.
            m_intY += Convert.ToInt32(sizfHeadString.Height);

            //拟行麻醉方式
            clsPubMethod.m_mthDrawString(g, "拟行麻醉方式：", m_objPrintContent.m_strAnamode_chr, m_fntContent, bru,
                intPatientInfo[1], m_intY);

            // The header ends 10 units below a plain line step. The history block's separator is
            // then drawn at this m_intY.
            m_intY += Convert.ToInt32(sizfHeadString.Height) + intSpace;

            // The value is published for every later section. Their side characters and several
            // row gaps use intWordSpace, so this assignment must happen before m_mthDrawAnaAdapt
            // runs.
            intWordSpace = Convert.ToInt32(sizfHeadString.Height);

        }

        /// <summary>
        /// Draws the history block: a first row of six flags from 否认下述病史 to 阻塞性肺病史, a second row of
        /// five flags plus a free-text 其它, then the allergy and anaesthesia-history rows. Every
        /// item follows the same rule. x moves by the width last stored in sizfItemLength, the mark
        /// goes at x, x moves another intRectWidth, and the label is drawn and then measured so the
        /// next item knows how far to move. Both branches of every if move x identically, so the
        /// row layout never depends on which options are selected.
        /// </summary>
        public void m_mthDrawAnaAdapt()
        {

            Pen pen1 = new Pen(Brushes.Black);

            // This separator closes the header block. It is drawn at the m_intY the header left,
            // which already includes the header's final intSpace.
            g.DrawLine(pen1, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            m_intY += intBlockSpace;

            // 简 is the first of the four side characters 简, 要, 病 and 史. It shares this first row's
            // y; the other three are placed from intLeftY further down.
            clsPubMethod.m_mthDrawString(g, "简", "", m_fntContent, bru, m_intX, m_intY);

            // Items start at 0.08 of the width, which is 63 for a width of 787. This is the same
            // column the header rows reach through fltLineP.
            int intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

            // The heading is passed as the label with an empty value, so only its text appears
            // before the first mark.
            clsPubMethod.m_mthDrawString(g, "1.既往史：", "", m_fntContent, bru, intContentX, m_intY);
            // Measured without the trailing ： that was drawn. The first mark therefore starts
            // where the heading text without the colon ends.
            SizeF sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "1.既往史", m_fntContent);

            #region 既往史

            // Only the exact string "1" counts as selected. Null, empty, "0" or any other value
            // falls to the else branch, which draws the same label at the same place with the
            // m_mthDrawNOTick mark.
            if (m_objPrintContent.m_strIllhistoryno_vchr == "1")
            {
                // Example trace: with x = 63 and a heading width of 61, the mark goes at 124 and
                // the label at 139. If the label then measures 112, the next mark lands at 251.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                // The mark's top-left is given by the same x and y as the row text, so marks and
                // labels share a baseline row.
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                // The 15-unit intRectWidth step is the only space between a mark and its label.
                // The label's own measured width provides the gap before the next mark.
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "否认下述病史；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "否认下述病史；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "否认下述病史；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "否认下述病史；", m_fntContent);
            }
            // 高血压 repeats the pattern with its own flag. The step into its mark is the width of
            // "否认下述病史；" measured in either branch above.
            if (m_objPrintContent.m_strHypertension_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "高血压；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "高血压；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "高血压；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "高血压；", m_fntContent);
            }
            // The drawn label has no ；, but the measurement below includes one. The step to the
            // next mark is therefore the text width plus the width of a ；.
            if (m_objPrintContent.m_strHeart_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "冠心病", "", m_fntContent, bru, intContentX, m_intY);
                // The width stored here decides where the 糖尿病 mark goes in both of its branches.
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "冠心病；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "冠心病", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "冠心病；", m_fntContent);
            }
            // 糖尿病 uses the same drawn-versus-measured pairing as 冠心病, so the space after it also
            // equals one ；.
            if (m_objPrintContent.m_strGlycuresis_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "糖尿病", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "糖尿病；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "糖尿病", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "糖尿病；", m_fntContent);
            }

            // The flags in this row are independent fields. Several can be "1" together, including
            // alongside 否认下述病史, and each simply gets its own ticked mark.
            if (m_objPrintContent.m_strAsthma_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "哮喘；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "哮喘；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "哮喘；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "哮喘；", m_fntContent);
            }
            // The width measured here for "阻塞性肺病史；" is carried past the row break and becomes the
            // first step of the second row.
            if (m_objPrintContent.m_strLungerhis_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "阻塞性肺病史；", "", m_fntContent, bru, intContentX, m_intY);
                // This is the last measurement before the row break, so both the row height below
                // and the second row's starting offset come from this label.
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "阻塞性肺病史；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "阻塞性肺病史；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "阻塞性肺病史；", m_fntContent);
            }

            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            // The second row restarts from 0.01 of the width, 8 for a width of 787, and adds the
            // carried width of "阻塞性肺病史；". Its first mark therefore lands at 8 plus that width, for
            // example 8 + 112 = 120.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.01);
            // The y of the second row is stored before the intSpace gap is added, so 要 and the
            // side characters after it are measured from that point.
            intLeftY = m_intY;
            // 要 is drawn at intLeftY, 10 units above the row of items that follows it.
            clsPubMethod.m_mthDrawString(g, "要", "", m_fntContent, bru, m_intX, intLeftY);
            // The 10-unit gap separates the two history rows more widely than a plain line break
            // would.
            m_intY += intSpace;

            //第二行
            if (m_objPrintContent.m_strCerebral_vchr == "1")
            {
                // 脑血管意外 uses the same == "1" rule. Its mark position is the carried row-one width
                // added to the 0.01 start.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "脑血管意外；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "脑血管意外；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "脑血管意外；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "脑血管意外；", m_fntContent);
            }
            // The flags are compared with == "1", so a value such as "1 " with a trailing space or
            // "true" leaves the mark unticked.
            if (m_objPrintContent.m_strNodule_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "结核；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "结核；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "结核；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "结核；", m_fntContent);
            }
            // 癫痫 follows the same pattern. The step into it is the width of "结核；" from either
            // branch above.
            if (m_objPrintContent.m_strEpilepsia_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "癫痫；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "癫痫；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "癫痫；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "癫痫；", m_fntContent);
            }
            // m_strSpine_vchr is also read in m_mthCheckInBody, where Contains checks the digits 1
            // to 5. Here only the exact value "1" ticks this mark, so a value like "12" ticks
            // marks in the spine examination row but leaves this one unticked.
            if (m_objPrintContent.m_strSpine_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "脊柱疾病；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "脊柱疾病；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "脊柱疾病；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "脊柱疾病；", m_fntContent);
            }
            // 消化性溃疡 is the last flag before the free-text item. Its measured width decides where
            // 其它 begins.
            if (m_objPrintContent.m_strGastroenterology_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "消化性溃疡；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "消化性溃疡；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "消化性溃疡；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "消化性溃疡；", m_fntContent);
            }
            // Unlike the flags, 其它 is ticked when its free text is non-empty, and that text is
            // passed as the value in both branches. In the else branch the value passed is null or
            // empty.
            if (!string.IsNullOrEmpty(m_objPrintContent.m_strIllother_vchr))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strIllother_vchr,
                    m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strIllother_vchr,
                    m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }

            #endregion
            // This ends the second history row. 病 and 史 are then placed one and two line steps
            // below 要 on the left.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            // The side characters step by intWordSpace, not by the item rows' heights, so they
            // stay evenly spaced even though the rows here are separated unevenly.
            intLeftY += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "病", "", m_fntContent, bru, m_intX, intLeftY);
            intLeftY += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "史", "", m_fntContent, bru, m_intX, intLeftY);

            #region 过敏史
            // The allergy row resets x to the 0.08 column, and m_intY gets an intSpace gap above
            // it.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            m_intY += intSpace;
            clsPubMethod.m_mthDrawString(g, "2.过敏史：", "", m_fntContent, bru, intContentX, m_intY);
            // Measured without the ：, as with 1.既往史, so the 否认 mark starts right at the end of the
            // colon-less text.
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "2.过敏史", m_fntContent);
            // 否认 is ticked on "1", like the history flags, and any other value draws the same
            // label with the m_mthDrawNOTick mark.
            if (m_objPrintContent.m_strAllergyno_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "否认；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "否认；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "否认；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "否认；", m_fntContent);
            }
            // The allergy text is both the tick condition and the value drawn. When it is empty no
            // mark is drawn at all, but x still advances by the same amounts, so nothing else on
            // the row shifts.
            if (!string.IsNullOrEmpty(m_objPrintContent.m_strAllergy_chr))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "", m_objPrintContent.m_strAllergy_chr, m_fntContent, bru, intContentX, m_intY);

                // An empty string is measured so both branches leave sizfItemLength in the same
                // state. The row step below uses its height.
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "", m_fntContent);
            }
            else
            {
                // The empty branch skips the mark call but keeps both x steps, so x ends where it
                // would have with text present.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "", m_fntContent);
            }

            #endregion

            #region 麻醉史
            // The anaesthesia-history row returns to the 0.08 column.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            // The step uses the height measured for the empty string plus intWordSpace. The gap
            // below the allergy row is therefore the same whether or not allergy text exists.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height)
                + intWordSpace;
            clsPubMethod.m_mthDrawString(g, "3.麻醉史：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "3.麻醉史", m_fntContent);

            // This row mirrors the allergy row: "1" ticks 否认, and a non-empty m_strAnahistory_chr
            // both ticks the second mark and supplies its text.
            if (m_objPrintContent.m_strAnahistoryno_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "否认；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "否认；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "否认；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "否认；", m_fntContent);
            }
            // When the history text is empty, the else branch draws no mark but keeps x moving, so
            // the two branches end at the same x.
            if (!string.IsNullOrEmpty(m_objPrintContent.m_strAnahistory_chr))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;

                clsPubMethod.m_mthDrawString(g, "", m_objPrintContent.m_strAnahistory_chr, m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "", m_fntContent);
            }
            // Only intWordSpace is added here, so the separator sits one line below the top of the
            // anaesthesia-history row.
            m_intY += intWordSpace;
            // This closes the history block. m_mthCheckInBody begins intBlockSpace below this
            // line.
            g.DrawLine(pen1, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));

            #endregion

        }

        #region 第二大块
        /// <summary>
        /// Draws the physical-examination block: vital signs; consciousness and general condition
        /// sharing one line; lung and heart rows; an airway item spanning three lines; and a spine
        /// item spanning two. The side characters 体, 格, 检 and 查 are each set intWordSpace below the
        /// row that is about to be drawn, so the vertical label runs one row lower than the items
        /// it sits beside.
        /// </summary>
        public void m_mthCheckInBody()
        {

            Pen pen1 = new Pen(Brushes.Black);

            // Only the block gap is added here, because the separator above this block was drawn
            // by m_mthDrawAnaAdapt.
            m_intY += intBlockSpace;

            //1.绘制生命体征
            int intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

            // The vital-signs heading starts at the 0.08 column, like every other item heading in
            // this block.
            clsPubMethod.m_mthDrawString(g, "1.生命体征：", "", m_fntContent, bru, intContentX, m_intY);
            // This measurement includes the ：, unlike the history headings, so the first vital
            // label starts right after the drawn colon.
            SizeF sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "1.生命体征：", m_fntContent);
            // T starts right after the heading: with a heading width of 105, x = 63 + 105 = 168.
            intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
            
            //T
            clsPubMethod.m_mthDrawString(g, "T：", m_objPrintContent.m_strLifeT_vchr, m_fntContent, bru,
                intContentX, m_intY);
            // Each vital value gets a fixed field of 4 × 15 = 60 units rather than a measured one,
            // so the unit text lands at the same x whatever T value is stored. In the trace above,
            // ℃； goes at 228.
            intContentX += intRectWidth * 4;
            clsPubMethod.m_mthDrawString(g, "", "℃；", m_fntContent, bru,
                intContentX, m_intY);
            // Only the unit is measured. The chain for each vital sign is therefore: field start,
            // plus 60 to the unit, plus the unit's width to the next field.
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "℃；", m_fntContent);
            // This unit width is the whole gap between the end of ℃； and the P label, so P starts
            // flush after it.
            intContentX= intContentX + Convert.ToInt32(sizfItemLength.Width);
            //P
            clsPubMethod.m_mthDrawString(g, "P：", m_objPrintContent.m_strLifeP_vchr, m_fntContent, bru,
                intContentX, m_intY);
            intContentX += intRectWidth * 4;
            clsPubMethod.m_mthDrawString(g, "", "次/分；", m_fntContent, bru,
                intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "次/分；", m_fntContent);
            intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
            //R
            clsPubMethod.m_mthDrawString(g, "R", m_objPrintContent.m_strLifeR_vchr, m_fntContent, bru,
                intContentX, m_intY);
            intContentX += intRectWidth * 4;
            clsPubMethod.m_mthDrawString(g, "", "次/分；", m_fntContent, bru,
                intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "次/分；", m_fntContent);
            intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
            //BP
            clsPubMethod.m_mthDrawString(g, "BP", m_objPrintContent.m_strLifeBP_vchr, m_fntContent, bru,
                intContentX, m_intY);
            // BP's field is 6 × 15 = 90 units, half as wide again as the 60 given to T, P and R.
            intContentX += intRectWidth * 6;
            clsPubMethod.m_mthDrawString(g, "", "mmHg；", m_fntContent, bru,
                intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "mmHg；", m_fntContent);
            // Only 0.8 of the mmHg； width is added, so 体重 starts closer to its unit than the other
            // fields do to theirs. With a unit width of 50, the step is 40.
            intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width*0.8);
            //体重
            clsPubMethod.m_mthDrawString(g, "体重:", m_objPrintContent.m_strLifeW_vchr, m_fntContent, bru,
                intContentX, m_intY);
     
            // The weight value gets 5 × 15 = 75 units before kg；.
            intContentX += intRectWidth*5;
            clsPubMethod.m_mthDrawString(g, "", "kg；", m_fntContent, bru,
                intContentX, m_intY);
            // The measured height of "kg" sets the row step. All the vital signs share one line,
            // so any label's height would serve.
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "kg", m_fntContent);
            // The vitals row ends here. m_intY now points at the consciousness row.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            // 体 sits intWordSpace below the consciousness row's top, which is level with the lung
            // row drawn further down.
            intLeftY = m_intY + intWordSpace;
            clsPubMethod.m_mthDrawString(g, "体", "", m_fntContent, bru, m_intX, intLeftY);

            //2.神志
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            // Consciousness starts a new row at the 0.08 column. Its four options are separate
            // fields, so more than one mark can be ticked.
            clsPubMethod.m_mthDrawString(g, "2.神志：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "2.神志：", m_fntContent);

            //清醒
            if (m_objPrintContent.m_strMindsober_vchr == "1")
            {
                // The rule is the same as in the history rows: only "1" ticks. The step uses the
                // width of "2.神志：" including its colon.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);

                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "清醒；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "清醒；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "清醒；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "清醒；", m_fntContent);
            }
            //嗜睡
            if (m_objPrintContent.m_strMindsleep_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "嗜睡；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "嗜睡；", m_fntContent);

            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "嗜睡；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "嗜睡；", m_fntContent);
            }

            //昏睡
            if (m_objPrintContent.m_strMindsleeping_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;

                //绘制文字
                clsPubMethod.m_mthDrawString(g, "昏睡；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "昏睡；", m_fntContent);

            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "昏睡；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "昏睡；", m_fntContent);
            }

            //昏迷
            if (m_objPrintContent.m_strMindsleeped_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "昏迷；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "昏迷；", m_fntContent);

            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "昏迷；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "昏迷；", m_fntContent);
            }


           

            #region 3.一般情况
            // General condition continues on the same line. x moves past 昏迷； plus 15 more, so this
            // heading's position depends on every width before it in the row.
            intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
            intContentX += intRectWidth;
            clsPubMethod.m_mthDrawString(g, "3.一般情况:", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "3.一般情况:", m_fntContent);
            // The first general-condition mark is placed directly after the heading's measured
            // width, with no extra gap.
            intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
            //绘制对应的情况
            switch (m_objPrintContent.m_strIngeneral_chr)
            {
                // All three marks are drawn in every case. "1", "2" and "3" tick 优, 良 and 差
                // respectively, and any other value, including null, ticks none; a null string is
                // a valid switch value and falls to default.
                case "1":
                    clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intContentX, m_intY);
                    sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                    // sizfItemLength is measured only for 优, and that single width is reused as
                    // the step after both 优 and 良. The three options are therefore evenly spaced
                    // by one 优 width plus 15.
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "良", "", m_fntContent, bru, intContentX, m_intY);
                    // This step reuses the 优 width rather than measuring 良, which keeps 差 at the
                    // same offset in all four cases.
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intContentX, m_intY);
                    break;
                // The geometry is identical to case "1"; only the ticked mark moves to 良.
                case "2":
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intContentX, m_intY);
                    sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "良", "", m_fntContent, bru, intContentX, m_intY);
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intContentX, m_intY);
                    break;
                // Again the same geometry; here 差 is the ticked one.
                case "3":
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intContentX, m_intY);
                    sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "良", "", m_fntContent, bru, intContentX, m_intY);
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intContentX, m_intY);
                    break;
                // With no recognised value, all three marks use m_mthDrawNOTick. The row still
                // occupies exactly the same positions.
                default:
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "优", "", m_fntContent, bru, intContentX, m_intY);
                    sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "优", m_fntContent);
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "良", "", m_fntContent, bru, intContentX, m_intY);
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "差", "", m_fntContent, bru, intContentX, m_intY);
                    break;
            }
            // The row step uses the height of 优, which every case stores last in sizfItemLength.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            #endregion

            // 格 is placed intWordSpace below the lung row's top.
            intLeftY = m_intY + intWordSpace;
            clsPubMethod.m_mthDrawString(g, "格", "", m_fntContent, bru, m_intX, intLeftY);

            #region 肺部查
            // The lung row restarts at the 0.08 column. The lung, heart and airway items all open
            // with a no-findings mark followed by specific findings.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

            clsPubMethod.m_mthDrawString(g, "4.肺部检查：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "4.肺部检查：", m_fntContent);

            // "1" ticks 未发现下述体征；. The findings that follow are independent fields, so the form can
            // show the no-findings mark and a finding ticked together.
            if (m_objPrintContent.m_strLungno_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未发现下述体征；", "", m_fntContent, bru, intContentX, m_intY);

                // The measured string ends in two ； while only one is drawn. The next step takes
                // 0.8 of this longer width.
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未发现下述体征；；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未发现下述体征；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未发现下述体征；；", m_fntContent);
            }
            // Here and for the next two lung findings, the step is 0.8 × the previous width. With
            // a measured width of 130, the next mark lands 104 further right.
            if (m_objPrintContent.m_strLungdifficult_vchr == "1")
            {
                // Convert.ToInt32 rounds the scaled width half to even, so a product of 104.5
                // becomes 104.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "呼吸困难；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "呼吸困难；；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "呼吸困难；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "呼吸困难；；", m_fntContent);
            }
            if (m_objPrintContent.m_strLungahi_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "呼吸异常；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "呼吸异常；；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "呼吸异常；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "呼吸异常；；", m_fntContent);
            }
            if (m_objPrintContent.m_strLungly_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "干湿罗音；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "干湿罗音；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "干湿罗音；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "干湿罗音；", m_fntContent);
            }
            // Lung 其它 goes back to the full-width step. Like the history 其它, it is ticked on
            // non-empty text, which is passed as the value in both branches.
            if (!string.IsNullOrEmpty(m_objPrintContent.m_strLungother_vchr))
            {
                // The full step here uses the width of "干湿罗音；", so 其它 sits one whole label width
                // after the last finding.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strLungother_vchr,
                    m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strLungother_vchr,
                    m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            // The row step uses the height of "其它：", which both branches measure last.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            #endregion

            // 检 sits intWordSpace below the heart row's top.
            intLeftY = m_intY + intWordSpace;
            clsPubMethod.m_mthDrawString(g, "检", "", m_fntContent, bru, m_intX, intLeftY);

            #region 心脏查
            // The heart row has the same opening mark as the lung row. Only the step into 心界大 uses
            // 0.8; 心律不齐 and 心脏杂音 use full widths.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

            clsPubMethod.m_mthDrawString(g, "5.心脏检查：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "5.心脏检查：", m_fntContent);

            // "1" ticks the no-findings mark, with the same double-； measurement as in the lung
            // row, so 心界大 starts at the same relative offset.
            if (m_objPrintContent.m_strHeartno_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未发现下述体征；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未发现下述体征；；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未发现下述体征；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未发现下述体征；；", m_fntContent);
            }
            // 0.8 of the double-； width is the only shortened step in this row.
            if (m_objPrintContent.m_strHeartwidebig_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "心界大；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "心界大；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "心界大；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "心界大；", m_fntContent);
            }
            // This is a full-width step from "心界大；", measured in either branch above.
            if (m_objPrintContent.m_strHeartdiffrent_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "心律不齐；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "心律不齐；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "心律不齐；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "心律不齐；", m_fntContent);
            }
            if (m_objPrintContent.m_strHeartzy_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "心脏杂音；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "心脏杂音；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "心脏杂音；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "心脏杂音；", m_fntContent);
            }
            // Heart 其它 is ticked on non-empty text, and that text is also the value drawn in both
            // branches.
            if (!string.IsNullOrEmpty(m_objPrintContent.m_strHeartother_vchr))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strHeartother_vchr,
                    m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strHeartother_vchr,
                    m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }

            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            #endregion

            // 查 completes the four-character label 体格检查 and sits intWordSpace below the airway
            // item's first line.
            intLeftY = m_intY + intWordSpace;
            clsPubMethod.m_mthDrawString(g, "查", "", m_fntContent, bru, m_intX, intLeftY);

            #region 气道查
            // The airway examination spans three lines: the no-findings mark with two findings,
            // then five more findings on an indented line, then the Mallampati grade on a third.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

            clsPubMethod.m_mthDrawString(g, "6.气道检查：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "6.气道检查：", m_fntContent);

            if (m_objPrintContent.m_strAirwayno_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未发现下述体征；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未发现下述体征；；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未发现下述体征；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未发现下述体征；；", m_fntContent);
            }
            // Fields and labels are paired as written: m_strAirwaywidesmall_chr drives 牙齿松动缺失； and
            // m_strAirwaytoothno_chr drives 张口度小；. A change to either label or field has to keep
            // this pairing.
            if (m_objPrintContent.m_strAirwaywidesmall_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "牙齿松动缺失；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "牙齿松动缺失；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.8);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "牙齿松动缺失；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "牙齿松动缺失；", m_fntContent);
            }
            // This is a full-width step from "牙齿松动缺失；". Only the step out of the no-findings label
            // is shortened to 0.8.
            if (m_objPrintContent.m_strAirwaytoothno_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "张口度小；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "张口度小；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "张口度小；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "张口度小；", m_fntContent);
            }
            // The last item on the first airway line. Its measured width is carried into the start
            // of the second line.
            if (m_objPrintContent.m_strAirwayyjlong_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "颜甲间距短或长；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "颜甲间距短或长；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "颜甲间距短或长；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "颜甲间距短或长；", m_fntContent);
            }

            // Line break inside the airway item. The height used is that of "颜甲间距短或长；".
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            // The second airway line starts at 0.13 of the width plus 0.24 of the carried
            // "颜甲间距短或长；" width. With a width of 787 and a carried width of 140, that is 102 + 34 =
            // 136.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.13);
            // The five indented findings each tick only on "1", like the earlier airway flags.
            if (m_objPrintContent.m_strAirwayadams_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.24);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "喉结过高；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "喉结过高；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.24);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "喉结过高；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "喉结过高；", m_fntContent);
            }
            if (m_objPrintContent.m_strAirwayneck_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "颈部后仰受限；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "颈部后仰受限；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "颈部后仰受限；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "颈部后仰受限；", m_fntContent);
            }
            if (m_objPrintContent.m_strAirwayneckshort_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "颈粗短；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "颈粗短；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "颈粗短；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "颈粗短；", m_fntContent);
            }
            if (m_objPrintContent.m_strAirwayexcursion_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "气管偏移；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "气管偏移；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "气管偏移；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "气管偏移；", m_fntContent);
            }
            if (m_objPrintContent.m_strAirwaysmalljaw_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "小下颌；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "小下颌；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "小下颌；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "小下颌；", m_fntContent);
            }

            // Second line break inside the airway item, using the height of "小下颌；".
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            // The third airway line starts at 0.10 of the width plus 0.75 of the carried "小下颌；"
            // width. With a width of 787 and a carried width of 60, that is 79 + 45 = 124.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.10);
            // The grade mark is ticked when m_strMallampati_chr is non-empty. The grade text is
            // passed as the value with the label in both branches.
            if (!string.IsNullOrEmpty(m_objPrintContent.m_strMallampati_chr))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.75);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "Mallampati分级",
                    m_objPrintContent.m_strMallampati_chr,
                    m_fntContent, bru, intContentX, m_intY);
                // 级 goes at a fixed 10 × 15 = 150 units from the label start rather than after a
                // measured width, so it stays put whatever grade text is stored.
                intContentX += intRectWidth * 10;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "", "级", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "级", m_fntContent);

            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 0.75);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "Mallampati分级",
                    m_objPrintContent.m_strMallampati_chr,
                    m_fntContent, bru, intContentX, m_intY);
                intContentX += intRectWidth * 10;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "", "级", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "级", m_fntContent);
            }
            // The step uses the height of 级, which both branches measure last.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            #endregion

            #region 脊柱检查
            // The spine examination restarts at the 0.08 column. Its heading measurement includes
            // the ：.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

            clsPubMethod.m_mthDrawString(g, "7.脊柱检查：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "7.脊柱检查：", m_fntContent);

            // One multi-valued field drives this row: each digit from 1 to 5 that occurs anywhere
            // in m_strSpine_vchr ticks its mark, so "135" ticks the first, third and fifth. A null
            // value ticks none, and the null check comes first so Contains is never called on
            // null.
            if (m_objPrintContent.m_strSpine_vchr != null && m_objPrintContent.m_strSpine_vchr.Contains("1"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未发现下述体征；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未发现下述体征；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未发现下述体征；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未发现下述体征；", m_fntContent);
            }
            // Contains finds the digit anywhere in the field, so "2" and "12" both tick 椎间隙不清.
            if (m_objPrintContent.m_strSpine_vchr != null && m_objPrintContent.m_strSpine_vchr.Contains("2"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "椎间隙不清；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "椎间隙不清；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "椎间隙不清；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "椎间隙不清；", m_fntContent);
            }
            if (m_objPrintContent.m_strSpine_vchr != null && m_objPrintContent.m_strSpine_vchr.Contains("3"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "叩压痛；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "叩压痛；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "叩压痛；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "叩压痛；", m_fntContent);
            }
            if (m_objPrintContent.m_strSpine_vchr != null && m_objPrintContent.m_strSpine_vchr.Contains("4"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "感染；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "感染；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "感染；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "感染；", m_fntContent);
            }
            // The fifth digit is the last on this line. Its label width is carried into the 其它
            // line below.
            if (m_objPrintContent.m_strSpine_vchr != null&&m_objPrintContent.m_strSpine_vchr.Contains("5"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "畸形；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "畸形；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "畸形；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "畸形；", m_fntContent);
            }

            // The spine 其它 line restarts at 0.08 of the width plus 15, then adds the carried width
            // of 畸形；. With a width of 787 and 45 for 畸形；, the mark lands at 63 + 15 + 45 = 123.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            intContentX += intRectWidth;
            // intWordSpace rather than a measured height is used for this line break. The spine
            // rows therefore have no height measured between them.
            m_intY += intWordSpace;
            // 其它 is ticked when its text is non-empty, and that text is passed as the value in
            // both branches.
            if (!string.IsNullOrEmpty(m_objPrintContent.m_strSpineOther_vchr))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strSpineOther_vchr,
                    m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strSpineOther_vchr,
                    m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            #endregion

            // One more line step, then the block's closing separator. m_mthOtherCheck starts below
            // it.
            m_intY += intWordSpace;
           
            // The separator spans the frame from m_intX to the right edge at the updated m_intY.
            g.DrawLine(pen1, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
        }

        /// <summary>
        /// 其他检查
        /// </summary>
        public void m_mthOtherCheck()
        {
            // There are two layouts for 辅助检查. The lab-value grid is used only when the hjalriria
            // setting is enmHjalriria.XXRMYY and the PADDL derive-version check returns false.
            // Every other setup gets the tick-box summary in the else branch. The two branches
            // advance m_intY by different amounts, so everything below shifts with the branch
            // taken.
            if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.XXRMYY)
                && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.PADDL))
            {
                // Lab-grid branch. m_intY gains only the block gap, because the separator above
                // was drawn by m_mthCheckInBody.
                Pen pen1 = new Pen(Brushes.Black);
                m_intY += intBlockSpace;
                int intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);


                #region 辅助检查一
                clsPubMethod.m_mthDrawString(g, "BRT：", "", m_fntContent, bru, intContentX, m_intY);
                // This width of "BRT：" is never remeasured in this branch. Every horizontal step
                // below is this width plus 10, 20 or 24, so the columns form a near-fixed grid
                // that does not depend on the value texts.
                SizeF sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "BRT：", m_fntContent);
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "BG：", m_objPrintContent.m_strbg_vchr, m_fntContent, bru, intContentX, m_intY);

                // Example: with a "BRT：" width of 50, the BG value starts at 113, 型， at 173 and
                // WBC at 233.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "型，", "", m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "WBC：", m_objPrintContent.m_strwbc_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                // The unit is drawn in three parts: 10 in the 12-point font, the exponent in the
                // 8-point m_fntSmallContent 17 units right and 4 units up, then /L， at +20. This
                // forms a raised-exponent unit without any superscript support in the font.
                clsPubMethod.m_mthDrawString(g, "10", "", m_fntContent, bru, intContentX, m_intY);
                //提示符
                clsPubMethod.m_mthDrawString(g, "9", "", m_fntSmallContent, bru, intContentX + 17, m_intY - 4);
                // The /L， part begins at +20, 3 units after the exponent's x. A wider exponent
                // such as "12" therefore reaches into it.
                clsPubMethod.m_mthDrawString(g, "/L，", "", m_fntContent, bru, intContentX + 20, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "RBC", m_objPrintContent.m_strrbc_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                // The RBC unit repeats the 10 / exponent / /L， layout from the WBC unit, with the
                // exponent string changed.
                clsPubMethod.m_mthDrawString(g, "10", "", m_fntContent, bru, intContentX, m_intY);
                //提示符
                clsPubMethod.m_mthDrawString(g, "12", "", m_fntSmallContent, bru, intContentX + 17, m_intY - 4);
                clsPubMethod.m_mthDrawString(g, "/L，", "", m_fntContent, bru, intContentX + 20, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "Hb：", "", m_fntContent, bru, intContentX, m_intY);
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "g/l，", "", m_fntContent, bru, intContentX, m_intY);

                // Here the side characters of 辅助检查 start on this first lab row. The tick-mark
                // branch starts them one row lower.
                intLeftY = m_intY;
                //辅
                clsPubMethod.m_mthDrawString(g, "辅", "", m_fntContent, bru, m_intX, intLeftY);
                //助
                intLeftY += intWordSpace;
                clsPubMethod.m_mthDrawString(g, "助", "", m_fntContent, bru, m_intX, intLeftY);
                //检
                intLeftY += intWordSpace;
                clsPubMethod.m_mthDrawString(g, "检", "", m_fntContent, bru, m_intX, intLeftY);
                //查
                intLeftY += intWordSpace;
                clsPubMethod.m_mthDrawString(g, "查", "", m_fntContent, bru, m_intX, intLeftY);
                // Each lab row steps by the height of "BRT：", the only measurement taken in this
                // branch.
                m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
                #endregion
                #region 辅助检查二
                // The second lab row starts at the 0.08 column plus one "BRT：" width plus 10,
                // indenting it past the first row's heading.
                intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
                // The indent uses the same grid unit as the column steps, so the Hct value lines
                // up with the first row's BG column.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "Hct：", m_objPrintContent.m_strhct_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "%，", "", m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "Plt：", m_objPrintContent.m_strplt_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "10", "", m_fntContent, bru, intContentX, m_intY);
                //提示符
                clsPubMethod.m_mthDrawString(g, "9", "", m_fntSmallContent, bru, intContentX + 17, m_intY - 4);
                clsPubMethod.m_mthDrawString(g, "/L，", "", m_fntContent, bru, intContentX + 20, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "凝血常规：", "", m_fntContent, bru, intContentX, m_intY);

                // After 凝血常规： the step is +24 instead of +20, 4 units more than the other
                // label-to-value steps.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 24);
                clsPubMethod.m_mthDrawString(g, "PT：", m_objPrintContent.m_strpt_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "S，", "", m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "APTT:", m_objPrintContent.m_straptt_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "S，", "", m_fntContent, bru, intContentX, m_intY);
                // A fixed row step with the "BRT：" height, as for the other lab rows.
                m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

                // The 生化 row starts at the column itself, with no indent, because 生化： is its own
                // heading.
                intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
                clsPubMethod.m_mthDrawString(g, "生化：", "", m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "ALT：", m_objPrintContent.m_stralt_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "U/L，", "", m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "AST：", m_objPrintContent.m_strast_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "U/L，", "", m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "GGT：", m_objPrintContent.m_strggt_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "U/L，", "", m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "A/G：", m_objPrintContent.m_strag_vchr, m_fntContent, bru, intContentX, m_intY);

                // The renal values continue on a further indented row, indented the same way as
                // the Hct row.
                m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
                intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "BUN：", m_objPrintContent.m_strbun_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "mmol/L，", "", m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 10);
                clsPubMethod.m_mthDrawString(g, "Gul：", m_objPrintContent.m_strgul_vchr, m_fntContent, bru, intContentX, m_intY);

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width + 20);
                clsPubMethod.m_mthDrawString(g, "mmol/L，", "", m_fntContent, bru, intContentX, m_intY);
                #endregion
                #region 辅助检查三
                // Final lab-grid row: free-text 其它 at the 0.08 column, then a line step.
                m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
                intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

                // m_strcheckother_vchr is passed as the value with no length handling, so a long
                // note runs to the right on this single line.
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strcheckother_vchr, m_fntContent, bru, intContentX, m_intY);
                m_intY += intWordSpace;
                // This separator closes the lab-grid variant. Both branches end the block with a
                // separator intWordSpace below their last row.
                g.DrawLine(pen1, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
                #endregion
            }
            else
            {
                // Tick-mark branch. Blood cells, coagulation, liver and kidney function, chest
                // film and ECG each read a code: "1" ticks 基本正常 (正常 for ECG), "2" ticks 其它 with
                // its text, and any other value draws both marks unticked. With "1" or "2" only
                // the chosen option is drawn, so the row is shorter than in the default case.
                Pen pen1 = new Pen(Brushes.Black);
                m_intY += intBlockSpace;
                int intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);


                #region 辅助检查1.血细胞分析
                // The heading is measured with its colon, so the first mark starts right after the
                // drawn text.
                clsPubMethod.m_mthDrawString(g, "1.血细胞分析：", "", m_fntContent, bru, intContentX, m_intY);
                SizeF sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "1.血细胞分析：", m_fntContent);

                // A null code takes the default case and draws both options unticked.
                switch (m_objPrintContent.m_strBloodNomal_VCHR)
                {
                    // Only 基本正常； is drawn, so the blood-type item below is positioned from this
                    // label's width.
                    case "1":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "基本正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "基本正常；", m_fntContent);
                        break;
                    // Only 其它： is drawn, with m_strBloodOther_VCHR as its value. The text is not
                    // measured, so long text can run into 2.血型.
                    case "2":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strBloodOther_VCHR, m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                    // Both options are drawn with m_mthDrawNOTick, and 其它： gets an empty value.
                    default:
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "基本正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "基本正常；", m_fntContent);

                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                }

                // Blood type starts four times the last measured width past x. That width is
                // "基本正常；" in case "1" and "其它：" in the other cases, so this item's position
                // depends on which case ran.
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width * 4);
                clsPubMethod.m_mthDrawString(g, "2.血型：", m_objPrintContent.m_strBloodTYPE_VCHR, m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "2.血型：", m_fntContent);


                // Rh is placed a fixed 8 × 15 = 120 units past the start of 2.血型.
                intContentX = intContentX + intRectWidth * 8;
                clsPubMethod.m_mthDrawString(g, "Rh：", m_objPrintContent.m_strBloodRH_VCHR, m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "Rh", m_fntContent);

                // The row step uses the height of "Rh". The blood-cell and blood-type items share
                // this one line.
                m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
                // The side characters start on the coagulation row, after the blood-type row, one
                // row lower than in the lab-grid branch.
                intLeftY = m_intY;
                //辅
                clsPubMethod.m_mthDrawString(g, "辅", "", m_fntContent, bru, m_intX, intLeftY);
                //助
                intLeftY += intWordSpace;
                clsPubMethod.m_mthDrawString(g, "助", "", m_fntContent, bru, m_intX, intLeftY);
                //检
                intLeftY += intWordSpace;
                clsPubMethod.m_mthDrawString(g, "检", "", m_fntContent, bru, m_intX, intLeftY);
                //查
                intLeftY += intWordSpace;
                clsPubMethod.m_mthDrawString(g, "查", "", m_fntContent, bru, m_intX, intLeftY);
                // The coagulation row returns to the 0.08 column at the y the side label 辅 shares.
                intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
                clsPubMethod.m_mthDrawString(g, "3.凝血系列：", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "3.凝血系列：", m_fntContent);



                // The same three-way rule as the blood-cell switch, reading m_strNBloodNomal_VCHR
                // and m_strNBloodOther_VCHR.
                switch (m_objPrintContent.m_strNBloodNomal_VCHR)
                {
                    case "1":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "基本正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "基本正常；", m_fntContent);
                        break;
                    case "2":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strNBloodOther_VCHR, m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                    default:
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "基本正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "基本正常；", m_fntContent);

                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                }


                // The row step uses whichever label the switch measured last, which is one line
                // for single-line text.
                m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
                intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

                clsPubMethod.m_mthDrawString(g, "4.肝肾功能：", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "4.肝肾功能：", m_fntContent);

                // Liver and kidney function uses the same switch shape, with m_strGSOther_VCHR
                // supplying the 其它 text.
                switch (m_objPrintContent.m_strGSNomal_VCHR)
                {
                    case "1":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "基本正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "基本正常；", m_fntContent);
                        break;
                    case "2":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strGSOther_VCHR, m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                    default:
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "基本正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "基本正常；", m_fntContent);

                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                }


                m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
                intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

                clsPubMethod.m_mthDrawString(g, "5.胸片：", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "5.胸片：", m_fntContent);

                // The chest-film row repeats the pattern with m_strXPNomal_VCHR and
                // m_strXPOther_VCHR.
                switch (m_objPrintContent.m_strXPNomal_VCHR)
                {
                    case "1":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "基本正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "基本正常；", m_fntContent);
                        break;
                    case "2":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strXPOther_VCHR, m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                    default:
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "基本正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "基本正常；", m_fntContent);

                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                }



                m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
                intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

                clsPubMethod.m_mthDrawString(g, "6.ECG：", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "6.ECG：", m_fntContent);

                // The ECG row uses 正常； in place of 基本正常； but the same "1", "2" and default logic.
                switch (m_objPrintContent.m_strECGNomal_VCHR)
                {
                    case "1":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "正常；", m_fntContent);
                        break;
                    case "2":
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strECGOther_VCHR, m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                    default:
                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "正常；", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "正常；", m_fntContent);

                        intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                        clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                        intContentX += intRectWidth;
                        //绘制文字
                        clsPubMethod.m_mthDrawString(g, "其它：", "", m_fntContent, bru, intContentX, m_intY);
                        sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
                        break;
                }

                // Only intWordSpace separates the ECG row from the block's closing line.
                m_intY += intWordSpace;

                // The closing separator. m_mthAnaCheckPlan continues intBlockSpace below it.
                g.DrawLine(pen1, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
                #endregion
            }
        }
        #endregion

        #region 第3
        /// <summary>
        /// Draws the assessment block: the ASA grade with the 饱胃 and 困难气道 flags on one row, then
        /// five risk levels over two rows, with 评 and 估 in the left column.
        /// </summary>
        public void m_mthAnaCheckPlan()
        {

            Pen pen1 = new Pen(Brushes.Black);
            // Only the block gap is added; the separator above belongs to m_mthOtherCheck.
            m_intY += intBlockSpace;

            // 评 is set intWordSpace below this block's first row, not level with it, matching the
            // offset used in the examination block.
            intLeftY = m_intY + intWordSpace;
            clsPubMethod.m_mthDrawString(g, "评", "", m_fntContent, bru, m_intX, intLeftY);

            #region 评估
            int intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);


            clsPubMethod.m_mthDrawString(g, "1.ASA：", "", m_fntContent, bru, intContentX, m_intY);

            // Measured without the ：. If no ASA grade is stored, this width is what positions 饱胃
            // further along the row.
            SizeF sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "1.ASA", m_fntContent);


            // An empty grade draws nothing after 1.ASA：. A non-empty grade is drawn at the heading
            // width plus 15, and its own measured width replaces sizfItemLength.
            if (!string.IsNullOrEmpty(m_objPrintContent.m_strAsalevel_chr))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, m_objPrintContent.m_strAsalevel_chr, "", m_fntContent, bru, intContentX, m_intY);
                // From here on, the grade's width is what moves 饱胃, so a longer grade string
                // pushes the two flags to the right.
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, m_objPrintContent.m_strAsalevel_chr, m_fntContent);

            }

            // 饱胃 starts from 0.40 of the width plus the carried width. With a width of 787 that is
            // 315 plus the grade's width, or 315 plus the width of "1.ASA" when no grade is set.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.40);
            if (m_objPrintContent.m_strBandiet_chr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "饱胃；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "饱胃；", m_fntContent);
            }
            else
            {

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "饱胃；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "饱胃；", m_fntContent);
            }
            // 困难气道 is an independent flag, ticked on "1" regardless of 饱胃.
            if (m_objPrintContent.m_strAirwaydifficult_vchr == "1")
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "困难气道；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "困难气道；", m_fntContent);

            }
            else
            {

                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "困难气道；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "困难气道；", m_fntContent);

            }
            // The row step uses the height of "困难气道；", which both branches measure.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            #endregion
            // 估 is placed intWordSpace below the risk row's top.
            intLeftY = m_intY + intWordSpace;
            clsPubMethod.m_mthDrawString(g, "估", "", m_fntContent, bru, m_intX, intLeftY);
            #region 手术麻醉风险
            // The risk item starts a fresh row at the 0.08 column. Its heading is measured with
            // the ：.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            //"2.手术麻醉风险:"
            clsPubMethod.m_mthDrawString(g, "2.手术麻醉风险：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "2.手术麻醉风险：", m_fntContent);
            // The five risk levels are separate fields each checked for "1". The form can
            // therefore show more than one level ticked, or none.
            if (m_objPrintContent.m_strRisksmall_chr == "1")//一般情况风险较小
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "一般情况风险较小；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "一般情况风险较小；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "一般情况风险较小；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "一般情况风险较小；", m_fntContent);
            }
            if (m_objPrintContent.m_strRiskmid_chr == "1")//有一定风险
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "有一定风险；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "有一定风险；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "有一定风险；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "有一定风险；", m_fntContent);
            }
            if (m_objPrintContent.m_strRiskbig_chr == "1")//风险较大
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "风险较大；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "风险较大；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "风险较大；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "风险较大；", m_fntContent);
            }
            if (m_objPrintContent.m_strRiskverybig_vchr == "1")//风险很大
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "风险很大；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "风险很大；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "风险很大；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "风险很大；", m_fntContent);
            }
            // 异常危险 wraps to its own line at 0.10 of the width plus the carried width of 风险很大；, for
            // example 79 + 80 = 159.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.10);
            // The wrap uses intWordSpace, not a measured height, like the spine 其它 line.
            m_intY = m_intY + intWordSpace;
            if (m_objPrintContent.m_strRiskmax_vchr == "1")//异常危险
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "异常危险；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "异常危险；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "异常危险；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "异常危险；", m_fntContent);
            }
            #endregion
            // One line step below the wrapped risk line before the separator.
            m_intY += intWordSpace;
           
            // This separator closes the assessment block. The plan block starts intBlockSpace
            // below it.
            g.DrawLine(pen1, new Point(m_intX, m_intY), new Point(m_intPrintWidth, m_intY));
        }
        #endregion

        #region 麻醉计划
        /// <summary>
        /// Draws the plan block and the signature row: premedication, planned anaesthesia,
        /// anaesthetic drugs by technique, special measures, three fixed notes and the signatures.
        /// Most options here come from multi-valued string fields tested with Contains on single
        /// digits. The signer names come from the record's objSignerArr and are collected before
        /// the notes are drawn.
        /// </summary>
        public void m_mthAnaPlan()
        {
            Pen pen1 = new Pen(Brushes.Black);

            // Only the block gap is added; the separator above was drawn by m_mthAnaCheckPlan.
            m_intY += intBlockSpace;

            int intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            clsPubMethod.m_mthDrawString(g, "1.术前麻醉医嘱：", "", m_fntContent, bru, intContentX, m_intY);
            // Measured without the ：, so the first mark begins where the colon-less heading would
            // end.
            SizeF sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "1.术前麻醉医嘱", m_fntContent);
            // Contains tests for a digit anywhere in the string, so "0,2" and "02" both tick 未用
            // and 阿托品. A code string such as "12" also ticks both 1 and 2. A null field ticks
            // nothing because the null check runs first.
            if (m_objPrintContent.m_strAnaorderother_vcr != null && m_objPrintContent.m_strAnaorderother_vcr.Contains("0"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未用；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未用；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "未用；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "未用；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnaorderother_vcr != null && m_objPrintContent.m_strAnaorderother_vcr.Contains("1"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "苯巴比妥那；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "苯巴比妥那；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "苯巴比妥那；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "苯巴比妥那；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnaorderother_vcr != null && m_objPrintContent.m_strAnaorderother_vcr.Contains("2"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "阿托品；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "阿托品；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "阿托品；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "阿托品；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnaorderother_vcr != null && m_objPrintContent.m_strAnaorderother_vcr.Contains("3"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "东莨菪碱；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "东莨菪碱；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "东莨菪碱；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "东莨菪碱；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnaorderother_vcr != null && m_objPrintContent.m_strAnaorderother_vcr.Contains("4"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "吗啡；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "吗啡；", m_fntContent);
            }

            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "吗啡；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "吗啡；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnaorderother_vcr != null && m_objPrintContent.m_strAnaorderother_vcr.Contains("5"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "咪达唑仑；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "咪达唑仑；", m_fntContent);
            }

            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "咪达唑仑；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "咪达唑仑；", m_fntContent);
            }

            // The premedication row ends. Its height comes from the "咪达唑仑；" measurement made in
            // either branch.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            clsPubMethod.m_mthDrawString(g, "2.拟行麻醉；", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "2.拟行麻醉；", m_fntContent);
            // The planned-anaesthesia options 1 to 4 read m_strAnado_vcr with the same
            // digit-containment rule.
            if (m_objPrintContent.m_strAnado_vcr != null && m_objPrintContent.m_strAnado_vcr.Contains("1"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "全身麻醉；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "全身麻醉；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "全身麻醉；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "全身麻醉；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnado_vcr != null && m_objPrintContent.m_strAnado_vcr.Contains("2"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "椎管内麻醉；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "椎管内麻醉；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "椎管内麻醉；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "椎管内麻醉；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnado_vcr != null && m_objPrintContent.m_strAnado_vcr.Contains("3"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "神经阻滞；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "神经阻滞；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "神经阻滞；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "神经阻滞；", m_fntContent);
            }


            // Option 4 also prints the free text m_strAnadother_vcr after its label. When the
            // option is not selected an empty value is drawn, so x still advances the same way.
            if (m_objPrintContent.m_strAnado_vcr != null && m_objPrintContent.m_strAnado_vcr.Contains("4"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "监测麻醉：", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "检测麻醉：", m_fntContent);
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                // The free text starts right after the label's measured width. It is the last item
                // on the line, so it can run to the right border.
                clsPubMethod.m_mthDrawString(g, "", m_objPrintContent.m_strAnadother_vcr, m_fntContent, bru, intContentX, m_intY);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "监测麻醉：", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "检测麻醉：", m_fntContent);
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                // An empty value keeps this branch's call sequence parallel to the selected
                // branch.
                clsPubMethod.m_mthDrawString(g, "", "", m_fntContent, bru, intContentX, m_intY);
            }

            // The row step uses the height measured for the option-4 label in either branch.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            clsPubMethod.m_mthDrawString(g, "3.麻醉用药：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "3.麻醉用药：", m_fntContent);

            // 4.麻醉适应症 shares the row with 3.麻醉用药, half the print width further right: 63 + 394 =
            // 457 for a width of 787.
            intContentX = intContentX + Convert.ToInt32(m_intPrintWidth * 0.5);


            // The heading is measured with its colon, so the 有 and 无 marks follow the drawn text
            // directly.
            clsPubMethod.m_mthDrawString(g, "4.麻醉适应症：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "4.麻醉适应症：", m_fntContent);

            // "1" ticks 有 only and "0" or "2" ticks 无 only. Any other value, including null, draws
            // both boxes empty. With "1", "0" or "2" only one box appears.
            switch (m_objPrintContent.m_strAnaHas_vchr)
            {
                case "1":
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "有；", "", m_fntContent, bru, intContentX, m_intY);
                    sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "有；", m_fntContent);


                    break;
                case "0":
                case "2":
                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "无；", "", m_fntContent, bru, intContentX, m_intY);
                    sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "无；", m_fntContent);


                    break;
                default:


                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "有；", "", m_fntContent, bru, intContentX, m_intY);
                    sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "有；", m_fntContent);

                    intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                    clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                    intContentX += intRectWidth;
                    //绘制文字
                    clsPubMethod.m_mthDrawString(g, "无；", "", m_fntContent, bru, intContentX, m_intY);
                    sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "无；", m_fntContent);

                    break;
            }

            // Moving to the drug lines. The row step is the height of whichever 有 or 无 label was
            // measured last.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            clsPubMethod.m_mthDrawString(g, "SA：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "SA：", m_fntContent);

            // The SA drugs are digits 1 and 2 in m_strAnadocusesa_vchr.
            if (m_objPrintContent.m_strAnadocusesa_vchr != null && m_objPrintContent.m_strAnadocusesa_vchr.Contains("1"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "布比卡因；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "布比卡因；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "布比卡因；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "布比卡因；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusesa_vchr != null && m_objPrintContent.m_strAnadocusesa_vchr.Contains("2"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "罗哌卡因；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "罗哌卡因；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "罗哌卡因；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "罗哌卡因；", m_fntContent);
            }


            // EA/NA/LA follows the SA options on the same line after a gap of 0.15 of the width,
            // 118 for 787. Where it starts depends on both SA label widths.
            intContentX = intContentX + Convert.ToInt32(m_intPrintWidth * 0.15);
            clsPubMethod.m_mthDrawString(g, "EA/NA/LA：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "EA/NA/LA：", m_fntContent);

            // The EA/NA/LA drugs are digits 1 to 3 in a separate field, m_strAnadocusena_vchr. The
            // same digit can mean a different drug here than in the SA field.
            if (m_objPrintContent.m_strAnadocusena_vchr != null && m_objPrintContent.m_strAnadocusena_vchr.Contains("1"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "利多卡因；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "利多卡因；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "利多卡因；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "利多卡因；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusena_vchr != null && m_objPrintContent.m_strAnadocusena_vchr.Contains("2"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "布比卡因；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "布比卡因；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "布比卡因；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "布比卡因；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusena_vchr != null && m_objPrintContent.m_strAnadocusena_vchr.Contains("3"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "罗哌卡因；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "罗哌卡因；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "罗哌卡因；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "罗哌卡因；", m_fntContent);
            }

            // The drug line ends. Its height comes from "罗哌卡因；" as measured in either branch.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            // The 麻醉计划 side characters start level with the GA row and take four intWordSpace
            // steps downward.
            intLeftY = m_intY;
            clsPubMethod.m_mthDrawString(g, "麻", "", m_fntContent, bru, m_intX, intLeftY);
            intLeftY += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "醉", "", m_fntContent, bru, m_intX, intLeftY);
            intLeftY += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "计", "", m_fntContent, bru, m_intX, intLeftY);
            intLeftY += intWordSpace;
            clsPubMethod.m_mthDrawString(g, "划", "", m_fntContent, bru, m_intX, intLeftY);

            // The GA drugs restart at the 0.08 column. Digits 1 to 6 share this line.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            clsPubMethod.m_mthDrawString(g, "GA：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "GA：", m_fntContent);

            // The GA digits are tested one by one. A field containing "7" or "8" also ticks the
            // wrapped options below.
            if (m_objPrintContent.m_strAnadocusega_vchr != null && m_objPrintContent.m_strAnadocusega_vchr.Contains("1"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "丙泊酚；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "丙泊酚；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "丙泊酚；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "丙泊酚；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusega_vchr != null && m_objPrintContent.m_strAnadocusega_vchr.Contains("2"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "芬太尼；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "芬太尼；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "芬太尼；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "芬太尼；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusega_vchr != null && m_objPrintContent.m_strAnadocusega_vchr.Contains("3"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "瑞芬太尼；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "瑞芬太尼；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "瑞芬太尼；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "瑞芬太尼；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusega_vchr != null && m_objPrintContent.m_strAnadocusega_vchr.Contains("4"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "地佐辛；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "地佐辛；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "地佐辛；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "地佐辛；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusega_vchr != null && m_objPrintContent.m_strAnadocusega_vchr.Contains("5"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "维库溴铵；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "维库溴铵；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "维库溴铵；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "维库溴铵；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusega_vchr != null && m_objPrintContent.m_strAnadocusega_vchr.Contains("6"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "顺阿；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "顺阿；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "顺阿；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "顺阿；", m_fntContent);
            }

            // The wrap starts at 0.10 of the width plus the carried width of 顺阿；, for example 79 +
            // 40 = 119.
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.10);
            // The wrapped GA line is one intWordSpace below, with no measured height in between.
            m_intY += intWordSpace;
            if (m_objPrintContent.m_strAnadocusega_vchr != null && m_objPrintContent.m_strAnadocusega_vchr.Contains("7"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "司可林；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "司可林；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "司可林；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "司可林；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnadocusega_vchr != null && m_objPrintContent.m_strAnadocusega_vchr.Contains("8"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "七氟烷；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "七氟烷；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "七氟烷；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "七氟烷；", m_fntContent);
            }

            // Moves to the special-measures row, using the height of "七氟烷；".
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            clsPubMethod.m_mthDrawString(g, "5.特殊设施：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "5.特殊设施：", m_fntContent);

            // The special-measures options 1 to 7 fill one line, and 8 and 9 wrap below. They all
            // read m_strAnapca_vchr with the digit-containment rule.
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("1"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "PCA；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "PCA；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "PCA；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "PCA；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("2"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "CVP；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "CVP；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "CVP；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "CVP；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("3"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "血液回收；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "血液回收；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "血液回收；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "血液回收；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("4"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "控制性降压；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "控制性降压；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "控制性降压；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "控制性降压；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("5"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "IBP；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "IBP；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "IBP；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "IBP；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("6"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "CPB；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "CPB；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "CPB；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "CPB；", m_fntContent);
            }
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("7"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "低温；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "低温；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "低温；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "低温；", m_fntContent);
            }


            // The wrap starts at 0.10 of the width plus the carried width of "低温；".
            intContentX = Convert.ToInt32(m_intPrintWidth * 0.10);
            m_intY += intWordSpace;
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("8"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "ICU；", "", m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "ICU；", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "ICU；", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "ICU；", m_fntContent);
            }
            // Option 9 passes m_strThinOther_vchr as the value only when selected; otherwise its
            // label gets an empty value.
            if (m_objPrintContent.m_strAnapca_vchr != null && m_objPrintContent.m_strAnapca_vchr.Contains("9"))
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", m_objPrintContent.m_strThinOther_vchr, m_fntContent, bru, intContentX, m_intY);

                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }
            else
            {
                intContentX = intContentX + Convert.ToInt32(sizfItemLength.Width);
                clsPubMethod.m_mthDrawNOTick(pen1, m_fntContent, g, new Point(intContentX, m_intY));
                intContentX += intRectWidth;
                //绘制文字
                clsPubMethod.m_mthDrawString(g, "其它：", "", m_fntContent, bru, intContentX, m_intY);
                sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "其它：", m_fntContent);
            }


            //取医师情况
            strAnaDoctorName = null;
            // Both names are cleared first, so a name found during an earlier render does not
            // carry over into a record that lacks that signer.
            strTecName = null;
            // A null or empty signer list skips the loop, which leaves both names null for the
            // signature row.
            if (((clsRecordContentBase)m_objPrintContent).objSignerArr != null && ((clsRecordContentBase)m_objPrintContent).objSignerArr.Count > 0)
            {
                // Each signer is matched by its controlName. When a role appears more than once,
                // the last matching entry wins.
                foreach (clsEmrSigns_VO objVo in ((clsRecordContentBase)m_objPrintContent).objSignerArr)
                {
                    // Only these two exact controlName strings are recognised; any other signer
                    // entry is ignored.
                    if (objVo.controlName == "麻醉医师")
                    {
                        // A trailing space is appended to the employee's m_strLASTNAME_VCHR.
                        strAnaDoctorName = objVo.objEmployee.m_strLASTNAME_VCHR + " ";
                    }
                    else if (objVo.controlName == "指导者")
                    {
                        strTecName = objVo.objEmployee.m_strLASTNAME_VCHR + " ";
                    }
                }
            }

            // The row step uses the height measured for "其它：" in either option-9 branch.
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            #region 注意事项
            // An extra line step before the notes heading separates it from the options above.
            m_intY += intWordSpace;

            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            // The notes heading is at the 0.08 column, and its measured height moves m_intY to the
            // first note.
            clsPubMethod.m_mthDrawString(g, "6.术中注意事项和对策：", "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g, "6.术中注意事项和对策：", m_fntContent);

            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);

            // Three fixed notes are drawn that do not come from the record. Each is one drawn line
            // with no wrapping, so its length must fit inside the frame at the 12-point size.
            clsPubMethod.m_mthDrawString(g, "(1)麻醉的穿刺、插管等按规范小心仔细实施，困难时请示上级医生，避免操作带来的损伤；",
                    "", m_fntContent, bru, intContentX, m_intY);
            // The step after each note uses the height of the text measured without its (n)
            // prefix. For single-line text this equals one line.
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g,
                "麻醉的穿刺、插管等按规范小心仔细实施，困难时请示上级医生，避免操作带来的损伤；", m_fntContent);
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            clsPubMethod.m_mthDrawString(g, "(2)术中注意维持患者血压、心率、血氧饱和度等生命体征的稳定，注意保护脏器功能；",
                "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g,
                "术中注意维持患者血压、心率、血氧饱和度等生命体征的稳定，注意保护脏器功能；", m_fntContent);
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            clsPubMethod.m_mthDrawString(g, "(3)加强术中的监测和管理，准备好急救的药品和器材，及时发现和处理异常情况；",
                "", m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g,
                "加强术中的监测和管理，准备好急救的药品和器材，及时发现和处理异常情况；", m_fntContent);
            m_intY = m_intY + Convert.ToInt32(sizfItemLength.Height);

            // Leaves nine line steps plus 10 units of blank space above the signature row. With
            // intWordSpace at 19, that is 181 units.
            m_intY += intWordSpace * 9 + 10;

            intContentX = Convert.ToInt32(m_intPrintWidth * 0.08);
            // A null strAnaDoctorName is passed as the value when no 麻醉医师 signer was found.
            clsPubMethod.m_mthDrawString(g, "麻醉医师签名：",
                strAnaDoctorName, m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g,
                "麻醉医师签名：", m_fntContent);

            // 指导者 is placed 0.4 of the width past the 0.08 column, and the date a further 0.30
            // along. With a width of 787, x is 63, 378 and 614.
            intContentX = intContentX + Convert.ToInt32(m_intPrintWidth * 0.4);
            clsPubMethod.m_mthDrawString(g, "指导者签名：",
                strTecName, m_fntContent, bru, intContentX, m_intY);
            sizfItemLength = clsPubMethod.m_mthMeasuringSize(g,
                "指导者签名：", m_fntContent);

            // This offset is measured from the 指导者 label's start, not from the left edge.
            intContentX = intContentX + Convert.ToInt32(m_intPrintWidth * 0.30);
            // The record's m_datTime is formatted as yyyy-MM-dd, so the date shown is the
            // record's, not the time of printing.
            clsPubMethod.m_mthDrawString(g, "日期：",
                m_objPrintContent.m_datTime.ToString("yyyy-MM-dd"), m_fntContent, bru, intContentX, m_intY);

            #endregion
        }
        #endregion



        /// <summary>
        /// Sends the document to the printer in its PrinterSettings without a dialog. BeginPrint,
        /// one PrintPage and EndPrint run before Print returns, and m_objPrintContent must already
        /// be set.
        /// </summary>
        public void m_mthPrint()
        {
            // Each call renders the whole form again through the PrintPage handler, starting from
            // the reset m_intY.
            m_objPrintDocument.Print();
        }

        public void m_mthPrintView()
        {
            // A new preview dialog is created per call and bound to the shared PrintDocument. It
            // renders by raising PrintPage, and printing from inside the dialog triggers another
            // full render through the same handler.
            PrintPreviewDialog ppdPrint = new PrintPreviewDialog();
            ppdPrint.Document = m_objPrintDocument;
            // A Zoom of 1 shows the page at 100% of its size.
            ppdPrint.PrintPreviewControl.Zoom = 1;
            ppdPrint.WindowState = FormWindowState.Maximized;
            // ShowDialog is modal and blocks the caller until the preview window closes.
            ppdPrint.ShowDialog();
        }

        /// <summary>
        /// 截取字符串每隔start个字符换行
        /// </summary>
        /// <param name="conten"></param>
        /// <param name="start"></param>
        /// <param name="sSymbol"></param>
        /// <returns></returns>
        public string CutStr(string conten, int start, string sSymbol)
        {
            // Starts empty, so an empty input returns an empty string.
            string mid = "";
            // A null conten throws a NullReferenceException here.
            char[] contenChar = conten.ToCharArray();
            // Only non-empty input reaches the breaking logic; an empty array leaves mid as "".
            if (contenChar.Length != 0)
            {
                // Input no longer than start is returned unchanged, so exactly 44 characters get
                // no break at all.
                if (contenChar.Length > start)
                {
                    // num is one more than the number of breaks inserted so far. The next break
                    // goes after index start × num.
                    int num = 1;
                    for (int i = 0; i < contenChar.Length;i++ )
                    {
                        mid += contenChar[i].ToString();
                        // Trace with start 3 and "abcdefgh": breaks follow indexes 3 and 6, giving
                        // "abcd", the symbol, "efg", the symbol, then "h". The first segment is
                        // start + 1 characters long and later ones are start long. A string whose
                        // last index is a multiple of start ends with the symbol.
                        if (i == (start * num))
                        {
                            num++;
                            mid += sSymbol;
                        }
                    }
                }
                else
                {
                    // Returns the original reference when no breaking is needed.
                    mid = conten;
                }
            }
            // The result keeps every original character in order, with the symbol inserted between
            // segments.
            return mid;
        }

    }
}
