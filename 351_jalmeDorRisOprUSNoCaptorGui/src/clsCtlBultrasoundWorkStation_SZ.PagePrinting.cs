/*
 * Draws an ultrasound report onto print pages with System.Drawing.Printing in two layouts, and
 * fills the viewer's check-part list from a query service. m_mthPrintPage is called once per page
 * and keeps its progress between calls in shared fields: m_intY as the vertical cursor,
 * m_intCurrentpage and m_intTotalPage as counters, and m_blnSeePrinted and m_blnTipPrinted as
 * section flags. When a section does not fit, it ends the page and lets the next call pick up from
 * those flags, sizing each section with m_mthGetTextHegiht. m_mthPrintPageFS instead lays out one
 * fixed page and keeps no paging state. m_mthEndPrint must run after a job so the next one starts
 * from page 1 with both sections unprinted; it also disposes the print fonts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ris.Opr.Us.Gui;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    public partial class clsCtlBultrasoundWorkStation_SZ : clsController_Base
    {
        ///<summary>
        ///打印表格
        ///</summary>
        private void m_mthPrintTable(PrintPageEventArgs e)
        {
            // Column headings go at 7%, 25%, 44% and 65% of the page width, and every value row
            // below reuses those same four x positions, so moving a column means changing it in
            // each row. Each row moves the shared m_intY down by 20, and the caller continues from
            // wherever this method leaves it.
            e.Graphics.DrawString("M型(mm)", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("B型(mm)", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
            e.Graphics.DrawString("多普勒(cm/s)", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            e.Graphics.DrawString("心功能", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY = m_intY + 20;

            // Values are read straight from the viewer form's controls through .Value, so the
            // table shows what is on screen when printing runs, not what the value object holds.
            e.Graphics.DrawString("AO:" + m_objViewer.m_objForm.AO.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("LV:" + m_objViewer.m_objForm.LV.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
            e.Graphics.DrawString("AO:" + m_objViewer.m_objForm.AO1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            e.Graphics.DrawString("EDV:" + m_objViewer.m_objForm.EDV.Value.ToString() + " (ml)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY = m_intY + 20;

            e.Graphics.DrawString("RV:" + m_objViewer.m_objForm.RV.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("LA:" + m_objViewer.m_objForm.LA1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
            e.Graphics.DrawString("返流:" + m_objViewer.m_objForm.fl1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            e.Graphics.DrawString("ESV:" + m_objViewer.m_objForm.ESV.Value.ToString() + " (ml)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY = m_intY + 20;


            e.Graphics.DrawString("RVOT:" + m_objViewer.m_objForm.RVOT.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("RV:" + m_objViewer.m_objForm.RV1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
            e.Graphics.DrawString("PA:" + m_objViewer.m_objForm.PA1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            e.Graphics.DrawString("SV:" + m_objViewer.m_objForm.SV.Value.ToString() + " (ml)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY = m_intY + 20;


            e.Graphics.DrawString("LA:" + m_objViewer.m_objForm.LA.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("RA:" + m_objViewer.m_objForm.RA.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
            e.Graphics.DrawString("返流:" + m_objViewer.m_objForm.fl2.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            e.Graphics.DrawString("EF:" + m_objViewer.m_objForm.EF.Value.ToString() + " (%)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY = m_intY + 20;

            e.Graphics.DrawString("LVIDd:" + m_objViewer.m_objForm.LVIDd.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("PA:"+m_objViewer.m_objForm.PA.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
            e.Graphics.DrawString("MVe:" + m_objViewer.m_objForm.MVe.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            e.Graphics.DrawString("LVMW:" + m_objViewer.m_objForm.LVMW.Value.ToString() + " (g)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY = m_intY + 20;

            // From this row on only the first and third columns are filled; the second and fourth
            // positions stay blank.
            e.Graphics.DrawString("LVIDs:" + m_objViewer.m_objForm.LVIDs.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("MVa:" + m_objViewer.m_objForm.MVa.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY = m_intY + 20;

            e.Graphics.DrawString("IVS搏辐:" + m_objViewer.m_objForm.IVS.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("返流:" + m_objViewer.m_objForm.fl3.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY = m_intY + 20;

            e.Graphics.DrawString("IVSd:" + m_objViewer.m_objForm.IVSd.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("TVe:" + m_objViewer.m_objForm.TVe.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY = m_intY + 20;

            e.Graphics.DrawString("LVPW搏辐:" + m_objViewer.m_objForm.LVPW.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("TVa:" + m_objViewer.m_objForm.TVa.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY = m_intY + 20;

            e.Graphics.DrawString("LVPWd:" + m_objViewer.m_objForm.LVPWd.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            e.Graphics.DrawString("返流:" + m_objViewer.m_objForm.fl4.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY = m_intY + 20;

            // MV and qhyfx are printed from .Text rather than .Value, and from here each row uses
            // only the first column.
            e.Graphics.DrawString("MV形态:" + m_objViewer.m_objForm.MV.Text.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            m_intY = m_intY + 20;

            e.Graphics.DrawString("前后叶方向:" + m_objViewer.m_objForm.qhyfx.Text.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            m_intY = m_intY + 20;

            e.Graphics.DrawString("EPSS:" + m_objViewer.m_objForm.EPSS.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            // The last row adds 30 instead of 20, leaving a wider gap before the findings heading
            // that m_mthPrintPage draws next.
            m_intY = m_intY + 30;
        }

        ///<summary>
        ///打印页内容
        ///</summary>
        public void m_mthPrintPage(PrintPageEventArgs e)
        {
            // With a null value object nothing is drawn and HasMorePages is not set here, so the
            // job stops after this page.
            if (m_objBultraSoundVo != null)
            {
                // 打印标题,唯一的，一定会打印的部分
                // Every page starts at the top, as the first one does; the footer of the page
                // before leaves m_intY at the bottom.
                m_intY = 0;
                // fltTitleBottom records where the title ends, so the page-break tests below can
                // tell whether anything besides the title is already on this page.
                m_mthPrintTitle(e);
                float fltTitleBottom = m_intY;
                // 判断是否是第一页
                if (m_intCurrentpage == 1)
                {
                    // Picture and optional table belong to the first page only; m_intCurrentpage
                    // is raised whenever a section is pushed to a new page, so later calls skip
                    // this block.
                    m_mthPrintPicture(e);

                    if (m_objViewer.m_objForm.m_chkprint.Checked == true)
                    {
                        m_mthPrintTable(e);
                    }
                }
                // Indent is the width of a two-character string in the normal font, handed to
                // clsPrintXmlText as the row indent of both text sections.
                float Indent = e.Graphics.MeasureString("缩进", objFontNormal, e.PageBounds.Width - 30).Width;
                // 打印超声所见内容
                if (m_blnSeePrinted == false)
                {
                    // 如果不通打印区，跳到下一页打印
                   int m_intSeeHegiht = m_mthGetTextHegiht(m_objBultraSoundVo.m_strBultraSoundSee, e.PageBounds.Width - 30, objFontNormal, e.Graphics);
                    // A section that would end below 92% of the page height moves to the next
                    // page, but only if something besides the title is already here. Example: on a
                    // page 1169 high the limit is 1075.48; with m_intY at 700 after the table and
                    // a section 400 high, 400 + 700 + 20 = 1120 exceeds it, so this page ends. On
                    // the next page m_intY equals fltTitleBottom, so the section is drawn even if
                    // it still does not fit, which keeps the job from adding pages forever.
                    if (m_intSeeHegiht + m_intY + 20 > e.PageBounds.Height * 0.92 && m_intY > fltTitleBottom)
                    {
                        // HasMorePages makes the print document raise the page event again, and
                        // since m_blnSeePrinted is still false that call retries this section.
                        e.HasMorePages = true;
                        // m_intTotalPage is raised before m_mthPrintEnd runs and m_intCurrentpage
                        // only after it, so the footer is drawn with the new total and the old
                        // current page number.
                        m_intTotalPage++;
                        // 打印页底
                        m_mthPrintEnd(e);
                        m_intCurrentpage++;
                        // Returning also skips the tip section, so its own overflow test never
                        // runs on a page that has already been ended.
                        return;
                    }

                    m_strTemp = "超声所见:";
                    // The heading sits 8 above m_intY, and the text box starts 20 lower.
                    e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 8);
                    m_intY = m_intY + 20f;
                
                    m_intX = m_intLeftX + 10;
                    clsPrintXmlText ContentXmlText = new clsPrintXmlText(objFontNormal, Color.Black, m_objBultraSoundVo.m_strBultraSoundSee, "");
                    // The box is 88% of the page wide and as high as m_mthGetTextHegiht measured,
                    // a height that already includes 60 of slack.
                    Rectangle SeeRect = new Rectangle((int)m_intLeftX, (int)m_intY, (int)(e.PageBounds.Width * 0.88f), m_intSeeHegiht);
                    ContentXmlText.m_intRowIndent = (int)Indent;
                    ContentXmlText.m_mthToPaint(e.Graphics, SeeRect, true);
                    // After drawing, m_intY moves past the box plus 10, and the flag set below
                    // makes every later page call skip this section.
                    m_intY = m_intY + m_intSeeHegiht + 10;

                    // 标志已经打印标志标志
                    m_blnSeePrinted = true;
                }
                // 打印超声提示内容
                if (m_blnTipPrinted == false)
                {
                    // m_intTipLineCount holds a height in the same units as m_intY, as returned by
                    // m_mthGetTextHegiht, and the same break rule as for the findings applies.
                    int m_intTipLineCount = m_mthGetTextHegiht(m_objBultraSoundVo.m_strBultraSoundTip, e.PageBounds.Width - 30, objFontNormal, e.Graphics); ;
                    // If the findings fitted but the tip does not, the findings stay on this page
                    // and only the tip moves; the next call skips the findings because
                    // m_blnSeePrinted is already true.
                    if (m_intTipLineCount + m_intY + 20 > e.PageBounds.Height * 0.92 && m_intY > fltTitleBottom)
                    {
                        e.HasMorePages = true;
                        m_intTotalPage++;
                        m_mthPrintEnd(e);
                        m_intCurrentpage++;
                        return;
                    }

                    m_strTemp = "超声提示:";
                    // Unlike the findings heading, this one is drawn at m_intY itself, and the
                    // body starts 30 lower.
                    e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    m_intY = m_intY + 30f;

                    m_intX = m_intLeftX + 10;
                    clsPrintXmlText ContentXmlText = new clsPrintXmlText(objFontNormal, Color.Black, m_objBultraSoundVo.m_strBultraSoundTip, "");
                    Rectangle SeeRect = new Rectangle((int)m_intLeftX, (int)m_intY, (int)(e.PageBounds.Width * 0.88f), m_intTipLineCount);
                    ContentXmlText.m_intRowIndent = (int)Indent;
                    ContentXmlText.m_mthToPaint(e.Graphics, SeeRect, true);
                    m_intY = m_intY + m_intTipLineCount + 10;

                    m_blnTipPrinted = true;
                }
                // Only the page that completes both sections reaches this footer call; pages that
                // broke early drew theirs before returning. HasMorePages is not set on this path,
                // so the job ends after this page.
                m_mthPrintEnd(e);
            }
        }

        //计算某行文字的高度
        public int m_mthGetTextHegiht(string m_strText, Int32 m_intWidth, Font m_objFont, Graphics g)
        {

            // Returns the height the text needs when wrapped to m_intWidth, plus 60 of slack; the
            // result is never less than one line height plus 60.
            int IHeght;
            Rectangle recH = new Rectangle(0, 0, m_intWidth, 1);
            StringFormat strfH;
            strfH = new StringFormat(StringFormatFlags.FitBlackBox);
            //获取总行数
            float fh = m_objFont.GetHeight();
            // recH starts 1 high, so for any font taller than 1 unit hs comes out as 1 and recH
            // becomes one line: with a line height of 18.5, hs = 0 + 1 = 1 and the height is
            // (int)18.5 + 1 = 19.
            int hs = (int)(recH.Height / fh) + 1; //计算要显示的行数
            recH.Height = (int)(hs * fh) + 1; //计算要显示的范围
            IHeght = recH.Height;

            //计算实际行数
            SizeF SizeA = g.MeasureString(m_strText, m_objFont, recH.Width, strfH);
            // The measured height replaces the one-line height only when it is taller. Text
            // measuring 74.3 against a 19 line gives 74, so 134 is returned; text that fits in one
            // line keeps 19 and returns 79.
            if (recH.Bottom < recH.Top + SizeA.Height)
                IHeght = (int)SizeA.Height; //显示空间不足
            return (IHeght+60);
        }

        ///<summary>
        ///打印页内容
        ///</summary>
        public void m_mthPrintPageFS(PrintPageEventArgs e)
        {
            // Single-page layout: positions are fixed from the top, HasMorePages is never set, and
            // none of m_mthPrintPage's page counters or section flags are read or changed. The
            // findings box is a fixed 400 high and the tip box 95, so longer text is clipped at
            // the box edge instead of flowing on.
            if (m_objBultraSoundVo != null)
            {
                // m_intY, m_intLeftX and m_intX are fields shared with the other print methods;
                // they are set again here from the page size, so nothing from an earlier page
                // carries over.
                m_intY = e.PageBounds.Height * 0.03f;
                m_intLeftX = e.PageBounds.Width * 0.045f;

                m_intX = e.PageBounds.Width * 0.1f;
                int m_intLine = 400;
                string m_strItem = string.Empty;
                int m_intIncline = 0;
                // 打印图象
                try
                {
                    // If DrawImage throws, the empty catch below swallows it before m_intY moves,
                    // so the report prints on without a logo.
                    if (objImage != null)
                    {
                        int m_intHeight = 100;
                        // The logo is scaled to 100 high keeping its aspect ratio in integer math:
                        // a 300×150 image becomes 200×100.
                        int m_intWidth = objImage.Width * m_intHeight / objImage.Height;
                        e.Graphics.DrawImage(objImage, m_intX - 10, m_intY, m_intWidth, m_intHeight);
                        // m_intY moves only 30, and the hospital name below is drawn at m_intY −
                        // 20, just 10 under the logo's top, so the logo and the name share the
                        // same vertical band.
                        m_intY = m_intY + m_intHeight - 70;
                    }
                }
                catch
                { }

                int m_intFontSize = 12;
                // Font size comes from the viewer's combo box; an empty or non-numeric entry
                // leaves it at 12.
                if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
                {
                    try
                    {
                        m_intFontSize = int.Parse(m_objViewer.m_cboFontSize.Text);
                    }
                    catch
                    {
                        m_intFontSize = 12;
                    }
                }

                // m_intIncline shifts each value against its label: size 10 gives +10, 14 gives
                // −10, 12 gives 0. Here the size is used only for this shift.
                m_intIncline = (12 - m_intFontSize) * 5;
                // 打印基本信息
                SizeF SizeReportTitle;
                // 医院名称
                SizeReportTitle = e.Graphics.MeasureString(m_strHjalririaName, objFontHjalririaTitle);
                // The name is centred by drawing it at half of the page width minus its measured
                // width.
                e.Graphics.DrawString(m_strHjalririaName, objFontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - SizeReportTitle.Width) / 2, m_intY - 20);
                m_intY += 20f;
                // 报告单名称
                SizeReportTitle = e.Graphics.MeasureString(m_strReportTitle, objFontBoldReportTitle);
                e.Graphics.DrawString(m_strReportTitle, objFontBoldReportTitle, Brushes.Black, (e.PageBounds.Width - SizeReportTitle.Width) / 2, m_intY);
                m_intY += 10f;
                e.Graphics.DrawString("检查时间:" + m_objBultraSoundVo.m_strCheckTime, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.75f - 40, m_intY + 5);

                m_intY = m_intY + 23f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);
                m_intY = m_intY + 10f;
                // 姓名:
                e.Graphics.DrawString("姓名:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                // The label width is measured with objFontNormal although the label is drawn with
                // objFontNormaler; the value starts at the label's x plus that width plus
                // m_intIncline.
                SizeReportTitle = e.Graphics.MeasureString("姓名:",  objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + SizeReportTitle.Width + m_intIncline, m_intY);
                // 性别:
                e.Graphics.DrawString("性别:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
                SizeReportTitle = e.Graphics.MeasureString("性别:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + SizeReportTitle.Width + m_intIncline, m_intY);
                // 年龄:
                e.Graphics.DrawString("年龄:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
                SizeReportTitle = e.Graphics.MeasureString("年龄:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + SizeReportTitle.Width + m_intIncline, m_intY);
                // 超声号
                e.Graphics.DrawString("超声号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
                SizeReportTitle = e.Graphics.MeasureString("超声号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + SizeReportTitle.Width + m_intIncline, m_intY);
                m_intY = m_intY + 30;
                // 申请科室
                e.Graphics.DrawString("申请科室:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                SizeReportTitle = e.Graphics.MeasureString("申请科室:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strDepName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + SizeReportTitle.Width + m_intIncline, m_intY);
                // 申请医生
                e.Graphics.DrawString("申请医生:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
                SizeReportTitle = e.Graphics.MeasureString("申请医生:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strApplyDoctor, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + SizeReportTitle.Width + m_intIncline, m_intY);
                // 床号
                e.Graphics.DrawString("床号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
                SizeReportTitle = e.Graphics.MeasureString("床号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + SizeReportTitle.Width + m_intIncline, m_intY);
                // 住院号
                e.Graphics.DrawString("住院号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f + 10, m_intY);
                SizeReportTitle = e.Graphics.MeasureString("住院号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + SizeReportTitle.Width + m_intIncline, m_intY);
                // 指定医院或衍生版本不打印临床诊断
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.圣左内分泌肾脏病医院以上 || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ECFlagVersion))
                {
                    // For the hjalriria and derived version checked above, the clinical diagnosis
                    // row is left out and only the examined part is printed.
                    m_intY = m_intY + 30;

                    e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    SizeReportTitle = e.Graphics.MeasureString("检查部位:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + SizeReportTitle.Width + m_intIncline, m_intY);
                }
                else
                {
                    m_intY = m_intY + 30;
                    // 临床诊断
                    e.Graphics.DrawString("临床诊断:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    SizeReportTitle = e.Graphics.MeasureString("临床诊断:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strClinicalDiano, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + SizeReportTitle.Width + m_intIncline, m_intY);
                    m_intY = m_intY + 30;

                    e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    SizeReportTitle = e.Graphics.MeasureString("检查部位:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + SizeReportTitle.Width + m_intIncline, m_intY);
                }

                // The rule is drawn 2 below m_intY, then 30 is left before the pictures' heading.
                m_intY += 23f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY + 2, e.PageBounds.Width * 0.93f, m_intY + 2);
                m_intY = m_intY + 30f;
                // 打印图象
                if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
                {
                    m_strItem = "超声图像:";
                    // The heading goes 22 above m_intY, the line where the pictures start.
                    e.Graphics.DrawString(m_strItem, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 22);

                    System.Drawing.Image img = null;
                    System.Drawing.Image img2 = null;
                    System.Drawing.Size imgSize = new System.Drawing.Size(200, 150);
                    int intLBPW = 400;
                    int intLBPH = 230;
                    if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                    {
                        img = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        // A single picture is drawn 400×230 from 30% of the page width, and m_intY
                        // then moves 30 + 230 = 260.
                        e.Graphics.DrawImage(img, e.PageBounds.Width * 0.3f, m_intY, intLBPW, intLBPH);
                        m_intY = m_intY + 30 + intLBPH;
                    }

                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                    {
                        img = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        System.Drawing.Size imgSize2 = new System.Drawing.Size(350, 200);
                        // Both pictures are resampled into new 350×200 bitmaps. The second starts
                        // at m_intLeftX + 400 + 10 − 45 = m_intLeftX + 365, and m_intY still moves
                        // 30 + 230.
                        img = new Bitmap(img, imgSize2);
                        e.Graphics.DrawImage(img, m_intLeftX, m_intY);

                        m_intX = m_intLeftX + intLBPW + 10;
                        img = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        img = new Bitmap(img, imgSize2);
                        e.Graphics.DrawImage(img, m_intX - 45, m_intY);
                        m_intY = m_intY + 30 + intLBPH;

                    }
                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                    {
                        img2 = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        // Each picture is resampled to 200×150 and placed in one row, 20 apart. On
                        // an 827-wide page m_intLeftX is 37.215, so they start at 67.215, 287.215
                        // and 507.215.
                        img = new Bitmap(img2, imgSize);
                        m_intX = m_intLeftX + 30;

                        e.Graphics.DrawImage(img, m_intX, m_intY);
                        m_intX = m_intX + img.Width + 20;
                        img2 = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        img = new Bitmap(img2, imgSize);
                        e.Graphics.DrawImage(img, m_intX, m_intY);
                        m_intX = m_intX + img.Width + 20;
                        img2 = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[2];
                        img = new Bitmap(img2, imgSize);
                        e.Graphics.DrawImage(img, m_intX, m_intY);
                        m_intY = m_intY + 25 + img.Height;
                    }
                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                    {
                        img = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        // The pictures fill a 2×2 grid of 400×230 cells with the second column at
                        // m_intLeftX + 410 and rows 245 apart; m_intY ends 245 + 255 = 500 below
                        // where the grid began.
                        e.Graphics.DrawImage(img, m_intLeftX, m_intY, intLBPW, intLBPH);

                        m_intX = m_intLeftX + intLBPW + 10;
                        img = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(img, m_intX, m_intY, intLBPW, intLBPH);
                        m_intY = m_intY + intLBPH + 15;

                        img = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[2];
                        e.Graphics.DrawImage(img, m_intLeftX, m_intY, intLBPW, intLBPH);

                        m_intX = m_intLeftX + intLBPW + 10;
                        img = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[3];
                        e.Graphics.DrawImage(img, m_intX, m_intY, intLBPW, intLBPH);
                        m_intY = m_intY + 25 + intLBPH;
                    }
                }
                // 超声所见
                m_strItem = "超声所见:";
                e.Graphics.DrawString(m_strItem, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 8);

                m_intY += 20f;
               
                m_intX = m_intLeftX + 10;
                // The findings are wrapped into a box 400 high and as wide as the page width minus
                // m_intX minus 20, where m_intX is m_intLeftX + 10. m_intY then moves 410 however
                // long the text is.
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundSee, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX, m_intY, e.PageBounds.Width - m_intX - 20, m_intLine));
                m_intY = m_intY + 10;
                m_intY = m_intY + m_intLine;
                // 超声提示
                m_strItem = "超声提示:";
                e.Graphics.DrawString(m_strItem, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                m_intY = m_intY + 30;

                m_intX = m_intLeftX + 10;
                // The tip gets a box 95 high, and m_intY is not advanced past it, because the
                // footer is placed from the page height.
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundTip, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX, m_intY, e.PageBounds.Width - m_intX - 20, 95));

                // The footer rule is pinned at 92% of the page height regardless of where the
                // content ended, and the closing line with the check doctor sits 18 below it.
                m_intY = e.PageBounds.Height * 0.92f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);
                m_intY += 18f;
                m_strItem = " 祝您身体健康！ 此报告单仅供临床参考！" + "     检查医师:" + m_objBultraSoundVo.m_strCheckDoctor + "     医生确认：";
                e.Graphics.DrawString(m_strItem, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06f, m_intY);

            }
        }

        ///<summary>
        ///打印完成后的结束工作
        ///</summary>
        public void m_mthEndPrint()
        {
            // Resets the state m_mthPrintPage carries between page calls, so the next job starts
            // on page 1 with both sections unprinted; it also clears the viewer's
            // print-only-pictures flag and page number.
            m_intTotalPage = 1;
            m_intCurrentpage = 1;
            m_blnSeePrinted = false;
            m_blnTipPrinted = false;
            m_objViewer.blnOnlyPrintPic = false;
            m_objViewer.intPrintPage = 0;

            // 释放打印字体
            objFontBoldReportTitle.Dispose();
            // Together with objFontBoldReportTitle, the five print fonts are disposed here, so
            // they must be created again before any later drawing uses them.
            objFontHjalririaTitle.Dispose();
            objFontNormal.Dispose();
            objFontBold.Dispose();
            objFontNormaler.Dispose();
        }
        
        /// <summary>
        /// 加载部位
        /// </summary>
        public void m_mthGetCheckParts()
        {
            // lngRev starts at −1, so the list is only filled when the service returns a positive
            // code.
            long lngRev = -1;
            // The list is cleared before the query, so a failed or empty search leaves it empty.
            m_objViewer.m_lsvCheckPartList.Items.Clear();
            DataTable dtbTmp = new DataTable();
            Inf_clsBUSQuerySvc neGetHisSvc = clsServiceProxyFactory.Create<Inf_clsBUSQuerySvc>();

            // strClass is passed unchanged to the service as a comma-separated list.
            string strClass = "3, 4, 14, 23";
            // Text ending in "+", such as "ab+", asks for every part by sending an empty filter.
            // The emptiness test runs first, so Substring never runs on empty text. Empty text
            // goes to the else branch and sends an empty string as well.
            if (m_objViewer.m_txtCheckPart.Text.Trim() != string.Empty && m_objViewer.m_txtCheckPart.Text.Trim().Substring(m_objViewer.m_txtCheckPart.Text.Trim().Length - 1, 1) == "+")
            {
                lngRev = neGetHisSvc.m_lngGetCheckPartListByLike(string.Empty, strClass, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbTmp);
            }
            else
            {
                lngRev = neGetHisSvc.m_lngGetCheckPartListByLike(m_objViewer.m_txtCheckPart.Text.Trim(), strClass, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbTmp);
            }
            // The list is shown and focused only when the return is positive and rows came back;
            // otherwise it stays cleared and its visibility is left unchanged.
            if (lngRev > 0 && dtbTmp.Rows.Count > 0)
            {
                ListViewItem lsiPartItem;
                for (int i = 0; i < dtbTmp.Rows.Count; i++)
                {
                    // Each row becomes an item with assistcode_chr as its first column and
                    // partname as its second.
                    lsiPartItem = new ListViewItem(dtbTmp.Rows[i]["assistcode_chr"].ToString());
                    lsiPartItem.SubItems.Add(dtbTmp.Rows[i]["partname"].ToString());
                    // Rows are striped by index from 0: even rows white, odd rows Gainsboro.
                    if (i % 2 == 0)
                    {
                        lsiPartItem.BackColor = Color.White;
                    }
                    else
                    {
                        lsiPartItem.BackColor = Color.Gainsboro;
                    }
                    m_objViewer.m_lsvCheckPartList.Items.Add(lsiPartItem);
                }
            
                m_objViewer.m_lsvCheckPartList.Visible = true;
                m_objViewer.m_lsvCheckPartList.Focus();
            }
        }
    }
}
