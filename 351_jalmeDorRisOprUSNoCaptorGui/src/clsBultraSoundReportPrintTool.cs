/*
 * Builds and paints a printed ultrasound examination report on the Windows Forms printing
 * pipeline. m_objGetDataStream calls m_mthInitialPrintData, which picks fonts, loads the logo,
 * fetches the report and its selected images, and then copies the report fields into both the
 * returned clsApplyReport_T_VO and the private m_objBultraSoundVo. The public m_mthPrintFrame
 * override paints one page per call from m_objBultraSoundVo: title block, logo, images on page 1
 * only, the two text sections, then the footer. Pages share a vertical cursor, two section flags
 * and two page counters kept in fields across calls, so the data must be loaded before the first
 * page is painted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Ris.Opr.US.Gui;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    /// <summary>
    /// 功能描述：超声检查报告单打印类   
    /// </summary>
    public class clsBultraSoundReportPrintTool : clsApplyReportPrintBase
    {
        /// <summary>
        /// 医院名称
        /// </summary>
        private String m_strHjalririaName;

        /// <summary>
        /// 报告标题
        /// </summary>
        private String m_strReportTitle = "";

        /// <summary>
        /// 诊断标题
        /// </summary>
        private String m_strDiagTitle = "";

        /// <summary>
        /// 报告单上端的医院的标志
        /// </summary>
        private Image m_objImageHjalririaFlag = null;

        /// <summary>
        /// 超声检查报告值对象
        /// </summary>
        private clsBultraSoundVO m_objBultraSoundVo = null;
      
        /// <summary>
        /// These fonts stay null until m_mthInitialPrintData assigns them, so that method has to
        /// run before any page is painted with them.
        /// </summary>
        private Font objFontHjalririaTitle = null;
        private Font objFontNormal = null;
        private Font objFontNormaler = null;
        private Font objFontBold = null;
        private Font objFontBoldReportTitle = null;

        /// <summary>
        /// m_intY is the vertical drawing cursor. m_mthPrintTitle resets it near the top of every
        /// page, each section moves it down, and m_mthPrintEnd moves it to 90% of page height.
        /// m_intLeftX is the left margin at 4.5% of page width, and m_intX is a scratch horizontal
        /// position.
        /// </summary>
        private float m_intY = 0f;
        private float m_intLeftX = 0f;
        private float m_intX = 0f;

        /// <summary>
        /// Within this class these flags are only ever set to true. Together with the page counters
        /// below, they carry paging state from one PrintPage call to the next.
        /// </summary>
        public bool m_blnSeePrinted = false;     //超声所见是否打印
        public bool m_blnTipPrinted = false;     //超声提示是否打印      
        /// <summary>
        /// Scratch string reused for section labels and footer text.
        /// </summary>
        private String m_strTemp = "";
        //当前打印页数
        public int m_intCurrentpage = 1;
        //总页数
        public int m_intTotalPage = 1;

        /// <summary>
        /// Logo loaded by m_mthInitialPrintData from the Logo folder under the application start-up
        /// path, and drawn by m_mthPrintLogo.
        /// </summary>
        private Image objImage = null;

        /// <summary>
        /// 超声检查报告
        /// </summary>
        private clsUltraSoundReport m_objReport = null;

        /// <summary>
        /// 初始化超声打印工具对象
        /// </summary>
        public clsBultraSoundReportPrintTool()
        {

        }


        /// <summary>
        /// 打印报告单信息段框架
        /// </summary>
        private void m_mthPrintFrame(PrintPageEventArgs e)
        {
          
            // Fixed-coordinate layout from the base-class m_obj_T_VO. Content spans x=40 to x=790.
            // Each label/value pair moves intWidth by intInter for the label and intShort for the
            // value, with small per-field tweaks. Example: name label at 40, value at 90, then
            // intWidth becomes 180, so the sex label lands at 170 and its value at 215.
            int intWidth = 40;//打印的初始位置
            int intHigh = 130;
            //首先打印以下内容
            //姓名、性别、年龄、科别、床号、门诊号/物理号
            //申请医师、检查部位、临床诊断
            int intHighHint = 30;
            int intInter = 50;
            int intShort = 105;
            // The base-class flag m_blnIsPrinted makes the identity rows and findings draw once
            // per print run. It is set true after drawing and cleared only once the images finish.
            // On a run whose images span several pages, only the first page gets this block.
            if (m_blnIsPrinted == false)
            {
                intHigh += 20;
                // The right end of this dashed rule sits 3 units higher than its left end.
                e.Graphics.DrawLine(m_penDash, intWidth, intHigh, 790, intHigh - 3);

                e.Graphics.DrawString("姓名:", m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intInter;
                e.Graphics.DrawString(m_obj_T_VO.m_StrPatientName, m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intShort - 15;

                e.Graphics.DrawString("性别:", m_fntContent, Brushes.Black, intWidth - 10, intHigh + 5);
                intWidth += intInter - 15;
                e.Graphics.DrawString(m_obj_T_VO.m_StrPatientSex, m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intShort - 40;

                e.Graphics.DrawString("年龄:", m_fntContent, Brushes.Black, intWidth - 30, intHigh + 5);
                intWidth += intInter - 40;
                e.Graphics.DrawString(m_obj_T_VO.m_StrPatientAge, m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intShort - 40;

                e.Graphics.DrawString("科别:", m_fntContent, Brushes.Black, intWidth - 35, intHigh + 5);
                intWidth += intInter - 40;
                e.Graphics.DrawString(m_obj_T_VO.m_StrDeptName, m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intShort - 10;

                e.Graphics.DrawString("床号:", m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intInter - 10;
                e.Graphics.DrawString(m_obj_T_VO.m_StrBedName, m_fntContent, Brushes.Black, intWidth, intHigh + 5);

                intWidth += intInter;
                e.Graphics.DrawString("超声号: " + m_obj_T_VO.m_StrPathologyID, m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intShort + 10;

                e.Graphics.DrawString("住院号:", m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intInter + 10;
                e.Graphics.DrawString(m_obj_T_VO.m_StrInPatientID, m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intHigh += intHighHint;

                intWidth = 40;
                e.Graphics.DrawString("申请医师:", m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                intWidth += intInter + 30;
                e.Graphics.DrawString(m_obj_T_VO.m_StrDeliverDoctorName, m_fntContent, Brushes.Black, intWidth, intHigh + 5);

                intWidth += intInter + 50;
                e.Graphics.DrawString("检查部位:", m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                e.Graphics.DrawString(m_obj_T_VO.m_StrDeliverOrganism, m_fntContent, Brushes.Black, intWidth + 80, intHigh + 5);

                intWidth += intInter + 150;
                e.Graphics.DrawString("临床诊断:", m_fntContent, Brushes.Black, intWidth, intHigh + 5);
                e.Graphics.DrawString(m_obj_T_VO.m_StrClinicDiagnose, m_fntContent, Brushes.Black, intWidth + 80, intHigh + 5);


                intHigh += intHighHint;
                e.Graphics.DrawLine(m_penDash, 40, intHigh, 790, intHigh);
                //上面这个分界线为检查对象的个人身份数据
                //下面这个分界线为检查对象的个人的检查内容


                //////////////////////////////////////////////////////////
                //各检查项目的检查图象和检查结果的内容栏
                /////////////////////////////////////////////////////////
                //下面分两个部分
                //1、检查图象
                //2、检查结果
                //检查的结果只有一段基本文字
                //最好把此段文字置于一个框内
                intWidth = 40;
                intHigh += 30;
                e.Graphics.DrawString("超声所见:", new Font("宋体", 15, FontStyle.Bold), Brushes.Black, intWidth, intHigh + 5);

                // The findings text is clipped to a box 250 high that starts 30 below its label
                // and reaches x=790. The cursor still advances only 130 after it, however much of
                // the box the text fills.
                e.Graphics.DrawString(m_obj_T_VO.m_StrEyesSaw, m_fntContent, Brushes.Black, new RectangleF(intWidth + intInter - 10, intHigh + 30, 790 - (intWidth + intInter - 10), 250));
                intHigh += 120;
                intHigh += 10;

                m_blnIsPrinted = true;
            }//end if m_blnIsPrinted==false

            #region 打印图片
            // When the base-class m_blnPrintImage returns true, HasMorePages asks the framework
            // for another page. Because the header block is already marked printed, that next call
            // goes straight back into image printing.
            if (m_blnPrintImage(e, ref intHigh, 80, true) == true)
            {
                e.HasMorePages = true; //图象打印不完
            }
            else //图象打印完了
            {
                // The diagnosis and footer sit at fixed fractions of the page height, not below
                // the last image. On a page 1169 high, 0.65 gives 759.85, which Convert.ToInt32
                // rounds to 760, and the footer rule at 0.93 gives 1087.
                intHigh = Convert.ToInt32(e.PageBounds.Height * 0.65f); //此处和做图象打印不是一个连续的流程
                //打印诊断结果

                e.Graphics.DrawString(m_strDiagTitle + ":", new Font("宋体", 15, FontStyle.Bold), Brushes.Black, intWidth, intHigh + 10);
                intHigh += intHighHint + 5;
                e.Graphics.DrawString(m_obj_T_VO.m_StrPathologyDiag, m_fntContent, Brushes.Black, new RectangleF(intWidth + 40, intHigh + 5, 790 - (intWidth + 40), 250));

                //再打印结尾部分
                intHigh = Convert.ToInt32(e.PageBounds.Height * 0.93f);
                e.Graphics.DrawLine(m_penDash, intWidth, intHigh, 790, intHigh);
                e.Graphics.DrawString("  此报告单仅供临床参考！", m_fntContent, Brushes.Black, intWidth, intHigh + 9);
                e.Graphics.DrawString("检查医师:", m_fntContent, Brushes.Black, intWidth + 500, intHigh + 9);
                e.Graphics.DrawString(m_obj_T_VO.m_StrDoctor, m_fntContent, Brushes.Black, intWidth + 580, intHigh + 9);
                // Cleared so the next print run starts again with the identity block.
                m_blnIsPrinted = false;
            }//end else
            #endregion
        }



        private void m_mthPrintContent(PrintPageEventArgs e)
        {
            int intWidth = 40;//打印的初始位置
            int intHigh = 130;
        }



        /// <summary>
        /// 打印报告单内容，重载基类
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">报告单资料</param>
        public override void m_mthPrintContent(Object sender, PrintPageEventArgs e)
        {
      
        }


        /// <summary>
        /// 打印超声报告单抬头
        /// </summary>
        /// <param name="e">报告单资料</param>
        protected void m_mthPrintLogo(PrintPageEventArgs e)
        {
            // Returns without drawing when either the freshly fetched logo or objImage is null.
            // Only objImage is drawn, scaled to 100 high with its aspect ratio kept in integer
            // arithmetic: a 300x150 image becomes 200x100 at (70,20). The cursor m_intY is not
            // moved.
            String strLogoIniPath;
            Image objLogoImage = jalmeDor.Pub.Utility.clsCommon.m_mthGetLogo(out strLogoIniPath);
            if (objLogoImage == null || objImage == null)
            {
                return;
            }
            int intHigh = 100;
            int intWidth = objImage.Width * intHigh / objImage.Height;
            e.Graphics.DrawImage(objImage, 70, 20, intWidth, intHigh);
        }


        /// <summary>
        /// 打印报告单单，重载基类
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">报告单资料</param>
        public override void m_mthPrintFrame(Object sender, PrintPageEventArgs e)
        {

            // Before m_mthInitialPrintData has run, the VO is null. The page then stays blank and
            // HasMorePages stays false, which ends the job.
            if (m_objBultraSoundVo == null)
            {
                return;
            }
            m_mthPrintTitle(e);
            // fltPageTop is the cursor just below the title block. The logo does not move the
            // cursor, but the page-1 images do, so a section can be pushed to a later page only if
            // something was already drawn below the title on this page.
            float fltPageTop = m_intY;
            m_mthPrintLogo(e);
            if (m_intCurrentpage == 1)
                m_mthPrintPicture(e);
            // The two section flags survive between PrintPage calls. When a section does not fit
            // below earlier content, this page is closed and the next call redraws the title and
            // logo, then retries only the sections still unprinted, so a finished section is never
            // drawn twice. A section that does not fit even on an otherwise empty page is drawn there.
            if (!m_blnSeePrinted)
            {//超声报告
                // The section's needed height plus 20 is checked against 92% of the page height.
                // Example: on a page 1169 high the limit is about 1075.5. With the cursor at 700
                // and a measured height of 400, the total of 1120 exceeds it, so the page closes.
                int intHeight = m_mthGetTextHegiht(m_objBultraSoundVo.m_strBultraSoundSee, e.PageBounds.Width - 30, objFontNormal, e.Graphics);
                if ((intHeight + m_intY + 20) > e.PageBounds.Height * 0.92 && m_intY > fltPageTop)
                {
                    e.HasMorePages = true;
                    // The total is raised before the footer is drawn and the current page after
                    // it. The first page's footer therefore already shows page 1 of 2, and the
                    // next call draws as page 2 of 2.
                    m_intTotalPage++;
                    m_mthPrintEnd(e);
                    m_intCurrentpage++;
                    return;

                }

                m_strTemp = "超声所见:";
                // The findings label sits 8 above the cursor, and the text starts 20 below it. The
                // text box width is page width minus m_intLeftX minus 30, because m_intX was just
                // set to m_intLeftX + 10.
                e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 8);
                m_intY += 20;
                m_intX = m_intLeftX + 10;
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundSee, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX, m_intY, e.PageBounds.Width - m_intX - 20, intHeight));
                // The measured height already includes the 60 padding added by m_mthGetTextHegiht,
                // so each section leaves that much room plus 10 before the next.
                m_intY += intHeight + 10;
                m_blnSeePrinted = true;
            }

            if (!m_blnTipPrinted)
            {//超声提示
                // The same fit check as the findings section. If the findings were drawn on this
                // page and the tip does not fit, the next page carries only the tip.
                int intHeight = m_mthGetTextHegiht(m_objBultraSoundVo.m_strBultraSoundTip, e.PageBounds.Width - 30, objFontNormal, e.Graphics);
                if ((intHeight + m_intY + 20) > e.PageBounds.Height * 0.92 && m_intY > fltPageTop)
                {
                    e.HasMorePages = true;
                    m_intTotalPage++;
                    m_mthPrintEnd(e);
                    m_intCurrentpage++;
                    return;

                }

                m_strTemp = "超声提示:";
                // Unlike the findings label, the tip label sits on the cursor itself, and its text
                // starts 30 below.
                e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                m_intY += 30;
                m_intX = m_intLeftX + 10;
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundTip, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX, m_intY, e.PageBounds.Width - m_intX - 20, intHeight));
                m_intY += intHeight + 10;
                m_blnTipPrinted = true;
            }

            // Reached when both sections are done. HasMorePages is left unset here, so the job
            // ends after this page.
            m_mthPrintEnd(e);

        }



        /// <summary>
        /// Estimates the printed height of wrapped text at the given width. The probe rectangle is
        /// one unit high, so for any font taller than one unit iRow is 1 and the base height is one
        /// line height plus 1. If MeasureString reports a taller wrapped block, that height
        /// replaces it. 60 is added either way: a font 19 high gives 20, so one-line text returns
        /// 80, and text measuring 57 returns 117.
        /// </summary>
        public int m_mthGetTextHegiht(String m_strText, int m_intWidth, Font m_objFont, Graphics g)
        {

            int intHeight;
            Rectangle rc1 = new Rectangle(0, 0, m_intWidth, 1);
            StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
            float fltFontHeight = m_objFont.GetHeight();

            int iRow = (int)(rc1.Height / (float)fltFontHeight) + 1;

            rc1.Height = (int)(iRow * fltFontHeight) + 1;
            intHeight = rc1.Height;

            SizeF si = g.MeasureString(m_strText, m_objFont, rc1.Width, sf);

            if (rc1.Bottom < (rc1.Top + si.Height)) intHeight = (int)si.Height;
            return intHeight + 60;

        }

        public void m_mthPrintTitle(PrintPageEventArgs e)
        {
           
            // Run at the start of every page, so the hospital name, report title, check time and
            // patient rows repeat on each page. Horizontal positions are fractions of the page
            // width.
            m_intY = e.PageBounds.Height * 0.03f;
            m_intLeftX = e.PageBounds.Width * 0.045f;           
            m_intX = e.PageBounds.Width * 0.1f;  
            int intWidth = 400;
            String dtmNow = string.Empty;
            SizeF size;
            m_intY += 40;

            size = e.Graphics.MeasureString(m_strHjalririaName, objFontHjalririaTitle);
            // Centred by subtracting the measured text width from the page width and halving it.
            // The name is drawn 20 above the cursor.
            e.Graphics.DrawString(m_strHjalririaName, objFontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - size.Width) / 2, m_intY - 20);

            m_intY += 20;
            size = e.Graphics.MeasureString(m_strReportTitle, objFontBoldReportTitle);
            e.Graphics.DrawString(m_strReportTitle, objFontBoldReportTitle, Brushes.Black, (e.PageBounds.Width - size.Width) / 2, m_intY);

            m_intY += 10;
            e.Graphics.DrawString("检查时间:" + this.m_objBultraSoundVo.m_strCheckTime, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.75f - 40, m_intY + 5);

            m_intY += 23;
            e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);

            m_intY += 10;
            // Labels use the bold 11 font, but the value offset is measured with the regular 12
            // font. Only the name and sex values get an extra 2-unit gap.
            e.Graphics.DrawString("姓名:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
            size = e.Graphics.MeasureString("姓名:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + size.Width + 2, m_intY);
            e.Graphics.DrawString("性别:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
            size = e.Graphics.MeasureString("性别:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + size.Width + 2, m_intY);
            e.Graphics.DrawString("年龄:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
            size = e.Graphics.MeasureString("年龄:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + size.Width, m_intY);
            e.Graphics.DrawString("超声号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            size = e.Graphics.MeasureString("超声号:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + size.Width, m_intY);

            m_intY += 30;
            e.Graphics.DrawString("申请科室:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
            size = e.Graphics.MeasureString("申请科室:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strDepName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + size.Width, m_intY);
            e.Graphics.DrawString("申请医生:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
            size = e.Graphics.MeasureString("申请医生:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strApplyDoctor, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + size.Width, m_intY);
            e.Graphics.DrawString("床号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
            size = e.Graphics.MeasureString("床号:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + size.Width, m_intY);
            e.Graphics.DrawString("住院号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            size = e.Graphics.MeasureString("住院号:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + size.Width, m_intY);

            m_intY += 30;
            e.Graphics.DrawString("临床诊断:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
            size = e.Graphics.MeasureString("临床诊断:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strClinicalDiano, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + size.Width, m_intY);
            e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
            size = e.Graphics.MeasureString("检查部位:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + size.Width, m_intY);

            m_intY += 23;
            e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY + 2, e.PageBounds.Width * 0.93f, m_intY + 2);

            // From its start at 3% of page height, the cursor has now advanced 216 in total. On a
            // page 1169 high it ends near 251.07, which becomes fltPageTop in m_mthPrintFrame.
            m_intY += 30;
            return;


        }
        /// <summary>
        /// Lays out one to four images, with the label drawn 22 above the cursor. One image is
        /// drawn 360x220 at 30% of page width. Two sit side by side. Three are resampled to 200x150
        /// bitmaps in a row. Four form a 2x2 grid. The cursor moves 250, 250, 175 or 480
        /// respectively. With five or more images only the label is drawn and the cursor stays put.
        /// </summary>
        private void m_mthPrintPicture(PrintPageEventArgs e)
        {

            if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
            {

                m_strTemp = "超声图像:";
                e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 22);
                Image img = null;
               
                try
                {
                    Image ImageChange = null;
                    Size size = new Size(200, 150);
                    int imageWidth = 360;
                    int imageHeight = 220;
                    if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                    {
                        img = (Image)m_objBultraSoundVo.m_objPictrueArr[0];

                        e.Graphics.DrawImage(img, e.PageBounds.Width * 0.3f, m_intY, imageWidth, imageHeight);
                        m_intY += 30 + imageHeight;

                    }
                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                    {

                        img = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(img, m_intLeftX, m_intY, imageWidth, imageHeight);
                        m_intX = m_intLeftX + imageWidth + 10;
                        img = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(img, m_intX, m_intY, imageWidth, imageHeight);
                        m_intY += 30 + imageHeight;

                    }
                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                    {

                        ImageChange = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        img = new Bitmap(ImageChange, size);
                        m_intX = m_intLeftX + 30;
                        e.Graphics.DrawImage(img, m_intX, m_intY);
                        m_intX += img.Width + 20;
                        ImageChange = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        img = new Bitmap(ImageChange, size);
                        e.Graphics.DrawImage(img, m_intX, m_intY);
                        m_intX += img.Width + 20;
                        ImageChange = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                        img = new Bitmap(ImageChange, size);
                        e.Graphics.DrawImage(img, m_intX, m_intY);
                        m_intY += 25 + img.Height;

                    }
                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                    {

                        img = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(img, m_intLeftX, m_intY, imageWidth, imageHeight);
                        m_intX = m_intLeftX + imageWidth + 10;
                        img = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(img, m_intX, m_intY, imageWidth, imageHeight);
                        m_intY += imageHeight + 15;
                        img = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                        e.Graphics.DrawImage(img, m_intLeftX, m_intY, imageWidth, imageHeight);
                        m_intX = m_intLeftX + imageWidth + 10;
                        img = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                        e.Graphics.DrawImage(img, m_intX, m_intY, imageWidth, imageHeight);
                        m_intY += 25 + imageHeight;


                    }


                }
                catch (Exception ex)
                {
                    // Any drawing error is shown in a message box with the image count, message
                    // and stack trace, and page painting then continues.
                    MessageBox.Show(m_objBultraSoundVo.m_objPictrueArr.Count.ToString() + ex.Message + ex.StackTrace.ToString());
                }


            }
        }

        private void m_mthPrintEnd(PrintPageEventArgs e)
        {
            // The footer position does not depend on the content: a rule at 90% of page height,
            // the closing text with the checking doctor 15 below it, and the page counter 20 lower
            // at 45% of page width.
            m_intY = e.PageBounds.Height * 0.9f;
            e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);

            m_intY += 15;
            m_strTemp = " 祝您身体健康！ 此报告单仅供临床参考！                           检查医师:" + m_objBultraSoundVo.m_strCheckDoctor;
            e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06f, m_intY);
            m_intY += 20;
            m_strTemp = "第" + m_intCurrentpage + "页/共" + m_intTotalPage + "页";
            e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.45f, m_intY);

        }


        public void m_mthInitialPrintData()
        {

            clsPublic LI_PublicTool = new clsPublic();
            // Reads the report title from the XML settings using these three keys.
            m_strReportTitle = LI_PublicTool.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");

            //定义当前打印的医院
            string strHjalririaName;
            m_strHjalririaName = "";
            strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // When the hjalriria name contains this text, "楷体_GB2312" is used for every font.
            // Otherwise "宋体" is used, with the hjalriria title in "楷体_GB2312" either way.
            // strHjalririaName must not be null, since IndexOf is called on it first.
            if (strHjalririaName.IndexOf("示例") > -1)
            {
                //字体大小
                objFontBoldReportTitle = new Font("楷体_GB2312", 20, FontStyle.Bold);
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                objFontNormal = new Font("楷体_GB2312", 12);
                objFontBold = new Font("楷体_GB2312", 12, FontStyle.Bold);
                objFontNormaler = new Font("楷体_GB2312", 11, FontStyle.Bold);
            }
            else
            {//字体大小
                objFontBoldReportTitle = new Font("宋体", 20, FontStyle.Bold);
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                objFontNormal = new Font("宋体", 12);
                objFontBold = new Font("宋体", 12, FontStyle.Bold);
                objFontNormaler = new Font("宋体", 11, FontStyle.Bold);
            }

            // Names of up to six characters get a full-width space after each character to spread
            // them across the title. A four-character name becomes eight characters, including a
            // trailing full-width space. Longer names are used unchanged.
            if (strHjalririaName.Length <= 6)
            {

                for (int i = 0; i < strHjalririaName.Length; i++)
                {
                    m_strHjalririaName = m_strHjalririaName + strHjalririaName.Substring(i, 1) + "　";
                }
            }
            else
                m_strHjalririaName = strHjalririaName;

            String strLogoIniPath;
            this.objImage = jalmeDor.Pub.Utility.clsCommon.m_mthGetLogo(Application.StartupPath + @"\Logo", out strLogoIniPath);

            // A new VO with an empty picture list is created on every call, before the report is
            // fetched. Earlier pictures are dropped, and the null guard in m_mthPrintFrame no
            // longer stops painting even when no report is found.
            m_objBultraSoundVo = new clsBultraSoundVO();
            m_objBultraSoundVo.m_objPictrueArr = new System.Collections.ArrayList();



            Inf_clsBultrasoundWorkStationQuerySvc BUSQuerysvc = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
            // The report is looked up by the base-class m_StrPatientID and the global hospital ID.
            // Only the out parameter is used, and a null report stops loading before any images
            // are added.
            BUSQuerysvc.m_lngGetReport(m_StrPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objReport);

            if (m_objReport == null) return;
            clsImageFileManager imageFileTool = new clsImageFileManager();
            System.Collections.Generic.List<Image> lstImage = null;
            List<clsRISImageInfo> ImageInfoVO = null;
            // lstImage and ImageInfoVO are read as parallel lists, so lstImage[i] is taken to be
            // the image for ImageInfoVO[i]. Only images whose UID is in m_LstPrintImageID are
            // kept, in ImageInfoVO order. A null selection list keeps none, and null images are
            // skipped.
            long lngRes = imageFileTool.m_lngGetImage(m_objReport.m_strReportID, "US", ref lstImage, ref ImageInfoVO);
            if (ImageInfoVO != null && ImageInfoVO.Count > 0)
            {
                for (int i = 0; i < ImageInfoVO.Count; i++)
                {
                    if (m_LstPrintImageID != null && m_LstPrintImageID.Contains(ImageInfoVO[i].m_strImageUID))//增加是否当前打印图像包含该UID的判断
                    {
                        Image img = lstImage[i];
                        if (img == null)
                        {
                            continue;
                        }
                        m_objBultraSoundVo.m_objPictrueArr.Add(img);
                    }//数据库中获取图像集合
                }
            }



        }
        
        /// <summary>
        /// 返回超声检查报告数据流
        /// </summary>
        /// <returns>检查项目报告</returns>
        protected override clsApplyReport_T_VO m_objGetDataStream()
        {
            // Every call reloads fonts, logo, report and images. When no report is found, an empty
            // VO is returned and the print VO's text fields stay unset.
            m_mthInitialPrintData();
          //报告单
            clsApplyReport_T_VO Apply_T_VO = new clsApplyReport_T_VO();
            if (m_objReport == null) return Apply_T_VO;

            Apply_T_VO.m_StrPatientID = m_objReport.m_strPatientID;                                                   // 病人ID
            Apply_T_VO.m_StrInPatientID = m_objReport.m_strInPatientID;                                               // 住院号
            Apply_T_VO.m_StrPatientCardID = m_objReport.m_strPatientCardID;
            Apply_T_VO.m_StrPatientName = m_objReport.m_strPatientName;                                             //病人姓名
            Apply_T_VO.m_StrPatientAge = m_objReport.m_strAge;                                                          //病人年龄
            Apply_T_VO.m_StrPatientSex = m_objReport.m_strSex;                                                               //病人性别

            Apply_T_VO.m_StrBedName = m_objReport.m_strBedNo;

            // The department field is filled from the report's department ID, and the printed
            // ultrasound number comes from m_strOtherID.
            Apply_T_VO.m_StrDeptName = m_objReport.m_strDeptID;                                                         //检查科室名称
            Apply_T_VO.m_StrPathologyID = m_objReport.m_strOtherID;

            ///////////申请
            Apply_T_VO.m_StrDeliverOrganism = m_objReport.m_strCheckPart;//检查部位

            Apply_T_VO.m_StrDeliverDoctorName = m_objReport.m_strApplyDoctor;                                                             //送检医师

            Apply_T_VO.m_DtmDeliverDate = m_objReport.m_dtmApplyDate;                                                         //申请时间

            Apply_T_VO.m_StrDoctor = m_objReport.m_strReportDoctor;                                                           //检查医师
          
            //报告时间
            Apply_T_VO.m_DtmReportDate = m_objReport.m_dtmReportDate;
            // The printed tip section comes from the report's prompts, and the findings section
            // from its findings.
            Apply_T_VO.m_StrPathologyDiag = m_objReport.m_strUltrasoundPrompts;
           //临床诊断
            Apply_T_VO.m_StrClinicDiagnose = m_objReport.m_strClinicalDiano;
            Apply_T_VO.m_StrEyesSaw = m_objReport.m_strUltrasoundFindings;                   //超声所见

            ///////////赋值对象供打印时使用

            m_objBultraSoundVo.m_strPatientName = Apply_T_VO.m_StrPatientName;
            m_objBultraSoundVo.m_strSex = Apply_T_VO.m_StrPatientSex;
            m_objBultraSoundVo.m_strDepName = Apply_T_VO.m_StrDeptName;
            m_objBultraSoundVo.m_strBedNo = Apply_T_VO.m_StrBedName;
            m_objBultraSoundVo.m_strBultraSoundNo = Apply_T_VO.m_StrPathologyID;
            m_objBultraSoundVo.m_strBihNo = Apply_T_VO.m_StrInPatientID;
            m_objBultraSoundVo.m_strApplyDoctor = Apply_T_VO.m_StrDeliverDoctorName;
            m_objBultraSoundVo.m_strCheckPart = Apply_T_VO.m_StrDeliverOrganism;
            m_objBultraSoundVo.m_strClinicalDiano = Apply_T_VO.m_StrClinicDiagnose;
            m_objBultraSoundVo.m_strBultraSoundSee = Apply_T_VO.m_StrEyesSaw;
            m_objBultraSoundVo.m_strBultraSoundTip = Apply_T_VO.m_StrPathologyDiag;
            // The check time printed in the title block is the application date, formatted as
            // four-digit year, month and day joined by hyphens.
            m_objBultraSoundVo.m_strCheckTime = Apply_T_VO.m_DtmDeliverDate.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = Apply_T_VO.m_StrDoctor;
            m_objBultraSoundVo.m_strAge = Apply_T_VO.m_StrPatientAge;

            return Apply_T_VO;
        }
    
    }


    
}
