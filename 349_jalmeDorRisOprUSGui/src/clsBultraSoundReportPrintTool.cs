/*
 * Builds a printed ultrasound report and paints it one page at a time from PrintPageEventArgs
 * handlers. m_objGetDataStream calls m_mthInitialPrintData, which loads the report through a
 * service proxy, picks fonts and the spaced hjalriria title, and fetches the selected images into
 * m_objBultraSoundVo. Each image is fetched through m_mthZipToDownload, which rebuilds a local
 * path, compares hashes, downloads, unzips and then loads it. Report fields are then copied into
 * both the returned VO and m_objBultraSoundVo. The override m_mthPrintFrame draws the title block,
 * the logo, the images on the first page, the findings and tip blocks and the footer, advancing
 * the shared cursor m_intY. The page counters and printed flags carry over between PrintPage
 * events, and the frame draws nothing until m_objBultraSoundVo has been created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.Opr.US.Gui.FileManager;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// Members such as m_obj_T_VO, m_blnIsPrinted, m_penDash, m_fntContent, m_LstPrintImageID,
    /// m_StrPatientID and m_blnPrintImage are not declared here and are used as inherited from
    /// clsApplyReportPrintBase.
    /// </summary>
    public class clsBultraSoundReportPrintTool : clsApplyReportPrintBase
    {
        #region 变量

        string m_strReportTitle = "";
        string m_strDiagTitle = "";
        string m_strTemp = "";
        private Image m_objImageHjalririaFlag;
        private clsBultraSoundVO m_objBultraSoundVo;
        private Font objFontHjalririaTitle;
        private Font objFontNormal;
        private Font objFontNormaler;
        private Font objFontBold;    // 黑体的Ｂｏｌｄ
        private Font objFontBoldReportTitle;
        /// <summary>
        /// 文兴字体
        /// </summary>
        private Font objFontWenXing;
        /// <summary>
        /// Vertical print cursor. m_mthPrintTitle resets it on every page, each drawing step moves
        /// it down, and the page-break tests compare it against 92% of the page height.
        /// </summary>
        private float m_intY = 0;
        /// <summary>
        /// Left margin, set to 4.5% of the page width by m_mthPrintTitle. m_intX is a scratch x
        /// position used for second-column images and for text box widths.
        /// </summary>
        private float m_intLeftX = 0;
        private float m_intX = 0;
        /// <summary>
        /// Both counters start at 1, and each page break in m_mthPrintFrame adds one to each of
        /// them. The footer prints them as page n of total, and nothing in this class resets them.
        /// </summary>
        public int m_intCurrentpage = 1;
        public int m_intTotalPage = 1;
        public bool m_blnSeePrinted = false;
        public bool m_blnTipPrinted = false;
        /// <summary>
        /// Logo image that m_mthInitialPrintData loads from the Logo folder under the startup path.
        /// m_mthPrintLogo draws it when no setting-9912 image file was drawn.
        /// </summary>
        private Image objImage;
        private string m_strHjalririaName;
        /// <summary>
        /// Report loaded by m_mthInitialPrintData. When it is null, no images are fetched and
        /// m_objGetDataStream returns an empty VO without filling m_objBultraSoundVo.
        /// </summary>
        private clsUltraSoundReport m_objReport;
        /// <summary>
        /// Raw value of setting 7009, read in the constructor. It stays "0" only until the
        /// constructor has run.
        /// </summary>
        private string m_strImageFormOSS = "0";
        /// <summary>
        /// Folder marker that m_mthRebuildPath looks for in stored file names. The text after it is
        /// re-rooted under the application startup path.
        /// </summary>
        private string m_strDefaultArchiveFolder = "DcmImageArchive\\";
        #endregion

        /// <summary>
        /// Created inside m_mthZipToDownload on each call when m_strImageFormOSS is neither blank
        /// nor "0". It is used only in that same case.
        /// </summary>
        private IObjectStorage ObjectStorage = null;

        public clsBultraSoundReportPrintTool()
        {
            // Setting 7009 for this hjalriria chooses the image source. Blank or "0" downloads
            // through the file service; any other value is parsed as an int for
            // GARROTRAObjectStorageTool.Create.
            m_strImageFormOSS = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7009", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 打印的方法

        /// <summary>
        /// Draws a fixed-coordinate layout from the base VO m_obj_T_VO. The layout has a two-row
        /// patient header, a findings box, the images through the base m_blnPrintImage, a diagnosis
        /// block at 65% of page height and a footer at 93%.
        /// </summary>
        private void m_mthPrintFrame(PrintPageEventArgs e)
        {
            // c is the x cursor, h is the y cursor and hSpan is the row step. w1 and w2 are the
            // label and value widths, and the right edge of every rule and text box is fixed at
            // 790.
            int c = 40;
            int h = 130;
            int hSpan = 30;
            int w1 = 50;
            int w2 = 105;

            //先写检查报告单信息
            if (!m_blnIsPrinted)
            {
                // The header is drawn only while the base flag m_blnIsPrinted is false. It is set
                // true after the findings box and cleared at the end of the method. If image
                // printing requests another page, the next call therefore goes straight to the
                // images, so the header appears once per report.
                h = h + 20;

                //表头分割线
                e.Graphics.DrawLine(this.m_penDash, (float)c, (float)h, 790, (float)h - 3);

                // Tracing c through the row: name label at 40, value at 90, sex label at 170,
                // value at 215, age label at 250, value at 290, department label at 320, value at
                // 365. After that: bed label at 460, value at 500, the ultrasound number at 550,
                // inpatient label at 665, value at 725, all at y 155.
                e.Graphics.DrawString("姓名:", m_fntContent, Brushes.Black, (float)c, (float)h + 5);
                c = c + w1;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrPatientName, m_fntContent, Brushes.Black, (float)c, (float)h + 5);

                c = c + w2 - 15;
                e.Graphics.DrawString("性别:", m_fntContent, Brushes.Black, (float)(c - 10), (float)h + 5);
                c = c + w1 - 15;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrPatientSex, m_fntContent, Brushes.Black, (float)c, (float)h + 5);

                c = c + w2 - 40;
                e.Graphics.DrawString("年龄:", m_fntContent, Brushes.Black, (float)(c - 30), (float)h + 5);
                c = c + w1 - 40;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrPatientAge, m_fntContent, Brushes.Black, (float)c, (float)h + 5);

                c = c + w2 - 40;
                e.Graphics.DrawString("科别:", m_fntContent, Brushes.Black, (float)(c - 35), (float)h + 5);
                c = c + w1 - 40;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrDeptName, m_fntContent, Brushes.Black, (float)c, (float)h + 5);

                c = c + w2 - 10;
                e.Graphics.DrawString("床号:", m_fntContent, Brushes.Black, (float)c, (float)h + 5);
                c = c + w1 - 10;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrBedName, m_fntContent, Brushes.Black, (float)c, (float)h + 5);

                c = c + w1 + 0;
                e.Graphics.DrawString("超声号: " + ((clsApplyReportBase_VO)m_obj_T_VO).m_StrPathologyID, m_fntContent, Brushes.Black, (float)c, (float)h + 5);

                c = c + w2 + 10;
                e.Graphics.DrawString("住院号:", m_fntContent, Brushes.Black, (float)c, (float)h + 5);
                c = c + w1 + 10;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrInPatientID, m_fntContent, Brushes.Black, (float)c, (float)h + 5);

                h = h + hSpan;

                // Second row at y 185: sender label at 40 with its value at 120, check-part label
                // at 220 with its value at 300, clinical diagnosis label at 420 with its value at
                // 500.
                c = 40;
                e.Graphics.DrawString("送检者:", m_fntContent, Brushes.Black, (float)c, (float)h + 5);
                c = c + w1 + 30;
                e.Graphics.DrawString(m_obj_T_VO.m_StrDeliverDoctorName, m_fntContent, Brushes.Black, (float)c, (float)h + 5);
                c = c + w1 + 50;
                e.Graphics.DrawString("检查部位:", m_fntContent, Brushes.Black, (float)c, (float)h + 5);
                e.Graphics.DrawString(m_obj_T_VO.m_StrDeliverOrganism, m_fntContent, Brushes.Black, (float)(c + 80), (float)h + 5);
                c = c + w1 + 150;
                e.Graphics.DrawString("临床诊断:", m_fntContent, Brushes.Black, (float)c, (float)h + 5);
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrClinicDiagnose, m_fntContent, Brushes.Black, (float)(c + 80), (float)h + 5);


                h = h + hSpan;
                e.Graphics.DrawLine(this.m_penDash, 40, (float)h, 790, (float)h);
                c = 40;


                h = h + 30;

                // The heading sits at y 245, and the findings are wrapped into a box 710 wide and
                // 250 high starting at (80, 270). h then moves by a fixed 130 to 380 whatever the
                // text length, so long findings can run under the images.
                e.Graphics.DrawString("超声所见:", new Font("宋体", 15F, FontStyle.Bold), Brushes.Black, (float)c, (float)h + 5);
                e.Graphics.DrawString(m_obj_T_VO.m_StrEyesSaw, m_fntContent, Brushes.Black, new RectangleF((float)c + 40, (float)h + 30, 790 - (c + 40), 250));
                h = h + 120;
                h = h + 10;
                m_blnIsPrinted = true;
            }


            // h is passed by reference so the base method can move it. A true result ends this
            // page with HasMorePages set before the diagnosis and footer are drawn, and
            // m_blnIsPrinted is left true for the next page.
            if (m_blnPrintImage(e, ref h, 80, true))
            {
                e.HasMorePages = true;
                return;
            }

            // The diagnosis is placed at a fixed 65% of the page height rather than after the
            // images. For example, a page 1169 high puts its heading at 759 + 10, with the text
            // box from 759 + 35 + 5 = 799.
            h = Convert.ToInt32(e.PageBounds.Height * 0.65f);
            e.Graphics.DrawString(m_strDiagTitle + ":", new Font("宋体", 15F, FontStyle.Bold), Brushes.Black, (float)c, (float)h + 10);

            h = h + hSpan + 5;


            e.Graphics.DrawString(m_obj_T_VO.m_StrPathologyDiag, m_fntContent, Brushes.Black, new RectangleF((float)(c + 40), (float)(h + 5), (float)(790 - (c + 40)), 250));



            // The footer rule is at 93% of the page height, 1087 on a page 1169 high. The
            // disclaimer and the doctor are drawn 9 below it, the doctor at x 540 and 620.
            h = Convert.ToInt32(e.PageBounds.Height * 0.93f);
            e.Graphics.DrawLine(this.m_penDash, (float)c, (float)h, 790, (float)h);



            e.Graphics.DrawString("  此报告单仅供临床参考！", m_fntContent, Brushes.Black, (float)c, (float)h + 9);


            e.Graphics.DrawString("检查医师:", m_fntContent, Brushes.Black, (float)c + 500, (float)h + 9);
            e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrDoctor, m_fntContent, Brushes.Black, (float)(c + 580), (float)h + 9);
            // Clearing the flag after the last page lets the next report draw its header again.
            m_blnIsPrinted = false;
        }

        private void m_mthPrintContent(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// 得到图像名称 和缩略图名称相近
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        internal string m_strGetNameofThumbnail(string p_strFilePath)
        {
            if (string.IsNullOrEmpty(p_strFilePath))
            {
                return "";
            }
            // The extension is found by the last dot: "C:\\a\\img.jpg" becomes "C:\\a\\img_t.jpg".
            // A name with no dot, or with a dot only at index 0, gives "".
            int i_Pos = p_strFilePath.LastIndexOf(".");
            if (i_Pos <= 0)
            {
                return "";
            }
            string _sResult2 = p_strFilePath.Substring(0, i_Pos);
            string _sResult3 = p_strFilePath.Substring(i_Pos);
            return _sResult2 + "_t" + _sResult3;
        }

        #endregion

        #region 重写基类的方法

        /// <summary>
        /// Content is drawn entirely from m_mthPrintFrame, so this override draws nothing.
        /// </summary>
        public override void m_mthPrintContent(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

        }

        /// <summary>
        /// Draws a logo at the top of the page. An image file named by setting 9912 is preferred
        /// and drawn centred. Otherwise the objImage loaded in m_mthInitialPrintData is drawn at
        /// the left.
        /// </summary>
        protected void m_mthPrintLogo(PrintPageEventArgs e)
        {
            string hospImageName = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9912", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//获取医院图片路径
            Image logoImage;
            bool isDefLogo = true;
            if (!string.IsNullOrEmpty(hospImageName))
            {
                // The setting is taken as a path relative to the application folder. The image is
                // centred horizontally at y 20 at its own width but always 68 high, so its aspect
                // ratio can change.
                hospImageName = Application.StartupPath + "\\" + hospImageName;
                if (File.Exists(hospImageName))
                {
                    logoImage = Image.FromFile(hospImageName);
                    if (logoImage == null)
                        return;
                    e.Graphics.DrawImage(logoImage, e.PageBounds.Width / 2 - logoImage.Width / 2, 20, logoImage.Width, 68);
                    isDefLogo = false;
                }
            }

            if (isDefLogo)
            {
                string strPath;
                // m_mthGetLogo only decides whether to draw here. The drawn image is objImage,
                // scaled to 100 high with its aspect kept, so a 300×150 logo is drawn 200×100 at
                // (70, 20).
                if (clsCommon.m_mthGetLogo(out strPath) == null)
                    return;

                int height = 100;
                int width = objImage.Width * height / objImage.Height;
                e.Graphics.DrawImage(objImage, 70, 20, width, height);
            }
        }

        /// <summary>
        /// Paints one page. Each call redraws the title and logo, draws the images on page 1 only,
        /// and then tries the findings and tip blocks that are not yet printed. A block that would
        /// cross 92% of the page height ends the page early. When m_objBultraSoundVo is null,
        /// nothing is drawn and HasMorePages stays false.
        /// </summary>
        public override void m_mthPrintFrame(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (this.m_objBultraSoundVo == null)
                return;
            this.m_mthPrintTitle(e);
            this.m_mthPrintLogo(e);
            // Images are drawn before the findings, so m_intY already includes their height when
            // the findings are tested for fit.
            if (this.m_intCurrentpage == 1)
            {
                this.m_mthPrintPicture(e);
            }

            if (!m_blnSeePrinted)
            {
                //当前页剩余行数
                int m_intOverPageSeeLineNumber = this.m_mthGetTextHegiht(this.m_objBultraSoundVo.m_strBultraSoundSee.Trim(), e.PageBounds.Width - 30, this.objFontNormal, e.Graphics);
                // On page 1 the findings block moves to the next page if it would end below 92% of the page
                // height. In that case the footer is printed, both page counters advance and the
                // method returns with HasMorePages set, so the next PrintPage event redraws the
                // title and logo and tries the block again. m_blnSeePrinted and m_blnTipPrinted
                // carry over between pages, so a finished block is not repeated. This class sets
                // them but never clears them; a new run needs them reset by the caller, together
                // with the page counters.
                if (this.m_intCurrentpage == 1 && (m_intOverPageSeeLineNumber + this.m_intY + 20) > e.PageBounds.Height * 0.92)
                {
                    e.HasMorePages = true;
                    this.m_intTotalPage = this.m_intTotalPage + 1;
                    this.m_mthPrintEnd(e);
                    this.m_intCurrentpage = this.m_intCurrentpage + 1;
                    return;
                }
                // The heading is drawn 8 above the cursor. The text box starts 20 below that, at
                // the left margin, and its height is the padded measurement, so the text is
                // clipped only if it needs more lines than that allows.
                this.m_strTemp = "超声所见:";
                e.Graphics.DrawString(this.m_strTemp, this.objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, this.m_intY - 8);
                this.m_intY = this.m_intY + 20;
                this.m_intX = this.m_intLeftX + 10;
                e.Graphics.DrawString(this.m_objBultraSoundVo.m_strBultraSoundSee.Trim(), this.objFontNormal, Brushes.Black, new RectangleF(this.m_intLeftX, this.m_intY, e.PageBounds.Width - this.m_intX - 20, (float)(m_intOverPageSeeLineNumber)));
                // The cursor moves by the padded height plus 10, which leaves the tip block below
                // the findings box.
                this.m_intY = this.m_intY + m_intOverPageSeeLineNumber + 10;
                m_blnSeePrinted = true;
            }

            if (!m_blnTipPrinted)
            {
                // The tip is measured at the page width minus the left margin minus 30, which is
                // narrower than the findings measurement of width minus 30.
                int m_intOverPageTipLineNumber = this.m_mthGetTextHegiht(this.m_objBultraSoundVo.m_strBultraSoundTip.Trim(), (int)(e.PageBounds.Width - this.m_intLeftX - 30), this.objFontNormal, e.Graphics);
                // The full padded height is kept for the drawing box. Only the fit test and the
                // cursor advance use the reduced value. For example, a measured 100 returns 145,
                // so the box is 145 high but the cursor moves by 100 + 10.
                int intTipBoxHeight = m_intOverPageTipLineNumber;
                if (m_intOverPageTipLineNumber > 60) //提示一般为报告结论 一项计算错误 导致页面的`高度太多
                    m_intOverPageTipLineNumber = m_intOverPageTipLineNumber - 45;
                // Unlike the findings test, this one applies on every page. A tip that still does
                // not fit on a later page therefore keeps requesting new pages.
                if ((m_intOverPageTipLineNumber + this.m_intY + 20) > e.PageBounds.Height * 0.92)
                {
                    e.HasMorePages = true;
                    this.m_intTotalPage = this.m_intTotalPage + 1;
                    this.m_mthPrintEnd(e);
                    this.m_intCurrentpage = this.m_intCurrentpage + 1;
                    return;
                }

                this.m_strTemp = "超声提示:";
                e.Graphics.DrawString(this.m_strTemp, this.objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, this.m_intY);
                this.m_intY = this.m_intY + 20;
                this.m_intX = this.m_intLeftX + 10;
                e.Graphics.DrawString(this.m_objBultraSoundVo.m_strBultraSoundTip.Trim(), this.objFontNormal, Brushes.Black, new RectangleF(this.m_intLeftX, this.m_intY, e.PageBounds.Width - this.m_intX - 20, (float)(intTipBoxHeight)));
                this.m_intY = this.m_intY + m_intOverPageTipLineNumber + 10;
                m_blnTipPrinted = true;
            }
            // The footer is drawn on every page, including pages ended early above, where it is
            // drawn before the counter advances.
            this.m_mthPrintEnd(e);
        }

        /// <summary>
        /// 获取文本打印高度
        /// </summary>
        /// <param name="m_strText"></param>
        /// <param name="m_intWidth"></param>
        /// <param name="m_objFont"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        public int m_mthGetTextHegiht(string m_strText, int m_intWidth, Font m_objFont, System.Drawing.Graphics g)
        {
            int height;
            Rectangle rect = new Rectangle(0, 0, m_intWidth, 1);
            StringFormat stringFormat = new StringFormat(StringFormatFlags.FitBlackBox);
            float rowHeight = m_objFont.GetHeight(); //行高
            // The rectangle starts 1 high, so for any font taller than 1 unit the line count is 1.
            // The base height becomes the truncated row height plus 1: a row height of 18.5 gives
            // 19.
            int m_intOverEyesSawLines = (int)(rect.Height / rowHeight) + 1;
            rect.Height = ((int)(m_intOverEyesSawLines * rowHeight)) + 1;
            height = rect.Height;

            SizeF sizef = g.MeasureString(m_strText, m_objFont, rect.Width, stringFormat);
            // When the wrapped text is taller than one row, the measured height is used instead.
            // For example, three wrapped lines measuring 55.5 give 55.
            if (rect.Bottom < rect.Top + sizef.Height)//增加文字高度
            {
                height = (int)sizef.Height;
            }
            // A fixed 45 is always added, so even empty text gives one row plus 45, for example 19
            // + 45 = 64.
            return height + 45;
        }

        public void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // On a page 827 wide and 1169 high, the cursor starts at 35.07 + 40 = 75.07 and the
            // left margin is 37.2. The y positions below are all offsets from that start.
            this.m_intY = e.PageBounds.Height * 0.03f;
            this.m_intLeftX = e.PageBounds.Width * 0.045f;
            this.m_intX = e.PageBounds.Width * 0.1f;
            string m_strTemp = String.Empty;
            this.m_intY = this.m_intY + 40;

            // The size is measured so the title can be centred horizontally. The same setting-9912
            // value that m_mthPrintLogo uses for a logo file suppresses the text title when it is
            // non-empty.
            SizeF sizef = e.Graphics.MeasureString(this.m_strHjalririaName, this.objFontHjalririaTitle);
            // This is the same setting m_mthPrintLogo reads as a logo file name. The hjalriria name
            // is written as text only when it is empty.
            if (string.IsNullOrEmpty(clsGlobalParameterSettingTool.s_strGetSysParameterValue("9912", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)))
            {
                e.Graphics.DrawString(this.m_strHjalririaName, this.objFontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - sizef.Width) / 2, this.m_intY - 20);
            }
            this.m_intY = this.m_intY + 20;

            //报告名称
            sizef = e.Graphics.MeasureString(this.m_strReportTitle, this.objFontBoldReportTitle);
            e.Graphics.DrawString(this.m_strReportTitle, this.objFontBoldReportTitle, Brushes.Black, (e.PageBounds.Width - sizef.Width) / 2, this.m_intY);
            this.m_intY = this.m_intY + 10;

            //检查时间
            e.Graphics.DrawString("检查时间:" + m_objBultraSoundVo.m_strCheckTime, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.75f - 40, this.m_intY + 5);

            this.m_intY = this.m_intY + 23;

            //横线
            e.Graphics.DrawLine(Pens.Black, this.m_intLeftX, this.m_intY, e.PageBounds.Width * 0.93f, this.m_intY);

            this.m_intY = this.m_intY + 10;
            // The four columns start at 4.5%, 31%, 51% and 65% of the page width. Each value is
            // placed just after its label, measured in objFontNormal, although the label itself is
            // drawn in objFontNormaler.
            e.Graphics.DrawString("姓名:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, this.m_intY);
            sizef = e.Graphics.MeasureString("姓名:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + sizef.Width + 2, this.m_intY);
            e.Graphics.DrawString("性别:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, this.m_intY);
            sizef = e.Graphics.MeasureString("性别:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + sizef.Width + 2, this.m_intY);
            e.Graphics.DrawString("年龄:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, this.m_intY);
            sizef = e.Graphics.MeasureString("年龄:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + sizef.Width, this.m_intY);
            e.Graphics.DrawString("超声号:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, this.m_intY);
            sizef = e.Graphics.MeasureString("超声号:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + sizef.Width, this.m_intY);

            // Each patient row is 30 below the previous one. The clinical diagnosis and check part
            // each take a row of their own.
            this.m_intY = this.m_intY + 30;
            e.Graphics.DrawString("申请科室:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, this.m_intY);
            sizef = e.Graphics.MeasureString("申请科室:", this.objFontNormal);
            e.Graphics.DrawString(this.m_objBultraSoundVo.m_strDepName, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + sizef.Width, this.m_intY);
            e.Graphics.DrawString("送检者:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, this.m_intY);
            sizef = e.Graphics.MeasureString("送检者:", this.objFontNormal);
            e.Graphics.DrawString(this.m_objBultraSoundVo.m_strApplyDoctor, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + sizef.Width, this.m_intY);
            e.Graphics.DrawString("床号:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, this.m_intY);
            sizef = e.Graphics.MeasureString("床号:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + sizef.Width, this.m_intY);
            e.Graphics.DrawString("住院号:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, this.m_intY);
            sizef = e.Graphics.MeasureString("住院号:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + sizef.Width, this.m_intY);

            this.m_intY = this.m_intY + 30;
            e.Graphics.DrawString("临床诊断:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, this.m_intY);
            sizef = e.Graphics.MeasureString("临床诊断:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strClinicalDiano, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + sizef.Width, this.m_intY);

            this.m_intY = this.m_intY + 30;
            e.Graphics.DrawString("检查部位:", this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, this.m_intY);
            sizef = e.Graphics.MeasureString("检查部位:", this.objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, this.objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + sizef.Width, this.m_intY);

            this.m_intY = this.m_intY + 23;
            //横线
            e.Graphics.DrawLine(Pens.Black, this.m_intLeftX, this.m_intY + 2, e.PageBounds.Width * 0.93f, this.m_intY + 2);
            // The cursor ends 30 below the closing rule. m_mthPrintPicture draws its caption 22
            // above this point, and the findings heading is drawn 8 above it.
            this.m_intY = this.m_intY + 30;
        }

        private void m_mthPrintPicture(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // An empty list draws nothing, not even the caption. Any list with more than four
            // images matches no branch below, so only the caption is drawn and m_intY does not
            // move.
            if (this.m_objBultraSoundVo.m_objPictrueArr.Count > 0)
            {
                this.m_strTemp = "超声图像:";
                e.Graphics.DrawString(this.m_strTemp, this.objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, this.m_intY - 22);
                Image image = null;
                try
                {
                    // Every image is stretched to a fixed 360×220 cell whatever its own size or
                    // aspect ratio.
                    int ax = 360;
                    int ay = 220;
                    e.Graphics.InterpolationMode = InterpolationMode.High;
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    // One image is placed at 30% of the page width. Two images sit side by side at
                    // the left margin and 370 to its right. Three or four images fill a 2×2 grid
                    // with a 15 gap between rows, and three leave the lower-right cell empty.
                    if (this.m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                    {
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(image, e.PageBounds.Width * 0.3f, this.m_intY, ax, ay);
                        // The cursor moves by the cell height plus 30 (25 for grid layouts), so
                        // the findings start just below the last row of images.
                        this.m_intY = this.m_intY + 30 + ay;
                    }
                    else if (this.m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                    {
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(image, this.m_intLeftX, this.m_intY, ax, ay);
                        this.m_intX = this.m_intLeftX + ax + 10;
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(image, this.m_intX, this.m_intY, ax, ay);
                        this.m_intY = this.m_intY + 30 + ay;
                    }
                    else if (this.m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                    {
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(image, this.m_intLeftX, this.m_intY, ax, ay);
                        this.m_intX = this.m_intLeftX + ax + 10;
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(image, this.m_intX, this.m_intY, ax, ay);
                        this.m_intY = this.m_intY + ay + 15;
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[2];
                        e.Graphics.DrawImage(image, this.m_intLeftX, this.m_intY, ax, ay);
                        this.m_intY = this.m_intY + 25 + ay;
                    }
                    else if (this.m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                    {
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(image, this.m_intLeftX, this.m_intY, ax, ay);
                        this.m_intX = this.m_intLeftX + ax + 10;
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(image, this.m_intX, this.m_intY, ax, ay);
                        this.m_intY = this.m_intY + ay + 15;

                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[2];
                        e.Graphics.DrawImage(image, this.m_intLeftX, this.m_intY, ax, ay);
                        this.m_intX = this.m_intLeftX + ax + 10;
                        image = (Image)this.m_objBultraSoundVo.m_objPictrueArr[3];
                        e.Graphics.DrawImage(image, this.m_intX, this.m_intY, ax, ay);
                        this.m_intY = this.m_intY + 25 + ay;
                    }
                }
                catch (System.Exception objE)
                {
                    // Any drawing failure shows the image count, the message and the stack trace
                    // in a message box. Printing then continues with m_intY as far as it had
                    // advanced.
                    MessageBox.Show(this.m_objBultraSoundVo.m_objPictrueArr.Count.ToString() + objE.Message + objE.StackTrace.ToString());
                }
            }
        }

        /// <summary>
        /// Draws the footer. With setting 9913 empty, it draws a rule at 92% of the page height, a
        /// fixed text line with the check doctor, and the page counter. Otherwise it draws the
        /// doctor line and a rule above a 100-high box filled with the setting's text.
        /// </summary>
        private void m_mthPrintEnd(System.Drawing.Printing.PrintPageEventArgs e)
        {
            string hospImageName = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9913", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (string.IsNullOrEmpty(hospImageName))
            {
                // On a page 1169 high, the rule is at 1075.48, the text line at 1090.48 and the
                // counter at 1110.48.
                this.m_intY = e.PageBounds.Height * 0.92f;
                e.Graphics.DrawLine(Pens.Black, this.m_intLeftX, this.m_intY, e.PageBounds.Width * 0.93f, this.m_intY);

                this.m_intY = this.m_intY + 15;
                m_strTemp = " 祝您身体健康！ 此报告单仅供临床参考！     检查医师:" + this.m_objBultraSoundVo.m_strCheckDoctor + "     审核医生：";
                e.Graphics.DrawString(m_strTemp, this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06f, this.m_intY);


                this.m_intY = this.m_intY + 20;
                m_strTemp = "第" + this.m_intCurrentpage.ToString() + "页/共" + this.m_intTotalPage.ToString() + "页";
                e.Graphics.DrawString(m_strTemp, this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.42f, this.m_intY);
            }
            else
            {
                if (objFontWenXing == null)
                {
                    // The new 9-point font is assigned to objFontNormal as well. Findings and tip
                    // text measured and drawn on later pages then use this smaller font.
                    objFontWenXing = objFontNormal = new Font("宋体", 9);
                }

                int hmax = 100;
                // With hmax 100 and a page 1169 high, m_intY is 1145.48. The doctor line is at
                // 1020.48 and the rule at 1040.48, and the setting text fills 1045.48 to 1145.48.
                this.m_intY = e.PageBounds.Height * 0.92f + hmax - 30;

                m_strTemp = "                    检查医师:" + this.m_objBultraSoundVo.m_strCheckDoctor + "                审核医生：";
                e.Graphics.DrawString(m_strTemp, this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06f, this.m_intY - hmax - 25);
                e.Graphics.DrawLine(Pens.Black, this.m_intLeftX, this.m_intY - hmax - 5, e.PageBounds.Width * 0.93f, this.m_intY - hmax - 5);


                this.m_mthDrawMultiString(objFontWenXing, m_intLeftX, this.m_intY - hmax, e.PageBounds.Width * 0.93f, this.m_intY, 0, 0, hospImageName, e);




                // The counter is placed at 92% of the page height plus 35, which falls inside the
                // text box drawn just above.
                this.m_intY = e.PageBounds.Height * 0.92f + 15 + 20;
                m_strTemp = "第" + this.m_intCurrentpage.ToString() + "页/共" + this.m_intTotalPage.ToString() + "页";
                e.Graphics.DrawString(m_strTemp, this.objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.42f, this.m_intY);
            }
        }

        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Width and height are the differences of the two corners. The offsets move only the
            // origin, so the box size does not change.
            RectangleF rectcContent = new RectangleF(x + xOff, y + yOff, x1 - x, y1 - y);
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Near;
            // LineLimit shows only whole lines that fit in the box. A line that would be cut off
            // at the bottom is dropped rather than drawn partly.
            sf.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, Brushes.Black, rectcContent, sf);
        }
        /// <summary>
        /// 初始化打印数据
        /// </summary>
        public void m_mthInitialPrintData()
        {
            // The report title is read from the local XML configuration under the section and key
            // passed here.
            clsPublic objPublic = new clsPublic();
            //报告单名称
            this.m_strReportTitle = objPublic.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");

            //医院名称
            this.m_strHjalririaName = "";
            string name = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Hjalriria names containing this substring get KaiTi fonts throughout. Every other
            // name gets SimSun for everything except the hjalriria title, which is KaiTi in both
            // cases.
            if (name.IndexOf("茶山") > -1)
            {
                this.objFontBoldReportTitle = new System.Drawing.Font("楷体_GB2312", 20, FontStyle.Bold);  //报告单题目
                this.objFontHjalririaTitle = new System.Drawing.Font("楷体_GB2312", 25);   //医院题目
                this.objFontNormal = new System.Drawing.Font("楷体_GB2312", 12);
                this.objFontBold = new System.Drawing.Font("楷体_GB2312", 12, FontStyle.Bold);   // 黑体的Ｂｏｌｄ
                this.objFontNormaler = new System.Drawing.Font("楷体_GB2312", 11, FontStyle.Bold);
            }
            else
            {

                this.objFontBoldReportTitle = new System.Drawing.Font("宋体", 20, FontStyle.Bold);  //报告单题目
                this.objFontHjalririaTitle = new System.Drawing.Font("楷体_GB2312", 25);   //医院题目
                this.objFontNormal = new System.Drawing.Font("宋体", 12);
                this.objFontBold = new System.Drawing.Font("宋体", 12, FontStyle.Bold);   // 黑体的Ｂｏｌｄ
                this.objFontNormaler = new System.Drawing.Font("宋体", 11, FontStyle.Bold);
            }



            // Names of up to six characters get a full-width space after every character, so a
            // four-character name becomes eight characters, ending in a space. Longer names are
            // used as they are, and an empty name gives an empty title.
            if (name.Length <= 6)
            {
                for (int i = 0; i < name.Length; i++)
                {
                    this.m_strHjalririaName = this.m_strHjalririaName + name.Substring(i, 1) + "\x3000";
                }
            }
            else
            {
                this.m_strHjalririaName = name;
            }

            string strName;
            this.objImage = jalmeDor.Pub.Utility.clsCommon.m_mthGetLogo(Application.StartupPath + "\\Logo", out strName);
            // A new VO with an empty image list is created on each call. Images and text from an
            // earlier call do not carry over, even when the report lookup below finds nothing.
            m_objBultraSoundVo = new clsBultraSoundVO();
            m_objBultraSoundVo.m_objPictrueArr = new ArrayList();

            Inf_clsBultrasoundWorkStationQuerySvc query = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();

            // The report is looked up by the patient ID held in the base class together with the
            // current hjalriria ID. A null result stops initialization with no images.
            query.m_lngGetReport(this.m_StrPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out this.m_objReport);

            if (this.m_objReport == null)
                return;
            clsImageFileManager objFileManager = new clsImageFileManager();

            List<Image> objLstImages = null;
            List<clsRISImageInfo> objLstImageInfo = null;

            //实时检索原报告中需要打印的图片
            objFileManager.m_lngGetImage(this.m_objReport.m_strReportID, "US", ref objLstImages, ref objLstImageInfo); ;
            // Only images whose UID is in m_LstPrintImageID are fetched, in the order the file
            // manager returns them. When that list is null, no images are added, and an image that
            // fails to download is skipped.
            if (objLstImageInfo != null && objLstImageInfo.Count > 0)
            {
                for (int i = 0; i < objLstImageInfo.Count; i++)
                {
                    if (m_LstPrintImageID != null)
                    {
                        if (m_LstPrintImageID.Contains(objLstImageInfo[i].m_strImageUID))
                        {
                            Image temp = m_mthZipToDownload(objLstImageInfo[i]);
                            if (temp != null)
                                this.m_objBultraSoundVo.m_objPictrueArr.Add(temp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取报告的相关信息VO
        /// </summary>
        /// <returns></returns>
        protected override clsApplyReport_T_VO m_objGetDataStream()
        {
            // Reinitializes everything, including the image downloads, on each call. It then
            // copies the report into the base VO and mirrors the printed fields into
            // m_objBultraSoundVo for the frame painter.
            this.m_mthInitialPrintData();
            clsApplyReport_T_VO CopyldWareReportVO = new clsApplyReport_T_VO();
            // With no report, the empty VO is returned and m_objBultraSoundVo keeps only its empty
            // image list.
            if (this.m_objReport == null)
                return CopyldWareReportVO;

            //填充病人基本信息
            CopyldWareReportVO.m_StrPatientID = this.m_objReport.m_strPatientID;  //病人标识
            CopyldWareReportVO.m_StrInPatientID = this.m_objReport.m_strInPatientID;
            CopyldWareReportVO.m_StrPatientCardID = this.m_objReport.m_strPatientCardID;  //病人卡号
            CopyldWareReportVO.m_StrPatientName = this.m_objReport.m_strPatientName;    //病人姓名
            CopyldWareReportVO.m_StrPatientAge = this.m_objReport.m_strAge;   //病人年龄
            CopyldWareReportVO.m_StrPatientSex = this.m_objReport.m_strSex;    //病人性别
            CopyldWareReportVO.m_StrBedName = this.m_objReport.m_strBedNo;   //床号
            // The department name field is filled from the report's m_strDeptID field.
            CopyldWareReportVO.m_StrDeptName = this.m_objReport.m_strDeptID;
            CopyldWareReportVO.m_StrPathologyID = this.m_objReport.m_strOtherID;

            //申请单相关
            CopyldWareReportVO.m_StrDeliverOrganism = this.m_objReport.m_strCheckPart;  //检查部位
            CopyldWareReportVO.m_StrDeliverDoctorName = this.m_objReport.m_strApplyDoctor; //送检人
            CopyldWareReportVO.m_DtmDeliverDate = this.m_objReport.m_dtmApplyDate; //送检日期

            CopyldWareReportVO.m_StrDoctor = this.m_objReport.m_strReportDoctor;

            CopyldWareReportVO.m_DtmReportDate = this.m_objReport.m_dtmReportDate;
            //病理报告信息
            CopyldWareReportVO.m_StrPathologyDiag = this.m_objReport.m_strUltrasoundPrompts; //病理诊断描述     
            CopyldWareReportVO.m_StrClinicDiagnose = this.m_objReport.m_strClinicalDiano;  //临床诊断描述
            CopyldWareReportVO.m_StrEyesSaw = this.m_objReport.m_strUltrasoundFindings; //报告所见



            //VO需要的东西
            this.m_objBultraSoundVo.m_strPatientName = CopyldWareReportVO.m_StrPatientName;
            this.m_objBultraSoundVo.m_strSex = CopyldWareReportVO.m_StrPatientSex;
            this.m_objBultraSoundVo.m_strDepName = CopyldWareReportVO.m_StrDeptName;
            this.m_objBultraSoundVo.m_strBedNo = CopyldWareReportVO.m_StrBedName;
            this.m_objBultraSoundVo.m_strBultraSoundNo = CopyldWareReportVO.m_StrPathologyID;
            this.m_objBultraSoundVo.m_strBihNo = CopyldWareReportVO.m_StrInPatientID;
            this.m_objBultraSoundVo.m_strApplyDoctor = CopyldWareReportVO.m_StrDeliverDoctorName;
            this.m_objBultraSoundVo.m_strCheckPart = CopyldWareReportVO.m_StrDeliverOrganism;
            this.m_objBultraSoundVo.m_strClinicalDiano = CopyldWareReportVO.m_StrClinicDiagnose;
            this.m_objBultraSoundVo.m_strBultraSoundSee = CopyldWareReportVO.m_StrEyesSaw;
            // The tip block prints the report's ultrasound prompts, which are stored here as the
            // pathology diagnosis. The findings block prints m_strUltrasoundFindings.
            this.m_objBultraSoundVo.m_strBultraSoundTip = CopyldWareReportVO.m_StrPathologyDiag;


            // The check time printed in the title block is the apply date in yyyy-MM-dd form, not
            // the report date.
            this.m_objBultraSoundVo.m_strCheckTime = CopyldWareReportVO.m_DtmDeliverDate.ToString("yyyy-MM-dd");
            this.m_objBultraSoundVo.m_strCheckDoctor = CopyldWareReportVO.m_StrDoctor;
            this.m_objBultraSoundVo.m_strAge = CopyldWareReportVO.m_StrPatientAge;

            return CopyldWareReportVO;

        }

        #endregion
        /// <summary>
        /// 检验打印下载获取照片信息
        /// </summary>
        /// <param name="p_objItem"></param>
        /// <returns></returns>
        public Image m_mthZipToDownload(clsRISImageInfo p_objItem)
        {
            // Returns one report image, or null. It first tries the already unzipped local file.
            // Otherwise it checks the file service, compares the server hash with the local zip,
            // downloads when the hash differs or the zip is missing, unzips, and loads the result.
            // Every failure is logged and gives null.
            Image p_objImage = null;
            clsLogText objLog = new clsLogText();
            try
            {
                string strFace = "";
                string sLocalFilePath = "";
                string strZipPath = "";
                // The out parameters map by position: strFace is the unzipped image path,
                // sLocalFilePath is the matching ".zip" path, and strZipPath is the folder the zip
                // is extracted into.
                m_mthRebuildPath(p_objItem.m_strFileName, out  strFace, out  sLocalFilePath, out  strZipPath);
                // A readable unzipped image already on disk is returned at once, without
                // contacting any service.
                if (!(string.IsNullOrWhiteSpace(strFace)) && File.Exists(strFace))
                {
                    p_objImage = m_mthLoadImage(strFace);
                    if (p_objImage != null)
                    {
                        return p_objImage;
                    }
                }
                FileServiceClient fileService = new FileServiceClient();

                string strEndpointAddr = "http://" + fileService.Endpoint.Address.Uri.Authority + "/";

                //图像服务检查,入口为FileService.svc文件
                if (!DownFileHelper.CheckWebStatus(strEndpointAddr + "FileService.svc"))
                {
                    // An unreachable service ends the attempt here, even when a local zip exists
                    // that could be unpacked.
                    objLog.LogError("[ReportPrint][ZipToDownload]图像服务异常，请稍后再试");
                    return null;
                }

                #region 从对象存储服务器上获取图像数据

                if (!string.IsNullOrWhiteSpace(this.m_strImageFormOSS) && this.m_strImageFormOSS != "0")
                {
                    // int.Parse throws on a non-numeric setting value. The outer catch logs that
                    // and returns null.
                    ObjectStorage = GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));
                }

                if (string.IsNullOrEmpty(p_objItem.m_strFileServerRelativePath))
                {
                    objLog.LogError("[ReportPrint][ZipToDownload]数据库上没有保存服务器文件路径");
                    return null;
                }

                // A download is considered only when the service returns a non-empty hash for the
                // relative path.
                string strServerHashCode = fileService.CompareFileHashValue(p_objItem.m_strFileServerRelativePath, "");

                if (string.IsNullOrEmpty(strServerHashCode))
                {
                    objLog.LogError("[ReportPrint][ZipToDownload]数据库上没有保存服务器文件路径");
                    return null;
                }

                bool blnDownload = false;

                // A local zip whose hash differs from the server hash is deleted and downloaded
                // again. A missing zip is downloaded, and a matching zip is reused. The comparison
                // matches only when the service returns the same form as m_strGetHashValue.
                if (File.Exists(sLocalFilePath) && !(strServerHashCode.Equals(m_strGetHashValue(sLocalFilePath))))
                {
                    File.Delete(sLocalFilePath);
                    blnDownload = true;
                }
                else if (!File.Exists(sLocalFilePath))
                {
                    blnDownload = true;
                }

                if (blnDownload)
                {
                    if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                    {
                        string outInfo = string.Empty;
                        // The folder part up to and including the last backslash is created first,
                        // so the object storage download has a place to write.
                        string sSavePathTemp = sLocalFilePath.Substring(0, sLocalFilePath.LastIndexOf("\\") + 1);
                        if (!Directory.Exists(sSavePathTemp))
                        {
                            Directory.CreateDirectory(sSavePathTemp);
                        }
                        ObjectStorage.DownLoadObject(p_objItem.m_strFileServerRelativePath, sLocalFilePath, ref outInfo);
                    }
                    else
                    {
                        // The HTTP download URL is the service base plus the server-relative path,
                        // written to the local zip path.
                        DownFileHelper.DownloadFile(strEndpointAddr + p_objItem.m_strFileServerRelativePath, sLocalFilePath, "", new System.Windows.Forms.Control(), null);
                    }
                }
                #endregion

                #region 图像压缩内容和解压等处理
                // Waits half a second after the download step before the zip is checked on disk.
                System.Threading.Thread.Sleep(500);

                // The zip is extracted only when it exists and the image does not. An existing
                // image is not overwritten.
                if (File.Exists(sLocalFilePath) && !File.Exists(strFace))
                {
                    try
                    {
                        ZipHelper.UnZip(sLocalFilePath, strZipPath, "", true);
                    }
                    catch (System.Exception ex)
                    {
                        string strLogMsg = string.Format("图片压缩包损坏，请重新下载或上传该图片，路径：{0}", strFace);
                        objLog.LogError("[ReportPrint][ZipToDownload][" + strLogMsg + "] : " + ex.Message);
                        // A zip that fails to extract is deleted together with any partial image,
                        // so the next attempt downloads it again.
                        File.Delete(sLocalFilePath);
                        File.Delete(strFace);
                        return null;
                    }
                }
                #endregion

                if (!string.IsNullOrEmpty(strFace) && File.Exists(strFace))
                {
                    p_objImage = m_mthLoadImage(strFace);
                }
                else
                {
                    objLog.LogError("[ReportPrint][ZipToDownload][文件不存在]" + strFace);
                }

            }
            catch (Exception ex)
            {
                // Any other exception is logged, and the image loaded so far is returned, which is
                // null at this point.
                objLog.LogError("[ReportPrint][ZipToDownload][Download]" + ex.Message);
            }
            return p_objImage;
        }

        /// <summary>
        /// Loads an image file fully into memory and copies it onto a new Bitmap of the same pixel
        /// size. The returned bitmap does not depend on the file or the stream, which are both
        /// closed before it is used. A blank or missing path, or any error, gives null.
        /// </summary>
        public Bitmap m_mthLoadImage(string p_strFilePath)
        {
            Bitmap objTempBmp;
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strFilePath) && File.Exists(p_strFilePath))
                {
                    using (FileStream fileStream = new FileStream(p_strFilePath, FileMode.Open, FileAccess.Read))
                    {
                        if (fileStream != null)
                        {
                            // The whole file is read in one call, so the length must fit in an
                            // int.
                            int length = (int)fileStream.Length;
                            byte[] bitmapData = new byte[length];
                            fileStream.Read(bitmapData, 0, length);

                            using (MemoryStream tempStream = new MemoryStream(bitmapData))
                            {
                                using (Image tempImg = Image.FromStream(tempStream))
                                {
                                    if (tempImg != null)
                                    {
                                        objTempBmp = new Bitmap(tempImg.Width, tempImg.Height);
                                        Graphics g = Graphics.FromImage(objTempBmp);
                                        g.DrawImage(tempImg, 0, 0);
                                        return objTempBmp;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// 重构路径
        /// </summary>
        /// <param name="p_strFileName"></param>
        /// <param name="p_strRebuildFileName"></param>
        /// <param name="p_strZipPath"></param>
        /// <param name="p_strUnZipPath"></param>
        private void m_mthRebuildPath(string p_strFileName, out  string p_strRebuildFileName, out string p_strZipPath, out string p_strUnZipPath)
        {
            // Works out the local image path, its zip path and the extraction folder from a stored
            // file name.
            p_strRebuildFileName = "";
            p_strZipPath = "";
            p_strUnZipPath = "";
            bool blnDealPath = false;
            if (!(string.IsNullOrEmpty(p_strFileName)) && p_strFileName.Contains(m_strDefaultArchiveFolder))
            {
                // RemoveEmptyEntries needs text on both sides of the marker. For
                // "D:\\srv\\DcmImageArchive\\2\\a.jpg", the image becomes the startup path plus
                // "\\DcmImageArchive\\2\\a.jpg", the zip gets ".zip" appended, and the folder ends
                // at "\\2\\".
                string[] path = p_strFileName.Split(new string[] { m_strDefaultArchiveFolder }, StringSplitOptions.RemoveEmptyEntries);
                if (path != null && path.Length > 1)
                {
                    blnDealPath = true;
                    p_strRebuildFileName = string.Format("{0}\\{1}{2}", Application.StartupPath, m_strDefaultArchiveFolder, path[1].ToString().Trim());
                    p_strZipPath = string.Format("{0}.zip", p_strRebuildFileName, path[1].ToString().Trim());
                    p_strUnZipPath = p_strRebuildFileName.Substring(0, p_strRebuildFileName.LastIndexOf("\\") + 1);
                }
            }
            if (!blnDealPath)
            {
                // Names without the marker, or with it at the very start, are used as they are. An
                // empty name gives an empty folder.
                p_strRebuildFileName = p_strFileName;
                p_strZipPath = string.Format("{0}.zip", p_strFileName);
                p_strUnZipPath = p_strFileName.Substring(0, p_strFileName.LastIndexOf("\\") + 1);
            }
        }
        /// <summary>
        /// 文件MD5加密
        /// </summary>
        /// <param name="source_File_Path"></param>
        /// <returns></returns>
        private string m_strGetHashValue(string p_strSource_File_Path)
        {
            // Returns the MD5 of the whole file as the decimal values of its 16 bytes joined with
            // no separator, or null when the file does not exist.
            string _strTempstring = null;
            if (System.IO.File.Exists(p_strSource_File_Path))
            {
                byte[] _bytTemp = null;
                byte[] _bytMD5Hash = null;
                FileStream _objFileReader = null;
                StringBuilder _objSB = null;
                try
                {

                    _objFileReader = new FileStream(p_strSource_File_Path, FileMode.Open, FileAccess.Read);

                    // The length goes through a string into int, so a file larger than
                    // int.MaxValue fails with an exception here.
                    int _fileLength = int.Parse(_objFileReader.Length.ToString());

                    _bytTemp = new byte[_fileLength];

                    _objFileReader.Read(_bytTemp, 0, _fileLength);

                    _objFileReader.Close();
                    _objFileReader.Dispose();
                    _objFileReader = null;

                    _bytMD5Hash = new MD5CryptoServiceProvider().ComputeHash(_bytTemp);

                    _objSB = new StringBuilder(_bytMD5Hash.Length * 3);

                    //形成受负形式
                    for (int _i = 0; _i < _bytMD5Hash.Length; _i++)
                    {

                        // Each byte is appended in decimal, so the bytes 10 and 255 give "10255".
                        // This string is compared directly against the file service hash.
                        _objSB.Append(_bytMD5Hash[_i]);
                    }

                }
                catch (Exception ex)
                {
                    // Read and hash errors are rethrown to the caller. The finally block still
                    // closes the stream.
                    throw ex;
                }
                finally
                {
                    if (_objFileReader != null)
                    {

                        _objFileReader.Close();
                        _objFileReader.Dispose();
                        _objFileReader = null;
                    }

                    _bytMD5Hash = null;

                    if (_objSB != null)
                    {
                        //SB转字符串
                        _strTempstring = _objSB.ToString().Trim();

                        _objSB = null;
                    }

                    _bytTemp = null;
                }

            }

            return _strTempstring;
        }

    }

}
