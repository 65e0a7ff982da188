/*
 * Builds and prints an ultrasound report of up to two pages, and also loads report images,
 * rebuilds archive paths and updates the capture-box button icons. m_mthInitialPrintDataByTwo must
 * run first. It reads the form fields, a configured title, fonts, a logo and up to six checked
 * image files into a fresh value object. m_mthPrintPageByTwo then draws that object once per
 * print-page event. The public m_intCurrentpage counter picks the text page (1) or the image page
 * (2), and the text page asks for one more page when images exist. The print cursor fields m_intY,
 * m_intLeftX and m_intX are set again at the start of every page. m_mthOKCardCaptrueConnect
 * switches the capture view and passes its box status to m_mthResetSign, which swaps the button
 * image keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;

using jalmeDor.Ris.ValueObject;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Pacs.Control.Dicom.Gui;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;


namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声报告输入控制器子类
    /// </summary>
    public partial class clsCtlBultrasoundWorkStation_SZ : clsController_Base
    {
        /// <summary>
        /// 超声报告输入类对象
        /// </summary>
        private frmBultrasoundWorkStation_SZ m_objViewer;
        /// <summary>
        /// 检查数据值对象
        /// </summary>
        private clsBultraSoundVO m_objBultraSoundVo;
        /// <summary>
        /// 医院名称字体（打印）
        /// </summary>
        private Font objFontHjalririaTitle;
        /// <summary>
        /// 医院常规字体（打印）
        /// </summary>
        private Font objFontNormal;
        /// <summary>
        /// 医院常规字体（打印 无加粗）
        /// </summary>
        private Font objFontNormaler;
        /// <summary>
        /// 加粗字体（打印）
        /// </summary>
        private Font objFontBold;
        /// <summary>
        /// 加粗字体（打印标题）
        /// </summary>
        private Font objFontBoldReportTitle;
        /// <summary>
        /// 打印LOGO
        /// </summary>
        private Image objImage;
        /// <summary>
        /// 医院名称
        /// </summary>
        private string m_strHjalririaName;
        /// <summary>
        /// 报告标题，例如：B超检查报告单
        /// </summary>
        private string m_strReportTitle;
        /// <summary>
        /// 打印控制量、偏移量
        /// </summary>
        private float m_intY, m_intLeftX, m_intX;
        /// <summary>
        /// 图片路径集合
        /// </summary>
        public List<clsRISImageInfo> m_lstImage;
        /// <summary>
        /// 当前打印页数
        /// </summary>
        public int m_intCurrentpage;
        /// <summary>
        /// 图片存储路径
        /// </summary>
        private string m_strDefaultArchiveFolder;
        /// <summary>
        /// 打印输出
        /// </summary>
        /// <param name="e"></param>
        public void m_mthPrintPageByTwo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Without a value object nothing is drawn and HasMorePages stays false, so the print
            // job ends on this page.
            if (m_objBultraSoundVo == null)
            {
                return;
            }
            // The cursor is set again on each page as fractions of the page bounds, which
            // PrintPageEventArgs gives in hundredths of an inch; for an A4 page of 827 by 1169
            // this gives a start y of about 35.1, a left margin of about 37.2 and a logo x of
            // about 82.7.
            m_intY = e.PageBounds.Height * 0.03f;
            m_intLeftX = e.PageBounds.Width * 0.045f;
            m_intX = e.PageBounds.Width * 0.1f;

            // Fixed height of the layout box for each of the two text blocks on the text page;
            // text that does not fit inside it is clipped by DrawString.
            int p_intTextHeight = 400;
            string p_strText = string.Empty;
            //打印徽标
            try
            {
                // Any failure while drawing the logo, including a null image, is swallowed; the
                // cursor advance on the next line then does not happen, so the header starts
                // higher.
                e.Graphics.DrawImage(this.objImage, m_intX - 10f, m_intY + 10);
                m_intY = m_intY + objImage.Height - 25;
            }
            catch { }
            // The font size is parsed from the combo box again here, as it is during
            // initialisation; a blank or non-numeric entry falls back to 12.
            int p_intFontSize = 12;
            if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
            {
                try
                {
                    p_intFontSize = Convert.ToInt32(m_objViewer.m_cboFontSize.Text);
                }
                catch
                {
                    p_intFontSize = 12;
                }
            }
            // Extra horizontal gap between each label and its value; size 10 gives (12-10)*5 = 10
            // units more, and size 14 gives -10, pulling the value 10 units closer to its label.
            int offset = (12 - p_intFontSize) * 5;

            // The hospital name is centred: x = (page width - measured width) / 2, drawn 20 units
            // above the cursor so that it sits close to the logo.
            SizeF p_objSize = e.Graphics.MeasureString(m_strHjalririaName, this.objFontHjalririaTitle);
            e.Graphics.DrawString(m_strHjalririaName, this.objFontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - p_objSize.Width) / 2, m_intY - 20f);//标题
            m_intY += 20f;

            p_objSize = e.Graphics.MeasureString(m_strReportTitle, this.objFontBoldReportTitle);
            e.Graphics.DrawString(m_strReportTitle, this.objFontBoldReportTitle, Brushes.Black, (e.PageBounds.Width - p_objSize.Width) / 2, m_intY);//标题
            m_intY += 10f;

            // The check date is placed right of centre at 75% of the page width minus 40, on the
            // line just below the report title.
            e.Graphics.DrawString("检查时间:" + m_objBultraSoundVo.m_strCheckTime, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.75f - 40f, m_intY + 5f);
            m_intY += 23f;
            // First horizontal rule, 30 units in from each page edge.
            e.Graphics.DrawLine(Pens.Black, 30, m_intY, e.PageBounds.Width - 30, m_intY);//下划线1
            m_intY += 10f;
            e.Graphics.DrawString("姓名:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);//姓名
            // Labels are drawn in the 11-point bold font, but their width is measured in the
            // normal font, so each value starts at the column x plus that measured width plus the
            // offset; the four columns sit at 4.5%, 31%, 51% and 65% of the page width.
            p_objSize = e.Graphics.MeasureString("姓名:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + p_objSize.Width + offset, m_intY);//姓名

            e.Graphics.DrawString("性别:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);//性别
            p_objSize = e.Graphics.MeasureString("性别:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + p_objSize.Width + offset, m_intY);//性别

            e.Graphics.DrawString("年龄:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);//年龄
            p_objSize = e.Graphics.MeasureString("年龄:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + p_objSize.Width + offset, m_intY);//年龄

            e.Graphics.DrawString("超声号:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);//超声检查号
            p_objSize = e.Graphics.MeasureString("超声号:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + p_objSize.Width + offset, m_intY);//超声检查号

            // The second row uses the same four column positions, 30 units below the first row.
            m_intY += 30f;
            e.Graphics.DrawString("申请科室:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);//申请科室
            p_objSize = e.Graphics.MeasureString("申请科室:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strDepName, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + p_objSize.Width + offset, m_intY);//申请科室

            e.Graphics.DrawString("申请医生:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);//送检医师
            p_objSize = e.Graphics.MeasureString("申请医生:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strApplyDoctor, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + p_objSize.Width + offset, m_intY);//送检医师

            e.Graphics.DrawString("床号:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);//床号
            p_objSize = e.Graphics.MeasureString("床号:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + p_objSize.Width + offset, m_intY);//床号

            e.Graphics.DrawString("住院号:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);//住院号
            p_objSize = e.Graphics.MeasureString("住院号:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + p_objSize.Width + offset, m_intY);//住院号

            //口腔医院版本只打印检查部位，不打印临床诊断
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JKY
                || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.JKYDental))
            {
                // With either hospital setting only the check-part row is printed, so the header
                // is one row shorter than in the other branch.
                m_intY += 30f;
                e.Graphics.DrawString("检查部位:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);//检查部位
                p_objSize = e.Graphics.MeasureString("检查部位:", this.objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + p_objSize.Width + offset, m_intY);//检查部位
            }
            else
            {
                // Every other setting prints a clinical-diagnosis row and then the check-part row,
                // each 30 units apart.
                m_intY += 30f;
                e.Graphics.DrawString("临床诊断:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);//送检诊断
                p_objSize = e.Graphics.MeasureString("临床诊断:", this.objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strClinicalDiano, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + p_objSize.Width + offset, m_intY);//送检诊断

                m_intY += 30f;
                e.Graphics.DrawString("检查部位:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);//检查部位
                p_objSize = e.Graphics.MeasureString("检查部位:", this.objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + p_objSize.Width + offset, m_intY);//检查部位
            }

            // Second rule, 2 units below the cursor; the page body starts 30 units under it.
            m_intY += 23f;
            e.Graphics.DrawLine(Pens.Black, 30, m_intY + 2, e.PageBounds.Width - 30, m_intY + 2);//下划线1
            m_intY += 30;
            //------------------------第2页打印内容-------------------------//
            if (this.m_objViewer.blnOnlyPrintPic)
            {
                // In picture-only mode the page number comes from the viewer instead of the
                // counter; an intPrintPage of 1 gives page 2, so the image page is drawn and the
                // text block is skipped.
                m_intCurrentpage = m_objViewer.intPrintPage + 1;
            }
            // Image layouts run only on page 2. There is one branch for each count from one to
            // six, which matches the loader's cap of six images.
            if (this.m_intCurrentpage == 2 && m_objBultraSoundVo.m_objPictrueArr.Count > 0)
            {
                System.Drawing.Image p_objTempImg = null;
                // A single image is centred horizontally at the cursor.
                if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                {
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(p_objTempImg, (e.PageBounds.Width - p_objTempImg.Width) / 2, m_intY);
                    m_intY += 30 + p_objTempImg.Height;
                    p_intTextHeight = 230;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                {
                    // Two images are stacked in one column, both at the x that centres the first
                    // image, with 30 units between them.
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    m_intLeftX = (e.PageBounds.Width - p_objTempImg.Width) / 2;
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    m_intY = m_intY + 30f + p_objTempImg.Height;
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[1];

                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    m_intY += 30 + p_objTempImg.Height;
                    p_intTextHeight = 230;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                {
                    // Three images: the first is centred on its own row, then two more sit side by
                    // side with a 30-unit gap. If each is 205 wide on an 827-wide page, row one
                    // starts at 311 and row two at (827-410-30)/2 = 193.5 and 428.5.
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    m_intLeftX = (e.PageBounds.Width - p_objTempImg.Width) / 2;
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);

                    // The second row is centred using the width of the first image, so it lines up
                    // only when all three images are the same width.
                    m_intLeftX = (e.PageBounds.Width - p_objTempImg.Width * 2 - 30) / 2;
                    m_intY = m_intY + 30f + p_objTempImg.Height;
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    m_intLeftX = m_intLeftX + p_objTempImg.Width + 30;
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);

                    m_intY += 30 + p_objTempImg.Height; ;
                    p_intTextHeight = 230;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                {
                    // Four images form a 2 by 2 grid with a 50-unit gap between the columns. The
                    // second column starts one image width plus 50 after the first, and each row
                    // moves the cursor down by the image height plus 30.
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    m_intLeftX = (e.PageBounds.Width - p_objTempImg.Width * 2 - 50) / 2;
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX + p_objTempImg.Width + 50f, m_intY);
                    m_intY += 30 + p_objTempImg.Height;

                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX + p_objTempImg.Width + 50f, m_intY);
                    m_intY = m_intY + 30f + p_objTempImg.Height;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 5)
                {
                    // Five images: one centred row, then two rows of two with a 30-unit gap.
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    m_intLeftX = (e.PageBounds.Width - p_objTempImg.Width) / 2;
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    m_intY = m_intY + 30f + p_objTempImg.Height;

                    // The two-column x is computed from the first image's width before the second
                    // image is fetched.
                    m_intLeftX = (e.PageBounds.Width - p_objTempImg.Width * 2 - 30) / 2;
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX + p_objTempImg.Width + 30f, m_intY);
                    m_intY = m_intY + 30f + p_objTempImg.Height;

                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX + p_objTempImg.Width + 30f, m_intY);

                    m_intY += 30 + p_objTempImg.Height;
                    p_intTextHeight = 230;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 6)
                {
                    // Six images form three rows of two with a 60-unit gap. If each is 260 wide on
                    // an 827-wide page, the columns start at (827-520-60)/2 = 123.5 and 443.5.
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    m_intLeftX = (e.PageBounds.Width - p_objTempImg.Width * 2 - 60) / 2;
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX + p_objTempImg.Width + 60f, m_intY);
                    m_intY = m_intY + p_objTempImg.Height + 30;

                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX + p_objTempImg.Width + 60f, m_intY);
                    m_intY = m_intY + p_objTempImg.Height + 30;

                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX, m_intY);
                    p_objTempImg = (System.Drawing.Image)m_objBultraSoundVo.m_objPictrueArr[5];
                    e.Graphics.DrawImage(p_objTempImg, m_intLeftX + p_objTempImg.Width + 60f, m_intY);
                    m_intY += p_objTempImg.Height + 30;

                }
            }
            //------------------------第2页打印内容-------------------------//
            if (m_intCurrentpage == 1)
            {
                // Text page: each heading is at 5% of the page width and its text starts 15 units
                // right of m_intLeftX. Here m_intLeftX still holds the 4.5% margin, because the
                // image branches that change it run only on page 2.
                p_strText = "超声所见:";
                e.Graphics.DrawString(p_strText, this.objFontBold, Brushes.Black, e.PageBounds.Width * 0.05f, m_intY);//超声所见
                m_intY += 20f;
                m_intX = m_intLeftX + 10;

                // The box width works out to page width - m_intLeftX - 60; with the A4 numbers
                // above that is about 729.8 units. The finding text wraps inside that box and is
                // clipped at p_intTextHeight.
                e.Graphics.DrawString(this.m_objBultraSoundVo.m_strBultraSoundSee, this.objFontNormal, Brushes.Black, new RectangleF(m_intLeftX + 15f, m_intY, e.PageBounds.Width - m_intX - 50, p_intTextHeight));

                p_strText = "超声提示:";
                // The tip heading goes at a fixed distance below the box, however much of the
                // finding text was actually drawn.
                m_intY += p_intTextHeight + 10;
                e.Graphics.DrawString(p_strText, this.objFontBold, Brushes.Black, e.PageBounds.Width * 0.05f, m_intY);//超声提示
                m_intY += 30f;
                m_intX = m_intLeftX + 10;

                e.Graphics.DrawString(this.m_objBultraSoundVo.m_strBultraSoundTip, this.objFontNormal, Brushes.Black, new RectangleF(m_intLeftX + 15, m_intY, e.PageBounds.Width - m_intX - 50, p_intTextHeight));

                // When any image was loaded, another page is requested and the counter moves to 2,
                // so the next call draws the image page. This method only ever increments the
                // counter, so it has to hold 1 when the job starts.
                if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
                {
                    e.HasMorePages = true;
                    m_intCurrentpage++;
                }
            }
            // The footer rule and the doctor line are drawn at 92% of the page height on every
            // page, whatever the cursor reached above.
            m_intY = e.PageBounds.Height * 0.92f;
            e.Graphics.DrawLine(Pens.Black, 30, m_intY, e.PageBounds.Width - 30, m_intY);//下划线2
            m_intY += 18;
            p_strText = " 祝您身体健康！ 此报告单仅供临床参考！   检查医师:" + m_objBultraSoundVo.m_strCheckDoctor + "      医生确认：";
            e.Graphics.DrawString(p_strText, this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06f, m_intY);//检查医师
        }
        /// <summary>
        /// 初始化打印参数
        /// </summary>
        public void m_mthInitialPrintDataByTwo()
        {
            // Prepares everything the page method reads: title, fonts, hospital name, logo and the
            // value object with its images. Each call replaces the previous value object.
            string p_strRootPath = "";
            clsPublic p_objPublic = new clsPublic();
            //报告标题
            this.m_strReportTitle = p_objPublic.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");

            this.m_strHjalririaName = "";
            // The size parsed here fixes the normal font. The print method parses the combo again
            // only for the label offset, so changing the combo between the two calls makes them
            // disagree.
            int p_intFontSize = 12;
            //医院常规字体
            if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
            {
                try
                {
                    p_intFontSize = Convert.ToInt32(m_objViewer.m_cboFontSize.Text);
                }
                catch
                {
                    p_intFontSize = 12;
                }
            }

            // Only the normal font follows the chosen size. The titles use 20 bold and 25, the
            // section headings use 12 bold and the labels use 11 bold, in either face.
            string p_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Names containing this text get the 楷体 face for every font. Others use 宋体, except the
            // hjalriria title, which is 楷体 in both cases.
            if (p_strHjalririaName.IndexOf("茶山") > -1)
            {
                this.objFontBoldReportTitle = new Font("楷体_GB2312", 20, FontStyle.Bold);
                this.objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                this.objFontNormal = new Font("楷体_GB2312", p_intFontSize);
                this.objFontBold = new Font("楷体_GB2312", 12, FontStyle.Bold);
                this.objFontNormaler = new Font("楷体_GB2312", 11, FontStyle.Bold);
            }
            else
            {
                this.objFontBoldReportTitle = new Font("宋体", 20, FontStyle.Bold);
                this.objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                this.objFontNormal = new Font("宋体", p_intFontSize);
                this.objFontBold = new Font("宋体", 12, FontStyle.Bold);
                this.objFontNormaler = new Font("宋体", 11, FontStyle.Bold);
            }
            // Names of six characters or fewer get an ideographic space after each character to
            // spread them out, so a four-character name becomes eight characters ending in a
            // space. Longer names are kept as they are, and an empty name stays empty.
            if (p_strHjalririaName.Length <= 6)
            {
                for (int i = 0; i < p_strHjalririaName.Length; i++)
                {
                    this.m_strHjalririaName += p_strHjalririaName.Substring(i, 1) + "　";
                }
            }
            else
            {
                this.m_strHjalririaName = p_strHjalririaName;
            }
            //Logo
            objImage = jalmeDor.Pub.Utility.clsCommon.m_mthGetLogo(Application.StartupPath + "\\Logo", out p_strRootPath);
            // Every report field is copied from the viewer's controls at this moment, so edits
            // made after this call do not reach the printout until it runs again.
            m_objBultraSoundVo = new clsBultraSoundVO();
            m_objBultraSoundVo.m_strPatientName = this.m_objViewer.m_txtName.Text;
            m_objBultraSoundVo.m_strSex = this.m_objViewer.m_cboSex.Text;
            m_objBultraSoundVo.m_strDepName = this.m_objViewer.m_txtDept.Text;
            m_objBultraSoundVo.m_strBedNo = this.m_objViewer.m_txtBedNO.Text;
            m_objBultraSoundVo.m_strBultraSoundNo = this.m_objViewer.m_txtBultraSoundID.Text;
            m_objBultraSoundVo.m_strBihNo = this.m_objViewer.m_txtInPatientID.Text;
            m_objBultraSoundVo.m_strApplyDoctor = this.m_objViewer.m_txtApplyDoctor.SelectedText;
            m_objBultraSoundVo.m_strCheckPart = this.m_objViewer.m_txtCheckPart.Text;
            m_objBultraSoundVo.m_strClinicalDiano = this.m_objViewer.m_txtDeliverOrganism.Text;
            m_objBultraSoundVo.m_strBultraSoundSee = this.m_objViewer.m_txtPatholoySaw.Text;
            m_objBultraSoundVo.m_strBultraSoundTip = this.m_objViewer.m_txtPatholoyDiagnoses.Text;
            // The check date is printed as year-month-day only, with no time part.
            m_objBultraSoundVo.m_strCheckTime = this.m_objViewer.m_dtpRecordDate.Value.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = this.m_objViewer.m_txtReportDoctor.SelectedText.Trim();
            m_objBultraSoundVo.m_strAge = this.m_objViewer.m_txtAge.Text;
            // The picture list is always created, even when empty, so the Count tests in the print
            // method never meet null.
            m_objBultraSoundVo.m_objPictrueArr = new ArrayList();
            List<string> lstPath = null;//路径数组
            // Only entries that are non-null, checked, named and still present on disk are kept as
            // paths to load.
            if (this.m_lstImage != null && this.m_lstImage.Count > 0)
            {
                lstPath = new List<string>();
                foreach (clsRISImageInfo p_objTemp in m_lstImage)
                {
                    if (p_objTemp != null
                        && p_objTemp.m_blnIsChecked
                        && !string.IsNullOrEmpty(p_objTemp.m_strFileName)
                        && File.Exists(p_objTemp.m_strFileName))
                    {
                        lstPath.Add(p_objTemp.m_strFileName);
                    }
                }
                // The target resize box depends on the number of paths: 1 gives 300x260, 2 gives
                // 260x220, 3 gives 205x205 and 4 or more gives 260x160. Files that fail to load
                // are skipped, so four paths with one unreadable file leave three 260x160 images,
                // which are then printed with the three-image layout.
                Image p_objTempimage = null;
                if (lstPath.Count == 1)
                {
                    p_objTempimage = null;
                    p_objTempimage = m_mthGetImageObjRead(lstPath[0].ToString());
                    if (p_objTempimage != null)
                    {
                        p_objTempimage = jalmeDor.Ris.Opr.US.Gui.clsResizeImage.Apply((Bitmap)p_objTempimage, 300, 260);
                        this.m_objBultraSoundVo.m_objPictrueArr.Add(p_objTempimage);
                    }
                }
                else if (lstPath.Count == 2)
                {
                    p_objTempimage = null;
                    p_objTempimage = m_mthGetImageObjRead(lstPath[0].ToString());
                    if (p_objTempimage != null)
                    {
                        p_objTempimage = jalmeDor.Ris.Opr.US.Gui.clsResizeImage.Apply((Bitmap)p_objTempimage, 260, 220);
                        this.m_objBultraSoundVo.m_objPictrueArr.Add(p_objTempimage);
                    }
                    p_objTempimage = null;
                    p_objTempimage = m_mthGetImageObjRead(lstPath[1].ToString());
                    if (p_objTempimage != null)
                    {
                        p_objTempimage = jalmeDor.Ris.Opr.US.Gui.clsResizeImage.Apply((Bitmap)p_objTempimage, 260, 220);
                        this.m_objBultraSoundVo.m_objPictrueArr.Add(p_objTempimage);
                    }
                }
                else if (lstPath.Count == 3)
                {
                    p_objTempimage = null;
                    p_objTempimage = m_mthGetImageObjRead(lstPath[0].ToString());
                    if (p_objTempimage != null)
                    {
                        p_objTempimage = jalmeDor.Ris.Opr.US.Gui.clsResizeImage.Apply((Bitmap)p_objTempimage, 205, 205);
                        this.m_objBultraSoundVo.m_objPictrueArr.Add(p_objTempimage);
                    }
                    p_objTempimage = null;
                    p_objTempimage = m_mthGetImageObjRead(lstPath[1].ToString());
                    if (p_objTempimage != null)
                    {
                        p_objTempimage = jalmeDor.Ris.Opr.US.Gui.clsResizeImage.Apply((Bitmap)p_objTempimage, 205, 205);
                        this.m_objBultraSoundVo.m_objPictrueArr.Add(p_objTempimage);
                    }
                    p_objTempimage = null;
                    p_objTempimage = m_mthGetImageObjRead(lstPath[2].ToString());
                    if (p_objTempimage != null)
                    {
                        p_objTempimage = jalmeDor.Ris.Opr.US.Gui.clsResizeImage.Apply((Bitmap)p_objTempimage, 205, 205);
                        this.m_objBultraSoundVo.m_objPictrueArr.Add(p_objTempimage);
                    }
                }
                else if (lstPath.Count >= 4)
                {
                    // Six or more usable paths load at most the first six images.
                    int intnum = lstPath.Count;
                    // At most the first six usable paths are loaded.
                    if (lstPath.Count > 6)
                    {
                        intnum = 6;
                    }
                    for (int i = 0; i < intnum; i++)
                    {
                        p_objTempimage = null;
                        p_objTempimage = m_mthGetImageObjRead(lstPath[i].ToString());
                        if (p_objTempimage != null)
                        {
                            p_objTempimage = jalmeDor.Ris.Opr.US.Gui.clsResizeImage.Apply((Bitmap)p_objTempimage, 260, 160);
                            this.m_objBultraSoundVo.m_objPictrueArr.Add(p_objTempimage);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 获得机器名
        /// </summary>
        /// <returns></returns>
        private string m_strGetHostName()
        {
            // Returns the local machine's DNS host name.
            return System.Net.Dns.GetHostName();
        }
        /// <summary>
        /// 重新构建zip路径，即将OnlineSheet替换为data
        /// </summary>
        /// <param name="p_strFileName">需要替换的路径</param>
        /// <param name="p_strRebuildFileName">返回对应data的路径</param>
        /// <param name="p_strZipPath">返回对应data的wordzip的完整路径</param>
        /// <param name="p_strUnZipPath">返回对应data的wordzip的目录路径</param>
        private void m_mthRebuildPath
            (string p_strFileName, out string p_strRebuildFileName, out string p_strZipPath, out string p_strUnZipPath)
        {
            // All outputs start empty. The rebuild applies only when the archive folder name
            // appears in the path with text both before and after it, because the split drops
            // empty parts.
            p_strRebuildFileName = "";
            p_strZipPath = "";
            p_strUnZipPath = "";
            bool p_blnIsRebuild = false;
            if (!string.IsNullOrEmpty(p_strFileName)
                && p_strFileName.Contains(this.m_strDefaultArchiveFolder))
            {
                // For example, with the folder Arch and the file C:\old\Arch\2\a.doc, the parts
                // are C:\old\ and \2\a.doc. The rebuilt name is then the startup path, a
                // backslash, Arch and \2\a.doc. If the folder appears twice, anything after the
                // second occurrence is dropped.
                string[] p_strlstRebuildPath = p_strFileName.Split(new string[] { this.m_strDefaultArchiveFolder }, StringSplitOptions.RemoveEmptyEntries);
                if (p_strlstRebuildPath != null && p_strlstRebuildPath.Length > 1)
                {
                    p_blnIsRebuild = true;
                    p_strRebuildFileName = string.Format("{0}\\{1}{2}", Application.StartupPath, this.m_strDefaultArchiveFolder, p_strlstRebuildPath[1].ToString().Trim());
                    // The zip path is the rebuilt name with .zip appended; the second format
                    // argument is not used by the pattern.
                    p_strZipPath = string.Format("{0}.zip", p_strRebuildFileName, p_strlstRebuildPath[1].ToString().Trim());
                    p_strUnZipPath = p_strRebuildFileName.Substring(0, p_strRebuildFileName.LastIndexOf("\\") + 1); ;
                }
            }
            // Fallback: the name is kept and gets .zip appended. The directory is everything up to
            // the last backslash, or an empty string when there is none. A null name reaches
            // Substring here and throws.
            if (!p_blnIsRebuild)
            {
                p_strRebuildFileName = p_strFileName;
                p_strZipPath = string.Format("{0}.zip", p_strFileName);
                p_strUnZipPath = p_strFileName.Substring(0, p_strFileName.LastIndexOf("\\") + 1); ;
            }
        }
        /// <summary>
        /// 根据给定的图像文件绝对路径得到窗口图像对象
        /// </summary>
        /// <param name="path">图像的绝对路径地址</param>
        /// <returns>窗口图像对象</returns>
        internal Image m_mthGetImageObj(String path)
        {
            FileStream fs = null;
            try
            {
                // For a .dcm path the file itself is not opened. The first frame exported from the
                // viewer's image control is returned instead.
                if (path.EndsWith(".dcm"))
                {
                    return this.m_objViewer.m_ctlVBox.ExportBmp(0);
                }
                else
                {
                    // This overload of the FileStream constructor asks for read and write access,
                    // so a read-only file or one locked elsewhere fails. The failure is reported
                    // in the catch block and the method returns null.
                    fs = new FileStream(path, FileMode.Open);
                    Image image = null;
                    if (fs != null)
                    {
                        // The decoded image is copied into a new Bitmap so that the stream can be
                        // closed in finally without invalidating the returned image.
                        using (Image p_objSrc = Image.FromStream(fs))
                        {
                            image = new Bitmap(p_objSrc);
                        }

                    }
                    return image;
                }
            }
            catch (System.Exception exp)
            {
                // Failures show the full exception in a message box, are logged, and the method
                // returns null.
                MessageBox.Show(exp.ToString());
                new jalmeDor.Pub.Utility.clsLogText().LogError(exp);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return null;
        }
        /// <summary>
        /// 根据给定的图像文件绝对路径得到窗口图像对象（只读模式）
        /// </summary>
        /// <param name="path">图像的绝对路径地址</param>
        /// <returns>窗口图像对象</returns>
        internal Image m_mthGetImageObjRead(String path)
        {
            FileStream fs = null;
            try
            {
                // Read-only access with shared reading lets this loader open files that other
                // readers have open. The initialisation loader uses it, and it skips any null
                // result.
                fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                Image image = null;
                if (fs != null)
                {
                    using (Image p_objSrc = Image.FromStream(fs))
                    {
                        image = new Bitmap(p_objSrc);
                    }
                }
                return image;
            }
            catch (System.Exception exp)
            {
                // Failures are only logged, with this method's name as a prefix, and the caller
                // receives null.
                jalmeDor.Pub.Utility.clsLogText p_objLog = new jalmeDor.Pub.Utility.clsLogText();
                p_objLog.LogError("[m_mthGetImageObjRead]" + exp.Message);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            return null;
        }
        /// <summary>
        /// 根据byte数组转化为图像对象
        /// </summary>
        /// <param name="p_bytImage">byte数组</param>
        /// <returns>图像对象</returns>
        private Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            // Null input gives null. Bytes that are not a valid image make the Bitmap constructor
            // throw an ArgumentException, which is not caught here.
            Image image = null;
            if (p_bytImage != null)
            {
                // The Bitmap keeps reading from the memory stream, so the stream has to stay alive
                // as long as the image.
                image = new Bitmap(new System.IO.MemoryStream(p_bytImage));
            }
            return image;
        }
        /// <summary>
        /// 采图卡接口调用,读取采集盒中的图片
        /// </summary>
        public void m_mthOKCardCaptrueConnect()
        {
            // The connect button is disabled while the switch runs and re-enabled in finally, even
            // when an exception is logged.
            m_objViewer.m_btnConnect.Enabled = false;
            try
            {
                // Nothing happens unless the viewer's process flag is set and the capture view
                // exists.
                if (m_objViewer.ProcessSign && null != m_objViewer.m_objOKImgView)
                {
                    int p_intCheckState = 0;
                    string p_strCheckContent = "", p_strCheckContentEntry = "";
                    // The check-box state is read from the viewer and passed to the capture view
                    // for display and analysis before the capture is switched.
                    m_objViewer.GetCheckBoxsState(ref p_intCheckState, ref p_strCheckContent, ref p_strCheckContentEntry);
                    m_objViewer.m_objOKImgView.m_mthSetCheckState4Show(p_intCheckState, p_strCheckContent);
                    m_objViewer.m_objOKImgView.m_mthSetCheckState4Analysis(p_strCheckContentEntry);
                    m_objViewer.m_objOKImgView.m_mthCaptrueSwitch();//转为截图状态
                    // The box status read after the switch drives the button icons.
                    m_mthResetSign(m_objViewer.m_objOKImgView.BoxStatus);
                }
            }
            catch (Exception p_excError)
            {
                jalmeDor.Pub.Utility.clsLogText p_objLog = new jalmeDor.Pub.Utility.clsLogText();
                p_objLog.LogError(p_excError.Message);
            }
            finally
            {
                m_objViewer.m_btnConnect.Enabled = true;
            }
        }
        /// <summary>
        /// 依据当前采图卡接口盒状态转化为控制按钮图片状态
        /// </summary>
        /// <param name="p_intStatus">采图卡接口盒状态</param>
        public void m_mthResetSign(int p_intStatus)
        {
            // Each status sets both buttons and keeps the hover state: enter keys map to enter
            // keys and leave keys to leave keys. A key that matches neither source key, including
            // one that already shows the target, becomes the leave variant. Statuses other than 0
            // to 3 change nothing.
            switch (p_intStatus)
            {
                // Status 0 shows the get icon on the connect button and the analysis icon on the
                // analysis button.
                case 0://截图,保留视频<-设为视频,复位分析->转为分析
                    if (this.m_objViewer.m_btnConnect.ImageKey == "circle_stop_enter.png")
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_get_enter.png";
                    }
                    else if (this.m_objViewer.m_btnConnect.ImageKey == "circle_stop_leave.png")
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_get_leave.png";
                    }
                    else
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_get_leave.png";
                    }
                    // The analysis button turns from stop back to the analysis icon.
                    if (this.m_objViewer.m_btnAnalysis.ImageKey == "circle_stop_enter.png")
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_ana_enter.png";
                    }
                    else if (this.m_objViewer.m_btnAnalysis.ImageKey == "circle_stop_leave.png")
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_ana_leave.png";
                    }
                    else
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_ana_leave.png";
                    }
                    break;
                // Status 1 shows the stop icon on the connect button and the analysis icon on the
                // analysis button.
                case 1://视频,保留截图,复位分析<-转为分析
                    if (this.m_objViewer.m_btnConnect.ImageKey == "circle_get_enter.png")
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_stop_enter.png";
                    }
                    else if (this.m_objViewer.m_btnConnect.ImageKey == "circle_get_leave.png")
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_stop_leave.png";
                    }
                    else
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_stop_leave.png";
                    }
                    if (this.m_objViewer.m_btnAnalysis.ImageKey == "circle_stop_enter.png")
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_ana_enter.png";
                    }
                    else if (this.m_objViewer.m_btnAnalysis.ImageKey == "circle_stop_leave.png")
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_ana_leave.png";
                    }
                    else
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_ana_leave.png";
                    }
                    break;
                // Status 2 shows the stop icon on both buttons.
                case 2://视频,保留截图,复位分析<-设为分析
                    if (this.m_objViewer.m_btnConnect.ImageKey == "circle_get_enter.png")
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_stop_enter.png";
                    }
                    else if (this.m_objViewer.m_btnConnect.ImageKey == "circle_get_leave.png")
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_stop_leave.png";
                    }
                    else
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_stop_leave.png";
                    }
                    if (this.m_objViewer.m_btnAnalysis.ImageKey == "circle_ana_enter.png")
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_stop_enter.png";
                    }
                    else if (this.m_objViewer.m_btnAnalysis.ImageKey == "circle_ana_leave.png")
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_stop_leave.png";
                    }
                    else
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_stop_leave.png";
                    }
                    break;
                // Status 3 shows the get icon on the connect button and the stop icon on the
                // analysis button.
                case 3://截图,保留视频<-设为切图,视频复位<-设为切图,分析复位<-设为分析
                    if (this.m_objViewer.m_btnConnect.ImageKey == "circle_stop_enter.png")
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_get_enter.png";
                    }
                    else if (this.m_objViewer.m_btnConnect.ImageKey == "circle_stop_leave.png")
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_get_leave.png";
                    }
                    else
                    {
                        this.m_objViewer.m_btnConnect.ImageKey = "circle_get_leave.png";
                    }
                    if (this.m_objViewer.m_btnAnalysis.ImageKey == "circle_ana_enter.png")
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_stop_enter.png";
                    }
                    else if (this.m_objViewer.m_btnAnalysis.ImageKey == "circle_ana_leave.png")
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_stop_leave.png";
                    }
                    else
                    {
                        this.m_objViewer.m_btnAnalysis.ImageKey = "circle_stop_leave.png";
                    }
                    break;
            }
        }
    }
}
