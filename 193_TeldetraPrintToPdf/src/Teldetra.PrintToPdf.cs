/*
 * Builds a PDF imaging diagnostic report from a print value object and returns the saved file as a
 * Base64 string. m_initPrintSource must run first: it loads a TrueType font into three shared
 * static XFont sizes, opens the template PDF and copies up to four images from the value object.
 * m_blnPrint2Pdf_PacsReport then copies the template's first page and draws onto it the header
 * fields, the images two per row, two wrapped text blocks and a footer. When an image row would
 * pass the page bottom, it calls itself with the same document. Fonts, the template and
 * one-character text metrics are static, so every instance shares them and the last initialisation
 * sets them. Before embedding as PNG, m_bmpZoomImageWithBlackBG fits or stretches each image onto
 * a 750×750 black canvas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Text;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;


namespace Teldetra.PrintToPdf
{
    /// <summary>
    /// Per-report state (value object, cloned images, page counter) lives in instance fields, while
    /// fonts, the template and text metrics live in static fields shared across instances.
    /// </summary>
    public class clsPrintToPdf
    {
        //----------------------------------------------------------------------***
        #region 成员数据

        private string m_strTemplatePdfPath;
        /// <summary>
        /// Report data cast from the object passed to m_initPrintSource; every drawn field is read
        /// from here.
        /// </summary>
        private clsImageReportPrintValue m_objPacsPrtVO;
        private int m_intPageIndex = 0;
        /// <summary>
        /// Cloned images waiting to be drawn; the print method removes each one as it draws it, so
        /// printing again without a new m_initPrintSource draws no images.
        /// </summary>
        private List<Image> m_lstImages;
        /// <summary>
        /// Size in PDF points of each drawn image; the horizontal step between images is 210 + 18 =
        /// 228, and the row height adds 8 to the width value, giving 218.
        /// </summary>
        private int m_intImgWidth = 210;
        private int m_intImgHeight = 210;
        private double m_dblImgHeightScale = 0.24002280501710377;
        private double m_dblImgWidthScale = 0.2399193548387097;
        #endregion

        public clsPrintToPdf()
        {
        }

        //----------------------------------------------------------------------***
        #region PrintService接口实现 字体资源 PDF模板文件资源

        private static XFont m_fntBig = null;
        private static XFont m_fntNormal = null;
        private static XFont m_fntSmall = null;
        /// <summary>
        /// Template opened in import mode; each report page starts as a copy of its first page.
        /// </summary>
        private static PdfDocument m_docPdfEmpty = null;

        /// <summary>
        /// Width and height of the single character 测 in the normal font, with the height padded by
        /// 1; they stay 0 until the first print measures them, and the _small and _big pairs below
        /// hold the same for the other two fonts.
        /// </summary>
        private static double m_dblTextWidth = 0;
        private static double m_dblTextHeight = 0;

        private static double m_dblTextWidth_small = 0;
        private static double m_dblTextHeight_small = 0;

        private static double m_dblTextWidth_big = 0;
        private static double m_dblTextHeight_big = 0;

        /// <summary>
        /// Relies on the normal-font metrics measured by the print method, so it gives a useful
        /// height only after that measurement has run.
        /// </summary>
        private static double m_dblTextBoxHeight(string p_strText, double p_dblWidth)
        {
            double dblLines = 0;
            foreach (var strLine in p_strText.Split('\n'))
            {
                dblLines += Math.Max(1, Math.Ceiling(strLine.Length * m_dblTextWidth / p_dblWidth));
            }
            return dblLines * m_dblTextHeight;
        }

        /// <summary>
        /// Must run before printing: p_strCWD is the folder holding msyh.ttf and PacsEmpty.pdf, and
        /// p_obj2Print is expected to be a clsImageReportPrintValue, because every later step reads
        /// its fields.
        /// </summary>
        public void m_initPrintSource(string p_strCWD, object p_obj2Print)
        {
            var strSelfPath = Assembly.GetExecutingAssembly().Location;

            //---资源存放目录请在IIS-PACSPTP下放小文件:--
            PrivateFontCollection pfc = new PrivateFontCollection();
            var strFilePath4PFC = Path.Combine(p_strCWD, @"msyh.ttf");
            // The first family name in this collection names the font for all three XFonts, and
            // the same name and file path are handed to clsPrivateFontResolver.
            pfc.AddFontFile(strFilePath4PFC);

            // Unicode encoding with the font always embedded, so the PDF carries the glyphs for
            // the Chinese labels.
            var xStyle = new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Always);
            clsPrivateFontResolver.s_mthAddFontFile(pfc.Families[0].Name, strFilePath4PFC);
            m_fntBig = new XFont(pfc.Families[0].Name, 16, XFontStyleEx.Regular, xStyle);
            m_fntNormal = new XFont(pfc.Families[0].Name, 11, XFontStyleEx.Regular, xStyle);
            m_fntSmall = new XFont(pfc.Families[0].Name, 9, XFontStyleEx.Regular, xStyle);

            var strFilePath4Template = Path.Combine(p_strCWD, @"PacsEmpty.pdf");

            m_strTemplatePdfPath = strFilePath4Template;
            // Import mode is what allows AddPage to copy this document's pages into another
            // document.
            m_docPdfEmpty = PdfReader.Open(m_strTemplatePdfPath, PdfDocumentOpenMode.Import);

            m_objPacsPrtVO = p_obj2Print as clsImageReportPrintValue;

            // 1：图像 暂时只支持到4张
            if (m_objPacsPrtVO.m_objImages != null && m_objPacsPrtVO.m_objImages.Length > 0)
            {
                int intImgCount = 0;
                m_lstImages = new List<Image>();
                foreach (var objImage in m_objPacsPrtVO.m_objImages)
                {
                    try
                    {
                        if (objImage == null || objImage.m_objImage == null) continue;
                        if (intImgCount == 4) break;
                        // Cloned, so the disposal done while printing applies to these copies.
                        m_lstImages.Add(objImage.m_objImage.Clone() as Image);
                        intImgCount += 1;
                    }
                    catch (Exception ex)
                    {
                        var objLogText = new clsLogText();
                        objLogText.LogError(ex.ToString());
                        continue;
                    }

                }
            }
        }

        /// <summary>
        /// Adds a page to docPdf and draws the report on it. When docPdf is null, it first creates
        /// a new document titled with the patient name. It then saves the whole document to
        /// p_strPDFFileDst and returns that file's bytes in Base64. On any exception it logs and
        /// returns the template PDF in Base64 instead. The finally block closes and disposes
        /// docPdf, including one passed in by a caller.
        /// </summary>
        public string m_blnPrint2Pdf_PacsReport(string p_strPDFFileDst, PdfDocument docPdf = null)
        {
            XGraphics xGraphics = null;
            PdfPage pgPdfNew = null;
            string strBase64String = string.Empty;

            try
            {
                if (docPdf == null)
                {
                    docPdf = new PdfDocument();
                    docPdf.Info.Title = "HIS-" + m_objPacsPrtVO.m_strPatientName;
                    docPdf.Info.Author = "Example Software Co.";
                    docPdf.Info.Subject = "HIS-Pacs-诊断报告";
                    docPdf.Info.Keywords = "HIS,PACS";
                }

                pgPdfNew = docPdf.AddPage(m_docPdfEmpty.Pages[0]);
                xGraphics = XGraphics.FromPdfPage(pgPdfNew);
                var uA4Width = pgPdfNew.Width;
                var uA4Height = pgPdfNew.Height;

                // Measured once per process because the fields are static; later pages and
                // instances reuse these values.
                if (m_dblTextHeight <= 0)
                {
                    var xSize = xGraphics.MeasureString("测", m_fntNormal);
                    m_dblTextHeight = xSize.Height + 1;
                    m_dblTextWidth = xSize.Width;

                    xSize = xGraphics.MeasureString("测", m_fntSmall);
                    m_dblTextHeight_small = xSize.Height + 1;
                    m_dblTextWidth_small = xSize.Width;

                    xSize = xGraphics.MeasureString("测", m_fntBig);
                    m_dblTextHeight_big = xSize.Height + 1;
                    m_dblTextWidth_big = xSize.Width;
                }

                m_intPageIndex++;

                int intLeftWidth = 40;
                double dblStrIndexY = 35;

                var strTemp = "";
                var strPatientName = m_objPacsPrtVO.m_strHjalririaName;
                // A name of up to six characters is spaced out with a full-width space after each
                // character, so three characters become six.
                if (strPatientName.Length <= 6)
                {
                    for (int index = 0; index < strPatientName.Length; index++)
                    {
                        strTemp += strPatientName.Substring(index, 1) + "　";
                    }
                }
                else
                {
                    strTemp = strPatientName;
                }

                // Centring estimate: character count × width of one big-font character; on a
                // 595-point page with 6 characters measuring 16 each, x = (595 − 96) / 2 = 249.5.
                var dblStrX = strTemp.Length * m_dblTextWidth_big;
                var intStrIndexX = ((double)uA4Width - dblStrX) / 2;
                xGraphics.DrawString(strTemp, m_fntBig, XBrushes.Black, intStrIndexX, dblStrIndexY);
                dblStrIndexY += 30;

                var str = m_objPacsPrtVO.m_strReportTitle;
                dblStrX = str.Length * m_dblTextWidth_big;
                intStrIndexX = ((double)uA4Width - dblStrX) / 2;
                xGraphics.DrawString(str, m_fntBig, XBrushes.Black, intStrIndexX, dblStrIndexY);
                dblStrIndexY += 40;

                xGraphics.DrawString("检查日期: " + m_objPacsPrtVO.m_dtmExamineDate.ToString("yyyy.MM.dd"), m_fntNormal, XBrushes.Black, intLeftWidth, dblStrIndexY);

                // The first non-empty of the CT, X-ray and MR numbers, tried in that order, is
                // drawn at the right end of the date line.
                if (m_objPacsPrtVO.m_strCTNO != null && m_objPacsPrtVO.m_strCTNO.Length > 0)
                {
                    strPatientName = "CT号：" + m_objPacsPrtVO.m_strCTNO;
                }
                else if (m_objPacsPrtVO.m_strXRayNO != null && m_objPacsPrtVO.m_strXRayNO.Length > 0)
                {
                    strPatientName = "X光号：" + m_objPacsPrtVO.m_strXRayNO;
                }
                else if (m_objPacsPrtVO.m_strMRINO != null && m_objPacsPrtVO.m_strMRINO.Length > 0)
                {
                    strPatientName = "MR号：" + m_objPacsPrtVO.m_strMRINO;
                }
                xGraphics.DrawString(strPatientName, m_fntNormal, XBrushes.Black, intLeftWidth + 380, dblStrIndexY);

                dblStrIndexY += 8;
                xGraphics.DrawLine(new XPen(XColors.Black), intLeftWidth, dblStrIndexY, (double)uA4Width - intLeftWidth, dblStrIndexY);

                dblStrIndexY += 18;
                xGraphics.DrawString("姓名: " + m_objPacsPrtVO.m_strPatientName, m_fntNormal, XBrushes.Black, intLeftWidth, dblStrIndexY);
                xGraphics.DrawString("性别: " + m_objPacsPrtVO.m_strPatientSex, m_fntNormal, XBrushes.Black, intLeftWidth + 120, dblStrIndexY);
                xGraphics.DrawString("年龄: " + m_objPacsPrtVO.m_strPatientAge, m_fntNormal, XBrushes.Black, intLeftWidth + 240, dblStrIndexY);
                xGraphics.DrawString("诊疗卡号: " + m_objPacsPrtVO.m_strPatientNO, m_fntNormal, XBrushes.Black, intLeftWidth + 360, dblStrIndexY);
                dblStrIndexY += 18;

                xGraphics.DrawString("科室: " + m_objPacsPrtVO.m_strOffice, m_fntNormal, XBrushes.Black, intLeftWidth, dblStrIndexY);
                xGraphics.DrawString("床号: " + m_objPacsPrtVO.m_strBedNO, m_fntNormal, XBrushes.Black, intLeftWidth + 120, dblStrIndexY);
                xGraphics.DrawString("住院号: " + m_objPacsPrtVO.m_strInHjalririaNO, m_fntNormal, XBrushes.Black, intLeftWidth + 240, dblStrIndexY);
                xGraphics.DrawString("送检者: " + m_objPacsPrtVO.m_strSendDoctor, m_fntNormal, XBrushes.Black, intLeftWidth + 360, dblStrIndexY);
                dblStrIndexY += 8;
                xGraphics.DrawLine(new XPen(XColors.Black), intLeftWidth, dblStrIndexY, (double)uA4Width - intLeftWidth, dblStrIndexY);

                dblStrIndexY += 18;
                xGraphics.DrawString("检查部位: " + m_objPacsPrtVO.m_strExamineName, m_fntNormal, XBrushes.Black, intLeftWidth, dblStrIndexY);
                dblStrIndexY += 18;
                xGraphics.DrawString("图像:", m_fntNormal, XBrushes.Black, intLeftWidth, dblStrIndexY);
                dblStrIndexY += 8;

                // 2014-09-22 需求变更: 1行2图像
                if (m_lstImages != null && m_lstImages.Count > 0)
                {
                    // Images go two per row starting 30 points inside the left margin; blnDrawLine
                    // is false while placing the left image and true for the right one.
                    var intImgIndex = intLeftWidth + 30;
                    var blnDrawLine = false;
                    var dblLineHeight = 0d;
                    // Trace with four images: x is 70, then 298 on the first row. After the right
                    // image, y grows by 218 and x resets to 70. The fourth image empties the list,
                    // so y grows again and the loop breaks, and the two rows take 436 points.
                    while (m_lstImages.Count > 0)
                    {
                        var imgOri = m_lstImages[0];
                        m_lstImages.RemoveAt(0);

                        if (imgOri == null) continue;

                        // Each image is first fitted into 750×750 pixels on black, then scaled
                        // into the 210-point box, so all images share the same square frame.
                        imgOri = m_bmpZoomImageWithBlackBG((Bitmap)imgOri, 750, 750);

                        using (MemoryStream ms = new MemoryStream())
                        {
                            imgOri.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                            // The zoomed bitmap is disposed once its PNG bytes are in the stream,
                            // and XImage is then read from that stream.
                            imgOri.Dispose();

                            using (XImage xImage = XImage.FromStream(ms))
                            {
                                double intHeight = 0;

                                xGraphics.DrawImage(xImage, intImgIndex, dblStrIndexY, m_intImgWidth, m_intImgHeight);
                                xImage.Dispose();

                                intImgIndex += m_intImgWidth + 18;
                                intHeight += m_intImgWidth + 8;
                                if (dblLineHeight < intHeight) dblLineHeight = intHeight;
                            }
                        }

                        var dblTemp = dblLineHeight;
                        // y moves down only after a full row or after the last image, so a lone
                        // left image still reserves its row.
                        if (blnDrawLine || m_lstImages.Count == 0) dblStrIndexY += dblTemp;

                        if (m_lstImages.Count == 0)
                        {
                            break;
                        }
                        else if (blnDrawLine)
                        {
                            intImgIndex = intLeftWidth + 30;
                            dblLineHeight = 0;

                            // If the next row would pass the page height, this page is closed and
                            // the method restarts on a fresh template page of the same document.
                            // Only the images not yet drawn remain in m_lstImages, and the header
                            // is drawn again there. The recursive call's Base64 result is what
                            // this call returns.
                            if (dblStrIndexY + dblTemp > (double)pgPdfNew.Height)
                            {
                                //换页 
                                if (xGraphics != null) xGraphics.Dispose();
                                pgPdfNew.Close();
                                return m_blnPrint2Pdf_PacsReport(p_strPDFFileDst, docPdf);
                            }
                        }

                        blnDrawLine = !blnDrawLine;
                    }
                }
                dblStrIndexY += 8; //图像强制换行一个(一旦开始文字输出,已经分页计算好了,就不需要再, 只在有图有字的前提下,加上(正确的)换行)

                xGraphics.DrawString("影像描述: ", m_fntNormal, XBrushes.Black, intLeftWidth, dblStrIndexY);
                dblStrIndexY += 8;

                // Every line of the text is indented by four spaces. The box height is estimated
                // for each text line as characters × one CJK character width ÷ box width, rounded
                // up (at least one), summed over the lines, × line height.
                // On a 595 wide page the box is 455 wide, so one line of 100 characters at width
                // 11 gives ceil(1100 / 455) = 3 lines.
                strPatientName = "    " + m_objPacsPrtVO.m_strExamineDesc.Trim().Replace("\n", "\n    ");
                // The text box starts 30 points inside the left margin and ends 30 points inside
                // the right one.
                var dblWidth = ((double)uA4Width - intLeftWidth * 2 - 60);
                var intHeight2 = m_dblTextBoxHeight(strPatientName, dblWidth);

                var textArea = new XRect(intLeftWidth + 30, dblStrIndexY, dblWidth, intHeight2);
                var format = new XStringFormat();

                format.Alignment = XStringAlignment.Near;
                var tf = new XTextFormatter(xGraphics);
                tf.DrawString(strPatientName, m_fntNormal, XBrushes.Black, textArea, format);
                dblStrIndexY += intHeight2;
                dblStrIndexY += 16;

                xGraphics.DrawString("诊断意见: ", m_fntNormal, XBrushes.Black, intLeftWidth, dblStrIndexY);
                dblStrIndexY += 8;

                // Same indentation, width and height estimate as the description block, applied to
                // the diagnostic opinion text.
                strPatientName = "    " + m_objPacsPrtVO.m_strExaminePrompt.Trim().Replace("\n", "\n    ");
                dblWidth = ((double)uA4Width - intLeftWidth * 2 - 60);
                intHeight2 = m_dblTextBoxHeight(strPatientName, dblWidth);

                textArea = new XRect(intLeftWidth + 30, dblStrIndexY, dblWidth, intHeight2);
                format = new XStringFormat();
                format.Alignment = XStringAlignment.Near;
                tf = new XTextFormatter(xGraphics);
                tf.DrawString(strPatientName, m_fntNormal, XBrushes.Black, textArea, format);
                dblStrIndexY += intHeight2;

                //页面布局强制不符合要求(图片太大时),进行自动兼容,强制将所有东西下移,但至少不能低于页脚文字的占位
                var dblIn = ((double)uA4Height - Math.Ceiling(30 + m_dblTextHeight + m_dblTextWidth_small * 2));
                dblStrIndexY = dblStrIndexY > dblIn ? dblStrIndexY : dblIn;

                dblStrIndexY += 18;
                xGraphics.DrawString(string.Format("报告日期: {0}", m_objPacsPrtVO.m_dtmReportDate), m_fntNormal, XBrushes.Black, intLeftWidth, dblStrIndexY);
                xGraphics.DrawString("报告医生: " + m_objPacsPrtVO.m_strReportDoctor, m_fntNormal, XBrushes.Black, intLeftWidth + 180, dblStrIndexY);
                xGraphics.DrawString("审核医生: " + m_objPacsPrtVO.m_strConfirmDoctor, m_fntNormal, XBrushes.Black, intLeftWidth + 360, dblStrIndexY);
                dblStrIndexY += 8;
                xGraphics.DrawLine(new XPen(XColors.Black), intLeftWidth, dblStrIndexY, (double)uA4Width - intLeftWidth, dblStrIndexY);

                dblStrIndexY += 16;
                strPatientName = "第1页/共1页";
                // Centred like the heading, but using the small-font character width.
                var dblTemp2 = strPatientName.Length * m_dblTextWidth_small;
                var dblTemp3 = ((double)uA4Width - dblTemp2) / 2;
                xGraphics.DrawString(strPatientName, m_fntSmall, XBrushes.Black, dblTemp3, dblStrIndexY);

                #region 避免重复调用保存,总是保存到对应的文件

                // The whole document, including pages added by earlier recursive calls, is written
                // to the same file, then read back below for the Base64 result.
                docPdf.Save(p_strPDFFileDst);

                #endregion

                #region 将PDF文件转换为Base64字符串返回给调用方

                var bData = System.IO.File.ReadAllBytes(p_strPDFFileDst);
                strBase64String = Convert.ToBase64String(bData);

                #endregion 
            }
            catch (Exception ex)
            {
                var objLogText = new clsLogText();
                objLogText.LogError("生成 " + p_strPDFFileDst + " 失败: " + ex.Message);

                // The fallback result is the template PDF's bytes, so the caller still receives a
                // PDF.
                var bData = System.IO.File.ReadAllBytes(m_strTemplatePdfPath);
                strBase64String = Convert.ToBase64String(bData);
            }
            finally
            {
                if (xGraphics != null) xGraphics.Dispose();
                if (pgPdfNew != null) pgPdfNew.Close();
                docPdf.Close();
                docPdf.Dispose();
            }

            return strBase64String;
        }

        #endregion

        //----------------------------------------------------------------------***
        //----------------------------------------------------------------------***
        #region 剪切图片的状态同时适应指定大小

        public static Bitmap m_bmpZoomImageWithBlackBG(Bitmap bitmap, int destWidth, int destHeight)
        {
            // Draws the source centred on a black destWidth×destHeight canvas. A source larger
            // than the box in either direction is scaled to fit with its aspect ratio kept:
            // 1000×500 into 750×750 becomes 750×375, placed 187 pixels from the top. A source that
            // already fits is stretched to the full box, so 300×200 becomes 750×750. The source
            // bitmap is disposed on success, and on an exception the original bitmap is returned.
            try
            {
                System.Drawing.Image sourImage = bitmap;

                int width = 0, height = 0;

                //按比例缩放
                int sourWidth = sourImage.Width;
                int sourHeight = sourImage.Height;

                if (sourHeight > destHeight || sourWidth > destWidth)
                {
                    // Cross-multiplied aspect comparison: a source relatively wider than the box
                    // fixes the width, otherwise the height is fixed, and integer division
                    // truncates the other side.
                    if ((sourWidth * destHeight) > (sourHeight * destWidth))
                    {
                        width = destWidth;
                        height = (destWidth * sourHeight) / sourWidth;
                    }
                    else
                    {
                        height = destHeight;
                        width = (sourWidth * destHeight) / sourHeight;
                    }
                }
                else
                {
                    width = destWidth;
                    height = destHeight;
                }

                Bitmap destBitmap2 = new Bitmap(destWidth, destHeight);

                destBitmap2.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
                Graphics graphics2 = Graphics.FromImage(destBitmap2);

                // Black fills the margins left by the aspect-preserving fit.
                graphics2.Clear(Color.Black);

                graphics2.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                graphics2.DrawImage(sourImage, new Rectangle((destWidth - width) / 2, (destHeight - height) / 2, width, height),
                                                0,
                                                0,
                                                sourImage.Width,
                                                sourImage.Height,
                                                GraphicsUnit.Pixel);
                graphics2.Dispose();

                System.Drawing.Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters();
                long[] quality = new long[1];
                quality[0] = 100;

                System.Drawing.Imaging.EncoderParameter encoderParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                encoderParams.Param[0] = encoderParam;

                sourImage.Dispose();

                return destBitmap2;
            }
            catch
            {
                return bitmap;
            }
        }
        #endregion
    }
}
