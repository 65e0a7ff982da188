/*
 * Lays out and prints an outpatient prescription slip through a PrintDocument, either straight to
 * the printer or through a preview dialog bound to the same document. Callers set the patient
 * record, the type record, identifiers and margins through write-only properties, then call
 * m_mthPrintDrawingRecipe. BeginPrint fixes the content height for the recipe type and splits the
 * drug detail rows into index ranges, one per page. Each PrintPage event rebuilds fonts and
 * measurements, draws a header, the detail block and a footer for the current range, and asks for
 * another page while ranges remain. Types "3" and "4" get the header and footer with agent and
 * batch fields, and all other types get the regular ones; EndPrint resets the page counter to 1
 * and disposes the fonts.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// All layout state lives in instance fields shared by the print event handlers, so one
    /// instance runs one print job at a time; it owns the PrintDocument and the preview dialog and
    /// releases them in Dispose.
    /// </summary>
    class clsDrawingRecipe_GY : IDisposable
    {


        /// <summary>
        /// 固定的A4纸张的宽度
        /// </summary>
        private const float c_fltFixPaperWidth = 583;

        /// <summary>
        /// 固定的A4纸张的高度
        /// </summary>
        private const float c_fltFixedPaperHeight = 780;

        #region 属性 应用设置
        /// <summary>
        /// Printed centred on the title line of every page header.
        /// </summary>
        public string m_StrHjalririaName
        {
            set
            {
                this.m_strHjalririaName = value;
            }
        }

        /// <summary>
        /// Printed right after the recipe-number label at the top left of every page.
        /// </summary>
        public string m_StrOutPatRecipeId
        {
            set
            {
                this.m_strOutPatRecipeId = value;
            }
        }

        /// <summary>
        /// The recipe type is worked out only while it is still empty, and only once m_objRecTypeVO
        /// is set. After that no setter changes it. Set m_ObjRecDetailVO, m_StrHjalririaIden and
        /// m_StrInstituteIden before this property, or m_strInitType checks the patient type
        /// without them.
        /// </summary>
        public clsRecipeType_VO m_ObjRecTypeVO
        {
            set
            {
                this.m_objRecTypeVO = value;
                // Color.FromArgb with three ints requires each of R_INT, G_INT and B_INT to lie in
                // 0..255 and throws otherwise; the colour fills each page's background in the
                // header.
                this.m_bgColor = Color.FromArgb(m_objRecTypeVO.R_INT, m_objRecTypeVO.G_INT, m_objRecTypeVO.B_INT);
                if (m_strRecipeType == string.Empty)
                    m_strRecipeType = m_strInitType();
            }
        }

        public clsOutpatientPrintRecipe_VO m_ObjRecDetailVO
        {
            set
            {
                this.m_objRecDetailVO = value;
                // This setter may be the call that completes the inputs m_strInitType needs; while
                // the type record is still null it returns empty, which leaves the type open for a
                // later setter.
                if (m_strRecipeType == string.Empty)
                    m_strRecipeType = m_strInitType();
            }
        }

        /// <summary>
        /// True sends the job to the document's printer through PrintDocument.Print; false opens
        /// the preview dialog instead.
        /// </summary>
        public bool m_BlnIsDirectPrint
        {
            set
            {
                this.m_blnIsDirectPrint = value;
            }
        }

        /// <summary>
        /// Only when this is true and at least m_intPageMedCount detail rows exist does
        /// m_mthPadding split the rows over several pages; otherwise every row goes on one page.
        /// </summary>
        public bool m_BlnIsPadding
        {
            set
            {
                this.m_blnIsPadding = value;
            }
        }

        public string m_StrHjalririaIden
        {
            set
            {
                this.m_strHjalririaIden = value;
                if (m_strRecipeType == string.Empty)
                    m_strRecipeType = m_strInitType();
            }
        }

        public string m_StrInstituteIden
        {
            set
            {
                this.m_strInstituteIden = value;
                if (m_strRecipeType == string.Empty)
                    m_strRecipeType = m_strInitType();
            }
        }

        /// <summary>
        /// Y of the recipe-number line; every header row below it is placed relative to this value.
        /// </summary>
        public float m_FltTopMargin
        {
            set
            {
                this.m_fltTopMargin = value;
            }
        }

        /// <summary>
        /// Used as both the left and the right margin: right edges are computed as page width minus
        /// this value.
        /// </summary>
        public float m_FltLeftMargin
        {
            set
            {
                this.m_fltLeftMargin = value;
            }
        }

        /// <summary>
        /// Row limit that m_mthPadding compares its running counts against; the default is 5.
        /// </summary>
        public int m_IntPageMedCount
        {
            set
            {
                m_intPageMedCount = value;
            }
        }
        #endregion

        #region 属性 私有变量
        private string m_strHjalririaName = string.Empty;
        private string m_strOutPatRecipeId = string.Empty;
        private clsRecipeType_VO m_objRecTypeVO = null;
        private clsOutpatientPrintRecipe_VO m_objRecDetailVO = null;
        private bool m_blnIsDirectPrint = false;
        private bool m_blnIsPadding = false;

        /// <summary>
        /// 类型值 0：默认；1：儿科门诊；2:急诊；3：毒麻药品；4：第一类精神药品
        /// </summary>
        private string m_strRecipeType = string.Empty;
        /// <summary>
        /// Searched with Contains for the patient's fee type; a match makes m_strInitType return
        /// "9".
        /// </summary>
        private string m_strHjalririaIden = string.Empty;
        /// <summary>
        /// Searched only when the previous field did not match; a match here makes m_strInitType
        /// return "8".
        /// </summary>
        private string m_strInstituteIden = string.Empty;
        private float m_fltTopMargin = 20;
        private float m_fltLeftMargin = 10;
        private int m_intPageMedCount = 5;

        #endregion

        #region 字体
        /// <summary>
        /// All nine fonts are created on each page in m_mthInitGraphics and disposed in EndPrint,
        /// so they are null outside a print job.
        /// </summary>
        private Font m_fntTopRecipeNoFont = null;

        private Font m_fntBottomRecipeNoFont = null;

        private Font m_fntLabelFont = null;

        private Font m_fntTitleFont = null;
        private Font m_fntHeaderFont = null;
        private Font m_fntDetailNameFont = null;
        private Font m_fntCMUsageNameFont = null;
        private Font m_fntDetailFont = null;
        private Font m_fntFooterFont = null;
        #endregion

        #region 变长度属性
        /// <summary>
        /// Real paper width over c_fltFixPaperWidth; it multiplies the fixed underline widths of
        /// the header fields.
        /// </summary>
        private float m_fltPercent = 100;
        /// <summary>
        /// Line heights measured from one CJK character in each font; they step Y between rows in
        /// every drawing method.
        /// </summary>
        private float m_fltTopRecipeNoFontHeight = 0;
        private float m_fltTitleFontHeight = 0;
        private float m_fltHeaderFontHeight = 0;
        private float m_fltDetailNameFontHeight = 0;
        private float m_fltDetailFontHeight = 0;
        private float m_fltFooterFontHeight = 0;
        /// <summary>
        /// Paper size from the page settings, in hundredths of an inch as System.Drawing.Printing
        /// reports it.
        /// </summary>
        private float m_fltPageWidth = 0;
        private float m_fltPageHeight = 0;

        /// <summary>
        /// Y where the detail block starts; each header leaves it just below the Rp mark.
        /// </summary>
        private float m_fltContentTop = 0;
        /// <summary>
        /// 当前内容可用的高度
        /// </summary>
        private float m_fltContentHeight = 400;
        /// <summary>
        /// 固定高度的时候内容的可用高度
        /// </summary>
        private float m_fltFixedContentHeight = 400;
        /// <summary>
        /// Y where the footer starts; m_mthPrintDetail sets it from the content top and height, so
        /// the footer lands at the same place however many rows were drawn.
        /// </summary>
        private float m_fltFooterTop = 0;

        /// <summary>
        /// Gap added between stacked rows throughout the header, detail and footer.
        /// </summary>
        private float m_fltVerSpace = 4;

        /// <summary>
        /// Horizontal gap that herbal-medicine columns keep from their right edge and from the
        /// start of the next column.
        /// </summary>
        private float m_fltCMHorSpace = 25;
        #endregion

        #region 打印及预览控件
        private PrintDocument objDocment = null;
        private PrintPreviewDialog printPreviewDialog = null;
        #endregion
        #region 私有变量
        /// <summary>
        /// One Point per page: X is the first and Y the last index, inclusive, into the detail rows
        /// for that page, filled by m_mthPadding.
        /// </summary>
        private List<Point> lstCurPage = null;

        /// <summary>
        /// One-based number of the page being printed; m_mthPrintDetail reads lstCurPage at
        /// m_intCurPage - 1.
        /// </summary>
        private int m_intCurPage = 1;

        /// <summary>
        /// Page background taken from the type record and painted by g.Clear at the start of each
        /// header.
        /// </summary>
        private Color m_bgColor = Color.White;
        #endregion
        public clsDrawingRecipe_GY()
        {
            // The document and dialog are built and their handlers wired before any caller can
            // start a print.
            m_mthInitPrintComponent();
            lstCurPage = new List<Point>();
        }

        #region 初始化打印控件
        private void m_mthInitPrintComponent()
        {
            objDocment = new PrintDocument();
            objDocment.DocumentName = "处方打印";
            // BeginPrint runs once before the first page, PrintPage once for each page and
            // EndPrint once after the last, for direct printing and preview alike.
            objDocment.PrintPage += new PrintPageEventHandler(objDocment_PrintPage);
            objDocment.BeginPrint += new PrintEventHandler(objDocment_BeginPrint);
            objDocment.EndPrint += new PrintEventHandler(objDocment_EndPrint);


            // The dialog renders this same document, so opening it runs the whole BeginPrint,
            // PrintPage and EndPrint cycle through these handlers.
            printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            printPreviewDialog.ClientSize = new Size(580, 768);//将宽设置小一点儿
            printPreviewDialog.Document = objDocment;
            printPreviewDialog.Enabled = true;
            printPreviewDialog.Name = "RecipePrintPreviewDialog";
            printPreviewDialog.Visible = false;
            // A zoom of 1.0 shows the page at full size instead of fitting it to the window.
            printPreviewDialog.PrintPreviewControl.Zoom = 1.0;
        }

        private void objDocment_PrintPage(object sender, PrintPageEventArgs e)
        {
            m_mthPrintPage(e);
        }

        /// <summary>
        /// 打印准备开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objDocment_BeginPrint(object sender, PrintEventArgs e)
        {
            // The fixed content height must be set before the first PrintPage, because
            // m_mthInitGraphics derives each page's content height from it.
            m_mthInitContentHeight();
            // Pagination looks only at the western rows in objPRDArr, and this line needs
            // m_ObjRecDetailVO set before printing; when that list is empty, m_mthPadding returns
            // without touching lstCurPage.
            m_mthPadding((clsOutpatientPrintRecipeDetail_VO[])m_objRecDetailVO.objPRDArr.ToArray(typeof(clsOutpatientPrintRecipeDetail_VO)));
        }

        private void objDocment_EndPrint(object sender, PrintEventArgs e)
        {
            // Resetting to page 1 lets the same object print or preview again, since
            // m_mthPrintDetail picks its range by this counter.
            m_intCurPage = 1;
            // 清理变量将页数恢复为之前的状态
            if (m_fntTitleFont != null)
            {
                m_fntTitleFont.Dispose();
                m_fntTitleFont = null;
            }
            if (m_fntHeaderFont != null)
            {
                m_fntHeaderFont.Dispose();
                m_fntHeaderFont = null;
            }

            if (m_fntFooterFont != null)
            {
                m_fntFooterFont.Dispose();
                m_fntFooterFont = null;
            }

            if (m_fntDetailFont != null)
            {
                m_fntDetailFont.Dispose();
                m_fntDetailFont = null;
            }
            if (m_fntDetailNameFont != null)
            {
                m_fntDetailNameFont.Dispose();
                m_fntDetailNameFont = null;
            }
            if (m_fntBottomRecipeNoFont != null)
            {
                m_fntBottomRecipeNoFont.Dispose();
                m_fntBottomRecipeNoFont = null;
            }
            if (m_fntTopRecipeNoFont != null)
            {
                m_fntTopRecipeNoFont.Dispose();
                m_fntTopRecipeNoFont = null;
            }
            if (m_fntLabelFont != null)
            {
                m_fntLabelFont.Dispose();
                m_fntLabelFont = null;
            }
            if (m_fntCMUsageNameFont != null)
            {
                m_fntCMUsageNameFont.Dispose();
                m_fntCMUsageNameFont = null;
            }
        }

        /// <summary>
        /// 打印处方
        /// </summary>
        public void m_mthPrintDrawingRecipe()
        {
            // Only the preview path sits in try/catch; any exception that reaches ShowDialog shows
            // the printer-connection message instead of propagating.
            if (m_blnIsDirectPrint)
            {
                objDocment.Print();
            }
            else
            {
                try
                {
                    printPreviewDialog.ShowDialog();
                }
                catch
                {
                    MessageBox.Show("请先连接打印机!");
                }
            }
        }
        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Releases the document and the dialog; the fonts are released separately at EndPrint.
        /// </summary>
        public void Dispose()
        {
            objDocment.Dispose();
            objDocment = null;
            printPreviewDialog.Dispose();
            printPreviewDialog = null;
        }

        #endregion

        /// <summary>
        /// Runs at the start of every page and sets page size, scale and content height, then
        /// creates the fonts and measures their line heights; every drawing method called after it
        /// relies on these values.
        /// </summary>
        private void m_mthInitGraphics(PrintPageEventArgs e)
        {
            if (e == null)
                return;
            m_fltPageWidth = Convert.ToSingle(e.PageSettings.PaperSize.Width);
            m_fltPageHeight = Convert.ToSingle(e.PageSettings.PaperSize.Height);
            // Example: a page 583 wide gives m_fltPercent 1, so the name underline is 100 wide; a
            // page 827 wide gives about 1.42 and a name underline about 142 wide.
            m_fltPercent = m_fltPageWidth /
                                                c_fltFixPaperWidth;

            // Example: type "3" sets the fixed height to 360, so a page 1169 high has 1169 - 780 +
            // 360 = 749 for content.
            m_fltContentHeight = m_fltPageHeight - c_fltFixedPaperHeight + m_fltFixedContentHeight;
            //一些变长度的初始化
            Graphics g = e.Graphics;

            // Font sizes are in points and do not scale with m_fltPercent; only the header
            // underline widths do.
            m_fntTopRecipeNoFont = new Font("宋体", 10, FontStyle.Bold);
            m_fntTitleFont = new Font("宋体", 14, FontStyle.Bold);
            m_fntHeaderFont = new Font("宋体", 9, FontStyle.Regular);
            m_fntDetailNameFont = new Font("宋体", 10, FontStyle.Regular);
            m_fntDetailFont = new Font("宋体", 10, FontStyle.Regular);
            m_fntCMUsageNameFont = new Font("宋体", 7, FontStyle.Regular);
            m_fntFooterFont = new Font("宋体", 9, FontStyle.Regular);
            m_fntBottomRecipeNoFont = new Font("宋体", 10, FontStyle.Regular);
            m_fntLabelFont = new Font("宋体", 15, FontStyle.Bold);

            // Each height is one line of that font as measured on this page's Graphics, so row
            // spacing follows the device the page is rendered for.
            m_fltTopRecipeNoFontHeight = g.MeasureString("高", m_fntTopRecipeNoFont).Height;
            m_fltTitleFontHeight = g.MeasureString("高", m_fntTitleFont).Height;
            m_fltHeaderFontHeight = g.MeasureString("高", m_fntHeaderFont).Height;
            m_fltDetailNameFontHeight = g.MeasureString("高", m_fntDetailNameFont).Height;
            m_fltDetailFontHeight = g.MeasureString("高", m_fntDetailFont).Height;
            m_fltFooterFontHeight = g.MeasureString("高", m_fntFooterFont).Height;
        }


        /// <summary>
        /// 打印表头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeader(PrintPageEventArgs e)
        {

            // Draws the recipe number, the hjalriria name, the title with an optional framed type
            // tag, the patient rows and the Rp mark. It leaves m_fltContentTop just below Rp for
            // the detail. It returns without drawing if either record is missing.
            if (e == null || m_objRecTypeVO == null || m_objRecDetailVO == null)
                return;
            Graphics g = e.Graphics;
            // Clearing fills the whole page with the type colour, so the header has to be the
            // first drawing call on each page or it would erase earlier output.
            g.Clear(m_bgColor);//将图面设为背景色
            RectangleF rect = new RectangleF();

            // Fields that end at fltRight stretch to fill whatever is left of their row.
            float fltRight = m_fltPageWidth - m_fltLeftMargin;
            float fltX = m_fltLeftMargin;
            float fltY = m_fltTopMargin;
            string strText = "处方编号  ";
            rect.Y = fltY;
            Font f = m_fntTopRecipeNoFont;

            g.DrawString(strText, f, Brushes.Black, fltX, fltY);//绘制文字
            // The id is drawn right after the measured label, so its X follows the label's
            // rendered width.
            fltX += g.MeasureString(strText, f).Width;

            strText = m_strOutPatRecipeId;
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            // The 8 is a fixed gap between the recipe-number row and the title.
            fltY += m_fltTopRecipeNoFontHeight + 8;
            //绘制医院名称
            strText = this.m_strHjalririaName;
            f = m_fntTitleFont;
            // Centring uses (page width - text width) / 2; a title 300 wide on a page 583 wide
            // starts at 141.5.
            fltX = (m_fltPageWidth - g.MeasureString(strText, f).Width) / 2;
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            fltY += m_fltTitleFontHeight + m_fltVerSpace;

            // The type tag box sits 45 to the right of the hjalriria name. It starts at the
            // recipe-number row (rect.Y) and spans the title height plus 7 above and 7 below.
            rect.X = fltX + g.MeasureString(strText, f).Width + 45;//处方类型的X坐标
            string strTypeStr = string.Empty;
            // Only "1", "2" and "5" get their own title and a tag; every other value, including
            // "0", "8" and "9", prints the plain outpatient title with no tag box.
            switch (m_strRecipeType)
            {
                case "1":
                    strText = "儿科门诊专用处方笺";
                    strTypeStr = "儿科";
                    break;
                case "2":
                    strText = "急诊专用处方笺";
                    strTypeStr = "急诊";
                    break;
                case "5":
                    strText = "第二类精神药品专用处方笺";
                    strTypeStr = "精二";
                    break;
                default:
                    strText = "门诊专用处方笺";
                    break;
            }

            f = m_fntTitleFont;
            fltX = (m_fltPageWidth - g.MeasureString(strText, f).Width) / 2;
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);



            if (strTypeStr != string.Empty)
            {
                float fltTypeHeight = 7;
                float fltTypeWidth = 12;
                // The box is the tag's width plus 12 on each side and the title line height plus 7
                // above and below; a tag 40 wide with a font 20 high gives a box 64 by 34.
                rect.Width = g.MeasureString(strTypeStr, f).Width + 2 * fltTypeWidth;
                rect.Height = m_fltTitleFontHeight + 2 * fltTypeHeight;
                g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);//绘制矩形
                g.DrawString(strTypeStr, f, Brushes.Black, rect.X + fltTypeWidth, rect.Y + fltTypeHeight);
            }

            #region 前三行
            float fltWidth1;
            //第一行
            fltX = m_fltLeftMargin;
            fltY = fltY + m_fltTitleFontHeight + m_fltVerSpace;
            strText = "费别";
            f = m_fntHeaderFont;
            fltWidth1 = 0;
            // fltTempWidth is both the offset from a row's top to its underline and the step to
            // the next row, so each underline sits 1 above the measured bottom of the text.
            float fltTempWidth = m_fltHeaderFontHeight - 1;
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            fltX = fltX + g.MeasureString(strText, f).Width + 2;

            strText = m_strGetFB();

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);

            #region 第二行
            fltX = m_fltLeftMargin;
            fltY = fltY + fltTempWidth + m_fltVerSpace;

            strText = "姓名";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;;
            strText = m_objRecDetailVO.m_strPatientName;
            // Fixed field widths are scaled by m_fltPercent so they widen on larger paper while
            // the labels keep their font size.
            fltWidth1 = m_fltPercent * 100;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = "性别";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;;
            strText = m_objRecDetailVO.m_strSex;
            fltWidth1 = m_fltPercent * 40;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            // Unlike the other fields, the step after sex is a flat 50 * m_fltPercent from the
            // start of its 40-wide underline, leaving a gap of 10 * m_fltPercent instead of 5.
            fltX = fltX + m_fltPercent * 50;

            strText = "年龄";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;;
            strText = m_strGetAge();
            fltWidth1 = m_fltPercent * 40;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = "科别";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strDiagDeptID;
            fltWidth1 = m_fltPercent * 120;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = "床号";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;;
            // The bed number is always blank, so only the underline to the right edge appears.
            strText = string.Empty;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);

            #endregion

            #region 前三行之后

            #region 第三行
            fltX = m_fltLeftMargin;
            fltY = fltY + fltTempWidth + m_fltVerSpace;

            strText = "门诊（住院）病历号";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strCardID;
            fltWidth1 = m_fltPercent * 150;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = "医保号";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strINSURANCEID;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            #endregion
            #region 第四行
            fltX = m_fltLeftMargin;
            fltY = fltY + fltTempWidth + m_fltVerSpace;

            strText = "临床诊断";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            fltX = fltX + g.MeasureString(strText, f).Width + 2;;
            strText = m_objRecDetailVO.m_strdiagnose;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            // The diagnosis is left-aligned 5 in from its underline instead of centred, so long
            // text runs to the right.
            g.DrawString(strText, f, Brushes.Black, fltX + 5, fltY);
            #endregion
            #endregion
            #endregion


            fltX = m_fltLeftMargin;
            // A black bar 3 high separates the patient block from the drug block; the -2 pulls it
            // slightly up toward the last underline.
            fltY = fltY + fltTempWidth + m_fltVerSpace - 2;
            g.FillRectangle(Brushes.Black, fltX, fltY, m_fltPageWidth - 2 * m_fltLeftMargin, 3);

            fltY = fltY + 12;

            strText = "Rp";
            g.DrawString(strText, m_fntTitleFont, Brushes.Black, fltX, fltY);
            fltY = fltY + m_fltTitleFontHeight + m_fltVerSpace;
            // m_mthPrintDetail starts drawing at this Y, so the header must run before the detail
            // on each page.
            m_fltContentTop = fltY;
        }


        /// <summary>
        /// 打印表头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintAnaesthesiaHeader(PrintPageEventArgs e)
        {

            // Same layout as m_mthPrintHeader, but with a fixed title and tag for narcotic and
            // first-class psychotropic drugs and extra rows for ID card number, agent name,
            // relationship to patient and agent ID number; it also leaves m_fltContentTop below
            // the Rp mark.
            if (e == null || m_objRecTypeVO == null || m_objRecDetailVO == null)
                return;
            Graphics g = e.Graphics;
            g.Clear(m_bgColor);
            RectangleF rect = new RectangleF();

            float fltRight = m_fltPageWidth - m_fltLeftMargin;
            float fltX = m_fltLeftMargin;
            float fltY = m_fltTopMargin;
            string strText = "处方编号  ";
            rect.Y = fltY;
            Font f = m_fntTopRecipeNoFont;

            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX += g.MeasureString(strText, f).Width;

            strText = m_strOutPatRecipeId;
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            fltY += m_fltTopRecipeNoFontHeight + 8;
            //绘制医院名称
            strText = this.m_strHjalririaName;
            f = m_fntTitleFont;
            fltX = (m_fltPageWidth - g.MeasureString(strText, f).Width) / 2;
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            fltY += m_fltTitleFontHeight + m_fltVerSpace;

            rect.X = fltX + g.MeasureString(strText, f).Width + 45;//处方类型的X坐标
            string strTypeStr = string.Empty;

            strText = "麻醉药品、第一类精神药品专用处方笺";
            strTypeStr = "麻、精一";

            f = m_fntTitleFont;
            fltX = (m_fltPageWidth - g.MeasureString(strText, f).Width) / 2;
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);



            // strTypeStr is always set just above, so this header always draws the tag box.
            if (strTypeStr != string.Empty)
            {
                float fltTypeHeight = 7;
                float fltTypeWidth = 12;
                rect.Width = g.MeasureString(strTypeStr, f).Width + 2 * fltTypeWidth;
                rect.Height = m_fltTitleFontHeight + 2 * fltTypeHeight;
                g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                g.DrawString(strTypeStr, f, Brushes.Black, rect.X + fltTypeWidth, rect.Y + fltTypeHeight);
            }

            #region 前三行
            float fltWidth1;
            //第一行
            fltX = m_fltLeftMargin;
            fltY = fltY + m_fltTitleFontHeight + m_fltVerSpace;
            strText = "费别";
            f = m_fntHeaderFont;
            fltWidth1 = 0;
            float fltTempWidth = m_fltHeaderFontHeight - 1;
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            fltX = fltX + g.MeasureString(strText, f).Width + 2;

            strText = m_strGetFB();

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            #region 第二行
            fltX = m_fltLeftMargin;
            fltY = fltY + fltTempWidth + m_fltVerSpace;
            strText = "姓名";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strPatientName;
            fltWidth1 = m_fltPercent * 100;


            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = "性别";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strSex;
            fltWidth1 = m_fltPercent * 40;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + m_fltPercent * 50;

            strText = "年龄";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_strGetAge();
            fltWidth1 = m_fltPercent * 40;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            // Department and bed share one label here, and the department underline is 60 *
            // m_fltPercent wide, half the regular header's 120.
            strText = "科别（床号）";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strDiagDeptID;
            fltWidth1 = m_fltPercent * 60;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = string.Empty;
            if (strText != "")
            {
                strText = "（" + strText + "）";
                g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
                g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            }
            #endregion

            #region 前三行之后

            #region 第三行
            fltX = m_fltLeftMargin;
            fltY = fltY + fltTempWidth + m_fltVerSpace;

            strText = "门诊（住院）病历号";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strCardID;
            fltWidth1 = m_fltPercent * 150;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = "身份证号";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strIDcardno;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            #endregion

            #region 第四行
            fltX = m_fltLeftMargin;
            fltY = fltY + fltTempWidth + m_fltVerSpace;
            strText = "临床诊断";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strdiagnose;
            fltWidth1 = m_fltPercent * 150;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = "医保号";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            strText = m_objRecDetailVO.m_strINSURANCEID;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            #endregion

            #region 第五行
            fltX = m_fltLeftMargin;
            fltY = fltY + fltTempWidth + m_fltVerSpace;
            strText = "代办人姓名";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;
            // Agent name, relationship and agent ID number are printed as empty underlined fields.
            strText = string.Empty;
            fltWidth1 = m_fltPercent * 150;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltX + fltWidth1, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltWidth1 - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            fltX = fltX + fltWidth1 + 5;

            strText = "与患者关系";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strText, f).Width + 2;;
            strText = string.Empty;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            #endregion
            #region 第六行
            fltX = m_fltLeftMargin;
            fltY = fltY + fltTempWidth + m_fltVerSpace;

            strText = "代办人身份证号";
            g.DrawString(strText, f, Brushes.Black, fltX, fltY);

            fltX = fltX + g.MeasureString(strText, f).Width + 2;;
            strText = string.Empty;

            g.DrawLine(Pens.Black, fltX, fltY + fltTempWidth, fltRight, fltY + fltTempWidth);
            g.DrawString(strText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strText, f).Width) / 2 + 1, fltY);
            #endregion
            #endregion
            #endregion


            fltX = m_fltLeftMargin;
            // The same separator bar and Rp mark as the regular header follow; the extra rows push
            // m_fltContentTop further down, while m_mthInitContentHeight gives these types 360
            // instead of 440.
            fltY = fltY + fltTempWidth + m_fltVerSpace - 2;
            g.FillRectangle(Brushes.Black, fltX, fltY, m_fltPageWidth - 2 * m_fltLeftMargin, 3);

            fltY = fltY + 12;

            strText = "Rp";
            g.DrawString(strText, m_fntTitleFont, Brushes.Black, fltX, fltY);
            fltY = fltY + m_fltTitleFontHeight + m_fltVerSpace;
            m_fltContentTop = fltY;
        }

        /// <summary>
        /// 打印详细内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintDetail(PrintPageEventArgs e)
        {
            // Draws the drug rows of the current page's range and then a diagonal line through the
            // unused space; western rows come from objPRDArr, and only when that list is empty are
            // the herbal rows of objPRDArr2 drawn in three columns.
            if (e == null || m_objRecDetailVO == null)
                return;
            Graphics g = e.Graphics;

            float fltY = m_fltContentTop;

            float fltMedLeft = m_fltLeftMargin;
            // On a page 583 wide, the specification column starts at 271.5, the quantity column at
            // about 408.7 and the usage lines at 45.
            float fltMedCountLeft = m_fltPageWidth / 2 - 20;
            float fltMedCountRight = 2 * m_fltPageWidth / 3 + 20;
            float fltMedUsageLeft = fltMedLeft + 35;
            float fltSpace = 4;
            int i = m_objRecDetailVO.objPRDArr.Count;
            if (i > 0)
            {


                // lst1 and lst2 collect the names and dosages of rows sharing one row number;
                // strMedDosage and strDetail hold the usage line and the extra usage note still
                // owed for the last group.
                StringBuilder objSB = new StringBuilder();
                List<string> lst1 = new List<string>();
                List<string> lst2 = new List<string>();
                clsOutpatientPrintRecipeDetail_VO objPrintRecipeDetailVO = null;
                SizeF size = SizeF.Empty;
                string strMedDosage = string.Empty;
                string strDetail = string.Empty;
                string strRowNo = string.Empty;
                string strDosageDic = string.Empty;

                // The loop walks only this page's inclusive range, capped at the list length;
                // strRowNo and the lists start empty on each page, so a group cut by a page
                // boundary starts again with a numbered line on the next page.
                for (int j = this.lstCurPage[this.m_intCurPage - 1].X; j <= this.lstCurPage[this.m_intCurPage - 1].Y && j < i; j++)
                {
                    objPrintRecipeDetailVO = m_objRecDetailVO.objPRDArr[j] as clsOutpatientPrintRecipeDetail_VO;
                    // Unit type "0" puts m_strDosageDic in the specification column; any other
                    // value puts m_strStandard there.
                    if (objPrintRecipeDetailVO.m_strUnitType == "0")
                    {
                        strDosageDic = objPrintRecipeDetailVO.m_strDosageDic;
                    }
                    else
                    {
                        strDosageDic = objPrintRecipeDetailVO.m_strStandard;//"规格"
                    }



                    // A non-zero row number marks a member of a numbered group; a row number that
                    // converts to 0 is a stand-alone row handled in the else branch.
                    if (clsOpdPublic.m_decConvertObjToDecimal(objPrintRecipeDetailVO.m_strRowNo) != 0)
                    {
                        // A changed row number opens a new group, so the previous group's pending
                        // usage and note are printed first.
                        if (strRowNo != objPrintRecipeDetailVO.m_strRowNo.Trim())
                        {
                            // A group of two or more rows prints each name and dosage with one
                            // shared usage line through m_mthPrintUsage; a single-row group prints
                            // only its strMedDosage line.
                            if (lst1.Count > 1)
                            {
                                m_mthPrintUsage(e, lst1, fltMedUsageLeft, lst2, fltMedCountLeft, strMedDosage, fltMedCountRight, ref fltY, m_fntDetailFont, m_fltDetailFontHeight);
                                lst1.Clear();
                                lst2.Clear();
                            }
                            else if (lst1.Count == 1)
                            {
                                g.DrawString(strMedDosage, m_fntDetailFont, Brushes.Black, fltMedUsageLeft, fltY);
                                fltY += m_fltDetailFontHeight + fltSpace;
                                lst1.Clear();
                                lst2.Clear();
                            }
                            if (strDetail != string.Empty)
                            {
                                g.DrawString(strDetail, m_fntDetailFont, Brushes.Black, fltMedUsageLeft, fltY);
                                strDetail = string.Empty;
                                fltY += m_fltDetailFontHeight + fltSpace;
                            }

                            // The group's first row is printed as "rowNo、name", followed on the
                            // same Y by the specification and "× total unit".
                            strRowNo = objPrintRecipeDetailVO.m_strRowNo.Trim();
                            objSB.Append(strRowNo).Append("、").Append(objPrintRecipeDetailVO.m_strMEDNORMALNAME);
                            g.DrawString(objSB.ToString(), m_fntDetailNameFont, Brushes.Black, fltMedLeft, fltY);

                            objSB.Length = 0;
                            objSB.Append(strDosageDic);
                            g.DrawString(objSB.ToString(), m_fntDetailFont, Brushes.Black, fltMedCountLeft, fltY);

                            objSB.Length = 0;
                            objSB.Append("× ").Append(m_strGetTotal(objPrintRecipeDetailVO.m_strCount)).Append(" ").Append(objPrintRecipeDetailVO.m_strUnit);
                            g.DrawString(objSB.ToString(), m_fntDetailFont, Brushes.Black, fltMedCountRight, fltY);
                            fltY += m_fltDetailNameFontHeight + fltSpace;

                            objSB.Length = 0;
                            // The first entry carries the "用法：" prefix, so m_mthPrintUsage shows
                            // it at the head of the usage rows.
                            lst1.Add("用法：" + objPrintRecipeDetailVO.m_strMEDNORMALNAME);
                            lst2.Add(m_strGetDosage(objPrintRecipeDetailVO.m_strDosage));
                            // A dosage that begins with a non-zero number goes into the usage line
                            // and the usage detail gets its own line; otherwise the usage detail
                            // takes the dosage's place and no extra line is printed. Example:
                            // dosage "2片", usage "口服" and frequency "tid" give "用法：", "2片" padded
                            // to 10, "口服" padded to 10, then "tid".
                            if (m_blnIsStartWithNumber(objPrintRecipeDetailVO.m_strDosage))
                            {
                                strMedDosage = "用法：" + m_strGetDosage(objPrintRecipeDetailVO.m_strDosage).PadRight(10) + m_strGetUsage(objPrintRecipeDetailVO.m_strUsage).PadRight(10) +
                                        objPrintRecipeDetailVO.m_strFrequency;
                                strDetail = objPrintRecipeDetailVO.m_strUsageDetail.Trim();
                            }
                            else
                            {
                                strMedDosage = "用法：" + objPrintRecipeDetailVO.m_strUsageDetail.Trim().PadRight(10) + m_strGetUsage(objPrintRecipeDetailVO.m_strUsage).PadRight(10) +
                                        objPrintRecipeDetailVO.m_strFrequency;
                                strDetail = "";
                            }
                        }
                        else
                        {
                            // Later rows of the same group are indented three spaces and carry no
                            // number.
                            objSB.Append("   ").Append(objPrintRecipeDetailVO.m_strMEDNORMALNAME);
                            g.DrawString(objSB.ToString(), m_fntDetailNameFont, Brushes.Black, fltMedLeft, fltY);

                            objSB.Length = 0;
                            objSB.Append(strDosageDic);
                            g.DrawString(objSB.ToString(), m_fntDetailFont, Brushes.Black, fltMedCountLeft, fltY);

                            objSB.Length = 0;
                            objSB.Append("× ").Append(m_strGetTotal(objPrintRecipeDetailVO.m_strCount)).Append(" ").Append(objPrintRecipeDetailVO.m_strUnit);
                            g.DrawString(objSB.ToString(), m_fntDetailFont, Brushes.Black, fltMedCountRight, fltY);
                            fltY += m_fltDetailNameFontHeight + fltSpace;

                            objSB.Length = 0;
                            lst1.Add("      " + objPrintRecipeDetailVO.m_strMEDNORMALNAME);
                            lst2.Add(m_strGetDosage(objPrintRecipeDetailVO.m_strDosage));
                            // Each later row overwrites strMedDosage with only its usage and
                            // frequency, so the shared line shows the last row's values while the
                            // dosages come per row from lst2.
                            strMedDosage = m_strGetUsage(objPrintRecipeDetailVO.m_strUsage).PadRight(10) + objPrintRecipeDetailVO.m_strFrequency;

                        }
                    }
                    else
                    {
                        // A stand-alone row first prints any open group, then prints its own name
                        // line, usage line and note at once, leaving nothing pending.
                        if (lst1.Count > 1)
                        {
                            m_mthPrintUsage(e, lst1, fltMedUsageLeft, lst2, fltMedCountLeft, strMedDosage, fltMedCountRight, ref fltY, m_fntDetailFont, m_fltDetailFontHeight);
                            lst1.Clear();
                            lst2.Clear();
                        }
                        else if (lst1.Count == 1)
                        {
                            g.DrawString(strMedDosage, m_fntDetailFont, Brushes.Black, fltMedUsageLeft, fltY);
                            fltY += m_fltDetailFontHeight + fltSpace;
                            lst1.Clear();
                            lst2.Clear();
                        }
                        if (strDetail != string.Empty)
                        {
                            g.DrawString(strDetail, m_fntDetailFont, Brushes.Black, fltMedUsageLeft, fltY);
                            strDetail = string.Empty;
                            fltY += m_fltDetailFontHeight + fltSpace;
                        }
                        objSB.Append("   ").Append(objPrintRecipeDetailVO.m_strMEDNORMALNAME);
                        g.DrawString(objSB.ToString(), m_fntDetailNameFont, Brushes.Black, fltMedLeft, fltY);

                        objSB.Length = 0;
                        objSB.Append(strDosageDic);
                        g.DrawString(objSB.ToString(), m_fntDetailFont, Brushes.Black, fltMedCountLeft, fltY);

                        objSB.Length = 0;
                        objSB.Append("× ").Append(m_strGetTotal(objPrintRecipeDetailVO.m_strCount)).Append(" ").Append(objPrintRecipeDetailVO.m_strUnit);
                        g.DrawString(objSB.ToString(), m_fntDetailFont, Brushes.Black, fltMedCountRight, fltY);
                        fltY += m_fltDetailNameFontHeight + fltSpace;

                        objSB.Length = 0;
                        if (m_blnIsStartWithNumber(objPrintRecipeDetailVO.m_strDosage))
                        {
                            strMedDosage = "用法：" + m_strGetDosage(objPrintRecipeDetailVO.m_strDosage).PadRight(10) + m_strGetUsage(objPrintRecipeDetailVO.m_strUsage).PadRight(10) +
                                        objPrintRecipeDetailVO.m_strFrequency;
                            strDetail = objPrintRecipeDetailVO.m_strUsageDetail.Trim();
                        }
                        else
                        {
                            strMedDosage = "用法：" + objPrintRecipeDetailVO.m_strUsageDetail.Trim().PadRight(10) + m_strGetUsage(objPrintRecipeDetailVO.m_strUsage).PadRight(10) +
                                        objPrintRecipeDetailVO.m_strFrequency;
                            strDetail = "";
                        }
                        g.DrawString(strMedDosage, m_fntDetailFont, Brushes.Black, fltMedUsageLeft, fltY);
                        fltY += m_fltDetailFontHeight + fltSpace;

                        if (strDetail != string.Empty)
                        {

                            g.DrawString(strDetail, m_fntDetailFont, Brushes.Black, fltMedUsageLeft, fltY);
                            strDetail = string.Empty;
                            fltY += m_fltDetailFontHeight + fltSpace;
                        }
                    }
                }
                // Prints whatever group or note is still pending when the page's range ends.
                if (lst1.Count > 1)
                {
                    m_mthPrintUsage(e, lst1, fltMedUsageLeft, lst2, fltMedCountLeft, strMedDosage, fltMedCountRight, ref fltY, m_fntDetailFont, m_fltDetailFontHeight);
                    lst1.Clear();
                    lst2.Clear();
                }
                else if (lst1.Count == 1)
                {
                    g.DrawString(strMedDosage, m_fntDetailFont, Brushes.Black, fltMedUsageLeft, fltY);
                    fltY += m_fltDetailFontHeight + fltSpace;
                    lst1.Clear();
                    lst2.Clear();
                }
                if (strDetail != string.Empty)
                {
                    g.DrawString(strDetail, m_fntDetailFont, Brushes.Black, fltMedUsageLeft, fltY);
                    strDetail = string.Empty;
                    fltY += m_fltDetailFontHeight + fltSpace;
                }
            }
            else
            {
                // Herbal rows are not split by page: every page that reaches this branch draws the
                // whole objPRDArr2 list.
                i = m_objRecDetailVO.objPRDArr2.Count;
                string strMedName = string.Empty;
                if (i > 0)
                {
                    // arrWidth holds the X where each of the three columns starts; each herb is
                    // drawn as its name, its usage in brackets in the small font, and a per-dose
                    // quantity right-aligned near the column's end.
                    float fltMedWidth = (m_fltPageWidth - 2 * m_fltLeftMargin) / 3;
                    float fltCountWidth = fltMedWidth;
                    float fltDosageWidth = 2 * (m_fltPageWidth - 2 * m_fltLeftMargin) / 3;
                    float[] arrWidth = new float[] { m_fltLeftMargin, fltMedWidth, fltDosageWidth };
                    int j = 0;

                    float fltX = arrWidth[j];
                    clsOutpatientPrintRecipeDetail_VO objPrintRecipeDetailVO = null;
                    for (i = 0; i <= m_objRecDetailVO.objPRDArr2.Count - 1; i++)
                    {
                        objPrintRecipeDetailVO = m_objRecDetailVO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;

                        strMedName = objPrintRecipeDetailVO.m_strMEDNORMALNAME;
                        g.DrawString(strMedName, m_fntDetailNameFont, Brushes.Black, fltX, fltY);
                        fltX = fltX + g.MeasureString(strMedName, m_fntDetailNameFont).Width + 1;

                        strMedName = m_strGetUsage(objPrintRecipeDetailVO.m_strUsage);
                        if (strMedName != string.Empty)
                            strMedName = "(" + strMedName + ")";
                        g.DrawString(strMedName, m_fntCMUsageNameFont, Brushes.Black, fltX, fltY);

                        // The per-dose quantity is the total count divided by m_strTimes, so 30
                        // over 3 gives 10; if the conversion or the division throws, for example
                        // on a zero m_strTimes, the raw total is kept.
                        string strTemp = objPrintRecipeDetailVO.m_strCount;
                        try
                        {
                            strTemp = (clsOpdPublic.m_decConvertObjToDecimal(objPrintRecipeDetailVO.m_strCount) /
                                    clsOpdPublic.m_decConvertObjToDecimal(m_objRecDetailVO.m_strTimes)).ToString();
                        }
                        catch
                        {
                            strTemp = objPrintRecipeDetailVO.m_strCount;
                        }
                        strMedName = m_strGetDosage(strTemp + objPrintRecipeDetailVO.m_strUnit);


                        // After the third herb of a row the quantity is right-aligned at the
                        // column end with no gap, X returns to column 0 and Y moves down one row;
                        // other herbs stop m_fltCMHorSpace before the column end, and the next
                        // herb starts m_fltCMHorSpace into the next column.
                        if ((i + 1) % 3 == 0)
                        {
                            fltX = arrWidth[j] + fltCountWidth - g.MeasureString(strMedName, m_fntDetailFont).Width;
                            g.DrawString(strMedName, m_fntDetailFont, Brushes.Black, fltX, fltY);

                            j = 0;
                            fltX = arrWidth[j];

                            fltY += m_fltDetailNameFontHeight + 2 * fltSpace;
                        }
                        else
                        {
                            fltX = arrWidth[j] + fltCountWidth - g.MeasureString(strMedName, m_fntDetailFont).Width - m_fltCMHorSpace;
                            g.DrawString(strMedName, m_fntDetailFont, Brushes.Black, fltX, fltY);

                            j += 1;
                            fltX = arrWidth[j] + m_fltCMHorSpace;
                        }
                    } //end for
                    // After the loop i equals the number of herbs; the dose count is spelled in
                    // Chinese numerals with "服" and followed by the herbal usage text,
                    // right-aligned 2 * m_fltCMHorSpace inside the right margin. Example:
                    // m_strTimes "7" gives "柒 服".
                    strMedName = m_strGetCMTimes(m_objRecDetailVO.m_strTimes) + "     " + this.m_objRecDetailVO.m_strHerbalmedicineUsage;

                    fltX = m_fltPageWidth - m_fltLeftMargin - 2 * m_fltCMHorSpace - g.MeasureString(strMedName, m_fntDetailFont).Width;
                    // When the last row is not full, Y was not yet advanced for it, so it moves
                    // down one line here; seven herbs leave one in the last row and take this
                    // step.
                    if (i % 3 != 0)
                        fltY += m_fltDetailFontHeight + 2 * fltSpace;
                    g.DrawString(strMedName, m_fntDetailFont, Brushes.Black, fltX, fltY);

                }
            }

            float fltWidth = (m_fltPageWidth - 2 * m_fltLeftMargin) / 3;
            // The slash runs from one third of the usable width at the bottom of the content area
            // up to two thirds at just below the last drawn row, and it is drawn only when the
            // rows have not passed the content bottom by more than m_fltVerSpace.
            if (fltY <= m_fltContentHeight + m_fltContentTop + m_fltVerSpace)
            {
                g.DrawLine(Pens.Black, fltWidth + m_fltLeftMargin, m_fltContentHeight + m_fltContentTop + 10, fltWidth * 2 + m_fltLeftMargin, fltY + m_fltVerSpace);
            }
            // The footer position depends only on the content top and height, never on how far the
            // rows reached.
            m_fltFooterTop = m_fltContentTop + m_fltContentHeight + 25;
        }

        /// <summary>
        /// Reads the leading run of digits and dots, drops trailing dots and reports whether it
        /// parses to a non-zero decimal. Examples: "5mg" and "0.5ml" give true; "0片", "mg" and null
        /// give false; "1.2.3" fails TryParse, leaves 0 and gives false.
        /// </summary>
        private bool m_blnIsStartWithNumber(string p_strKey)
        {
            bool blnRes = false;
            if (string.IsNullOrEmpty(p_strKey))
                return blnRes;
            StringBuilder strb = new StringBuilder(32);
            foreach (char temp in p_strKey)
            {
                if ((temp >= '0' && temp <= '9') || temp == '.')
                    strb.Append(temp);
                else
                    break;
            }
            if (strb.Length > 0)
            {
                decimal p_decResult = 0; decimal.TryParse(strb.ToString().Trim().TrimEnd(new char[] { '.' }), out p_decResult);
                if (p_decResult != 0)
                    blnRes = true;
            }
            return blnRes;
        }

        /// <summary>
        /// 打印用法
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_lstMedName">药品名列表</param>
        /// <param name="p_fltMedXPos">药品名称X坐标</param>
        /// <param name="p_lstUseCount">药品用量列表</param>
        /// <param name="p_fltUseCountXPos">药品用量X坐标</param>
        /// <param name="p_strUsage">用药次数描述</param>
        /// <param name="p_fltUsageXPos">用药次数描述X坐标</param>
        /// <param name="p_fltYPos">打印起始Y坐标</param>
        /// <param name="p_fntFont">药品字体</param>
        /// <param name="p_fltFontHeight">药品字体高度</param>
        private void m_mthPrintUsage(PrintPageEventArgs e,
                                List<string> p_lstMedName, float p_fltMedXPos,
                                List<string> p_lstUseCount, float p_fltUseCountXPos,
                                string p_strUsage, float p_fltUsageXPos,
                                ref float p_fltYPos, Font p_fntFont, float p_fltFontHeight)
        {
            // Mismatched list sizes or an empty name list draw nothing and leave p_fltYPos
            // unchanged.
            if (e == null || p_lstMedName == null || p_lstUseCount == null || p_lstMedName.Count == 0 ||
                p_lstMedName.Count != p_lstUseCount.Count)
                return;
            Graphics g = e.Graphics;
            int i = p_lstMedName.Count;
            // fltY keeps the first row's Y so the closing slash can reach back up to it.
            float fltY = p_fltYPos;

            float fltSpace = p_fltFontHeight + m_fltVerSpace;

            // Each row draws name and dosage side by side and advances by font height plus
            // m_fltVerSpace, so the caller's Y ends below the last row; three rows with a font 16
            // high move Y by 3 * 20 = 60.
            for (int j = 0; j < i; j++)
            {
                g.DrawString(p_lstMedName[j], p_fntFont, Brushes.Black, p_fltMedXPos, p_fltYPos);
                g.DrawString(p_lstUseCount[j], p_fntFont, Brushes.Black, p_fltUseCountXPos, p_fltYPos);
                if (j == i - 1)
                {
                    // On the last row a slanted line runs from just left of the usage X near the
                    // last row's bottom up to near the first row's top, and the shared usage text
                    // is drawn on that last row.
                    g.DrawLine(Pens.Black, p_fltUsageXPos - 38, p_fltYPos + fltSpace - m_fltVerSpace - 2, p_fltUsageXPos - 3, fltY + 2);
                    g.DrawString(p_strUsage, p_fntFont, Brushes.Black, p_fltUsageXPos, p_fltYPos);
                }
                p_fltYPos = p_fltYPos + fltSpace;
            }
        }

        /// <summary>
        /// Draws the signature row at m_fltFooterTop, a separator bar, then three rows with amounts
        /// on the left half and staff names on the right half.
        /// </summary>
        private void m_mthPrintFooter(PrintPageEventArgs e)
        {
            if (e == null || m_objRecDetailVO == null)
                return;
            Graphics g = e.Graphics;

            float fltHalfPage = m_fltPageWidth / 2;

            float fltRight = m_fltPageWidth - m_fltLeftMargin;

            float fltHeight = m_fltFooterFontHeight - 1;

            float fltX = m_fltLeftMargin;
            float fltY = m_fltFooterTop;


            Font f = m_fntFooterFont;
            string strAdditionText = string.Empty;
            // m_strPrintDate must parse as a date, since Convert.ToDateTime throws otherwise; it
            // prints as year 年 month 月 day 日, then the doctor's name and m_strRecordEmpID.
            strAdditionText = Convert.ToDateTime(m_objRecDetailVO.m_strPrintDate).ToString("yyyy年MM月dd日") + "       医师  " + m_objRecDetailVO.m_strDiagDrName + "   编号 " + m_objRecDetailVO.m_strRecordEmpID;
            g.DrawLine(Pens.Black, fltX + 4, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);


            fltX = m_fltLeftMargin;
            fltY = fltY + m_fltFooterFontHeight + m_fltVerSpace - 2;//body高度

            g.FillRectangle(Brushes.Black, fltX, fltY, m_fltPageWidth - 2 * m_fltLeftMargin, 3);

            fltX = m_fltLeftMargin;
            fltY = fltY + 12;
            strAdditionText = "药品金额￥：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;

            // The drug amount is the western cost plus m_strZCMedicineCost, so 12.50 and 3.00 give
            // 15.50; Convert.ToDecimal counts a null string as 0 and throws on non-numeric text.
            strAdditionText = (Convert.ToDecimal(m_objRecDetailVO.m_strWMedicineCost) + Convert.ToDecimal(m_objRecDetailVO.m_strZCMedicineCost)).ToString();
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltHalfPage, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltHalfPage - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);


            fltX = fltHalfPage + 10;

            strAdditionText = "收费员：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;
            strAdditionText = m_objRecDetailVO.strCheckOutName;
            if (strAdditionText == null || strAdditionText.Trim() == string.Empty)
            {
                strAdditionText = string.Empty;
            }
            else
            {
                strAdditionText = strAdditionText.Trim();
            }
            // PadLeft(6) adds leading spaces to short names before centring, so a two-character
            // name becomes four spaces plus the name and sits right of centre.
            strAdditionText = strAdditionText.PadLeft(6, ' ');
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);


            fltX = m_fltLeftMargin;
            fltY = fltY + fltHeight + m_fltVerSpace;//为下一个框准备的X，y增量

            strAdditionText = "注 射 费￥：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;

            strAdditionText = Convert.ToDecimal(m_objRecDetailVO.m_strInjectCost).ToString();
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltHalfPage, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltHalfPage - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = fltHalfPage + 10;

            strAdditionText = "审核、调配：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;
            strAdditionText = m_objRecDetailVO.m_strTreatEmpName;
            if (strAdditionText == null || strAdditionText.Trim() == string.Empty)
            {
                strAdditionText = string.Empty;
            }
            else
            {
                strAdditionText = strAdditionText.Trim();
            }
            strAdditionText = strAdditionText.PadLeft(2, ' ');
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);


            fltX = m_fltLeftMargin;
            fltY = fltY + fltHeight + m_fltVerSpace;

            strAdditionText = "合    计￥：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;

            // The total is the drug amount plus the injection fee; 15.50 and 5 print as 20.50.
            strAdditionText = (Convert.ToDecimal(m_objRecDetailVO.m_strWMedicineCost) + Convert.ToDecimal(m_objRecDetailVO.m_strZCMedicineCost) + Convert.ToDecimal(m_objRecDetailVO.m_strInjectCost)).ToString();
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltHalfPage, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltHalfPage - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = fltHalfPage + 10;

            strAdditionText = "核对、发药：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;
            strAdditionText = m_objRecDetailVO.m_strSendEmpName;
            if (strAdditionText == null || strAdditionText.Trim() == string.Empty)
            {
                strAdditionText = string.Empty;
            }
            else
            {
                strAdditionText = strAdditionText.Trim();
            }
            strAdditionText = strAdditionText.PadLeft(2, ' ');
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);
        }

        /// <summary>
        /// Same rows and sums as m_mthPrintFooter, followed by one more row of empty underlined
        /// fields for drug batch number and drug sequence number.
        /// </summary>
        private void m_mthPrintAnaesthesiaFooter(PrintPageEventArgs e)
        {
            if (e == null || m_objRecDetailVO == null)
                return;
            Graphics g = e.Graphics;
            float fltHalfPage = m_fltPageWidth / 2;

            float fltRight = m_fltPageWidth - m_fltLeftMargin;

            float fltHeight = m_fltFooterFontHeight - 1;

            float fltX = m_fltLeftMargin;
            float fltY = m_fltFooterTop;

            Font f = m_fntFooterFont;
            string strAdditionText = string.Empty;
            strAdditionText = Convert.ToDateTime(m_objRecDetailVO.m_strPrintDate).ToString("yyyy年MM月dd日") + "       医师  " + m_objRecDetailVO.m_strDiagDrName + "   编号 " + m_objRecDetailVO.m_strRecordEmpID;
            g.DrawLine(Pens.Black, fltX + 4, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = m_fltLeftMargin;
            fltY = fltY + m_fltFooterFontHeight + m_fltVerSpace - 2;

            g.FillRectangle(Brushes.Black, fltX, fltY, m_fltPageWidth - 2 * m_fltLeftMargin, 3);

            fltX = m_fltLeftMargin;
            fltY = fltY + 12;
            strAdditionText = "药品金额￥：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;

            strAdditionText = (Convert.ToDecimal(m_objRecDetailVO.m_strWMedicineCost) + Convert.ToDecimal(m_objRecDetailVO.m_strZCMedicineCost)).ToString();
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltHalfPage, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltHalfPage - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = fltHalfPage + 10;

            strAdditionText = "收费员：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;
            strAdditionText = m_objRecDetailVO.strCheckOutName;
            if (strAdditionText == null || strAdditionText.Trim() == string.Empty)
            {
                strAdditionText = string.Empty;
            }
            else
            {
                strAdditionText = strAdditionText.Trim();
            }
            strAdditionText = strAdditionText.PadLeft(6, ' ');
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);


            fltX = m_fltLeftMargin;
            fltY = fltY + fltHeight + m_fltVerSpace;

            strAdditionText = "注 射 费￥：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;

            strAdditionText = Convert.ToDecimal(m_objRecDetailVO.m_strInjectCost).ToString();
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltHalfPage, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltHalfPage - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = fltHalfPage + 10;

            strAdditionText = "审核、调配：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;
            strAdditionText = m_objRecDetailVO.m_strTreatEmpName;
            if (strAdditionText == null || strAdditionText.Trim() == string.Empty)
            {
                strAdditionText = string.Empty;
            }
            else
            {
                strAdditionText = strAdditionText.Trim();
            }
            strAdditionText = strAdditionText.PadLeft(2, ' ');
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = m_fltLeftMargin;
            fltY = fltY + fltHeight + m_fltVerSpace;

            strAdditionText = "合    计￥：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;

            strAdditionText = (Convert.ToDecimal(m_objRecDetailVO.m_strWMedicineCost) + Convert.ToDecimal(m_objRecDetailVO.m_strZCMedicineCost) + Convert.ToDecimal(m_objRecDetailVO.m_strInjectCost)).ToString();
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltHalfPage, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltHalfPage - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = fltHalfPage + 10;

            strAdditionText = "核对、发药：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;
            strAdditionText = m_objRecDetailVO.m_strSendEmpName;
            if (strAdditionText == null || strAdditionText.Trim() == string.Empty)
            {
                strAdditionText = string.Empty;
            }
            else
            {
                strAdditionText = strAdditionText.Trim();
            }
            strAdditionText = strAdditionText.PadLeft(2, ' ');
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = m_fltLeftMargin;
            fltY = fltY + fltHeight + m_fltVerSpace;

            strAdditionText = "药品批号：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;

            // Fourteen spaces are centred on the line, so the field prints as a bare underline.
            strAdditionText = "              ";
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltHalfPage, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltHalfPage - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);

            fltX = fltHalfPage + 10;

            strAdditionText = "药品序号：";
            g.DrawString(strAdditionText, f, Brushes.Black, fltX, fltY);
            fltX = fltX + g.MeasureString(strAdditionText, f).Width + 2;


            strAdditionText = "              ";
            g.DrawLine(Pens.Black, fltX, fltY + fltHeight, fltRight, fltY + fltHeight);
            g.DrawString(strAdditionText, f, Brushes.Black, fltX + (fltRight - fltX - g.MeasureString(strAdditionText, f).Width) / 2 + 1, fltY);
        }

        /// <summary>
        /// Handles one page per PrintPage event: it recomputes fonts and sizes, draws header,
        /// detail and footer for the current range, then advances the page counter.
        /// </summary>
        private void m_mthPrintPage(PrintPageEventArgs e)
        {
            m_mthInitGraphics(e);
            // Types "3" and "4" use the layout with agent and batch fields; every other type,
            // including an empty one, uses the regular layout.
            if (m_strRecipeType == "3" || m_strRecipeType == "4") //毒麻药品，第一类精神药品
            {
                m_mthPrintAnaesthesiaHeader(e);
                m_mthPrintDetail(e);
                m_mthPrintAnaesthesiaFooter(e);
            }
            else
            {
                m_mthPrintHeader(e);
                m_mthPrintDetail(e);
                m_mthPrintFooter(e);
            }
            // More pages are requested while the advanced counter still indexes a range: with two
            // ranges the first call moves to 2 and continues, and the second moves to 3 and stops;
            // with lstCurPage empty the first page is the only one.
            m_intCurPage++;
            if (m_intCurPage >= 1 && m_intCurPage <= lstCurPage.Count)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
            e = null;
        }

        private void m_mthPadding(clsOutpatientPrintRecipeDetail_VO[] p_objPrintVOArr)
        {
            if (p_objPrintVOArr == null || p_objPrintVOArr.Length == 0)
                return;
            lstCurPage.Clear();
            int i = p_objPrintVOArr.Length;
            // Padding off, or fewer rows than the page limit, gives a single range (0, count - 1),
            // so three rows give (0, 2).
            if (!m_blnIsPadding || i < m_intPageMedCount)
            {
                lstCurPage.Add(new Point(0, i - 1));
            }
            else
            {
                clsOutpatientPrintRecipeDetail_VO objPrintVO = null;

                string strTemp = string.Empty;

                // j counts rows already placed on the page that starts at index m; k counts rows
                // seen but not yet placed.
                int j = 0;

                int k = 0;

                int m = 0;
                for (int n = 0; n < i; n++)
                {
                    objPrintVO = p_objPrintVOArr[n];
                    // A row with a new non-zero row number, or a row whose number is zero, is
                    // where pending rows get placed: if j + k passes m_intPageMedCount the current
                    // page closes at m + j - 1 and the pending rows start the next page. Repeats
                    // of the current row number only add to k.
                    if (clsOpdPublic.m_decConvertObjToDecimal(objPrintVO.m_strRowNo) != 0)
                    {
                        if (strTemp != objPrintVO.m_strRowNo.Trim())
                        {
                            strTemp = objPrintVO.m_strRowNo.Trim();
                            k++;
                            if (j + k > m_intPageMedCount)
                            {
                                lstCurPage.Add(new Point(m, m + j - 1));
                                m += j;
                                j = k;
                                k = 0;
                            }
                            else
                            {
                                j += k;
                                k = 0;
                            }
                        }
                        else
                            k++;
                    }
                    else
                    {
                        // Example with limit 5 and seven stand-alone rows: rows 0 to 4 fill the
                        // page, row 5 makes j + k = 6, so range (0, 4) closes, and the final step
                        // adds (5, 6).
                        k++;
                        if (j + k > m_intPageMedCount)
                        {
                            lstCurPage.Add(new Point(m, m + j - 1));
                            m += j;
                            j = k;
                            k = 0;
                        }
                        else
                        {
                            j += k;
                            k = 0;
                        }
                    }
                }
                // The last page takes the placed rows plus any still pending, so repeats at the
                // end of the list still land on a page.
                if (j > 0)
                {
                    j = j + k;
                    lstCurPage.Add(new Point(m, m + j - 1));
                }
            }
        }

        /// <summary>
        /// Six leading spaces go before the trimmed fee type, and the result is then centred on the
        /// fee-type underline.
        /// </summary>
        private string m_strGetFB()//返回的直接是取得的数据
        {
            return "      " + m_objRecDetailVO.m_strPatientType.Trim();
        }

        private string m_strGetAge()
        {
            string strAge = "";
            string age = m_objRecDetailVO.m_strAge.Trim();
            strAge = age;
            return strAge;
        }

        /// <summary>
        /// 获取用法
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        private string m_strGetUsage(string p_strKey)
        {
            // Null, blank and "-" become empty, so nothing prints for a missing usage; any usage
            // containing "接滴瓶" prints as "静滴", and everything else passes through unchanged.
            if (string.IsNullOrEmpty(p_strKey) || p_strKey.Trim() == "" || p_strKey.Trim() == "-")
                p_strKey = "";
            else
            {
                if (p_strKey.Contains("接滴瓶"))
                    p_strKey = "静滴"; //添加后改变了打印出来表中的值,用法为静滴
            }
            return p_strKey;
        }

        /// <summary>
        /// Only type "1" rewrites dosages: the leading digits and dots become a fraction and the
        /// rest follows after a space. Example: "0.5ml" gives "1/2 ml" and "2片" gives "2/1 片";
        /// every other type gets its text back unchanged.
        /// </summary>
        private string m_strGetDosage(string p_strDosage)
        {
            if (m_strRecipeType != "1")
                return p_strDosage;
            if (string.IsNullOrEmpty(p_strDosage))
                return string.Empty;
            string strNumer = string.Empty;

            string strAlph = string.Empty;
            int j = -1;
            // j tracks the current character's index so Substring can take the unit from the first
            // non-numeric character to the end.
            foreach (char k in p_strDosage)
            {
                j += 1;
                if (k == '.' || ((k >= '0') && (k <= '9')))
                    strNumer += k.ToString();
                else
                {
                    strAlph = p_strDosage.Substring(j, p_strDosage.Length - j);
                    break;
                }
            }
            return m_strConvertToFraction(Convert.ToDecimal(strNumer)) + " " + strAlph;
        }

        /// <summary>
        /// Multiplies by 10 until the value is whole, then divides numerator and denominator by
        /// their greatest common divisor from Euclid's algorithm. Example: 0.25 becomes 25 over
        /// 100; the loop goes (25, 100) to (100, 25) to (25, 0), giving 25, so the result is "1/4".
        /// </summary>
        private string m_strConvertToFraction(decimal p_decNum)
        {
            decimal dec1 = p_decNum;
            int i = 1;
            int j = 0;
            // Convert.ToInt32 rounds, so the loop ends only once the value equals its rounded
            // self, that is, once it has no fractional part.
            while (Convert.ToInt32(p_decNum) != p_decNum)
            {
                p_decNum *= 10;
                i *= 10;
            }
            j = Convert.ToInt32(p_decNum);
            int k = j;
            int m = i;
            for (int n = 0; m != 0; m = n)
            {
                n = k % m;
                k = m;
            }
            string s1 = Convert.ToString(j / k);
            string s2 = Convert.ToString(i / k);
            return s1 + "/" + s2;


        }

        /// <summary>
        /// 取得金额
        /// </summary>
        /// <param name="p_strTotal"></param>
        /// <returns></returns>
        private string m_strGetTotal(string p_strTotal)
        {
            string strRet;
            if (m_strRecipeType != "3" && m_strRecipeType != "4")
            {
                strRet = p_strTotal;
            }
            else
            {
                try
                {
                    strRet = m_strDoubleConvertToCurrency(Convert.ToDouble(p_strTotal.Trim()));
                }
                catch
                {
                    strRet = string.Empty;
                }
            }
            return strRet;
        }

        /// <summary>
        /// Builds digits from the right with their unit names, then collapses zeros. Because the
        /// amount is formatted with two decimals and the dot removed, the last two digits carry no
        /// unit and the third from the right is the ones place. Example: 10 becomes "1000" and is
        /// built as "壹拾零零零"; "拾零" to "拾" gives "壹拾零零", "零零" to "零" gives "壹拾零", and trimming the
        /// trailing 零 gives "壹拾".
        /// </summary>
        private string m_strDoubleConvertToCurrency(double money)
        {
            string[] cnArr = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string[] cnUnitArr = { "", "", "", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿", "拾", "佰", "仟" };
            // The sign is dropped, so -3 prints the same as 3.
            money = Math.Abs(money);
            string mon = money.ToString("0.00").Replace(".", "");
            int length = mon.Length;
            string subMon = "";
            string strRet = "";
            for (int i = 1; i <= length; ++i)
            {
                subMon = mon.Substring(length - i, 1);
                strRet = cnArr[int.Parse(subMon)] + cnUnitArr[i - 1] + strRet;
            }

            strRet = strRet.Replace("拾零", "拾");
            strRet = strRet.Replace("零拾", "零");
            strRet = strRet.Replace("零佰", "零");
            strRet = strRet.Replace("零仟", "零");
            strRet = strRet.Replace("零万", "万");
            // Several passes are needed because one Replace of "零零" only halves each run of zeros.
            for (int i = 1; i <= 6; ++i) strRet = strRet.Replace("零零", "零");
            strRet = strRet.Replace("零万", "零");
            strRet = strRet.Replace("零亿", "億");
            strRet = strRet.Replace("零零", "零");
            strRet = strRet.Replace("零角零分", "");
            strRet = strRet.Replace("零分", "");
            strRet = strRet.Replace("分整", "");
            strRet = strRet.TrimEnd(new char[] { '零' });
            return strRet;
        }

        /// <summary>
        /// Empty or unparsable times give an empty string, so only the herbal usage text follows
        /// the spaces.
        /// </summary>
        private string m_strGetCMTimes(string p_strCMTimes)
        {
            string strRet = string.Empty;
            if (string.IsNullOrEmpty(p_strCMTimes))
                strRet = string.Empty;
            else
            {
                try
                {
                    strRet = m_strDoubleConvertToCurrency(Convert.ToDouble(p_strCMTimes.Trim())) + " 服";
                }
                catch
                {
                    strRet = string.Empty;
                }
            }
            return strRet;
        }

        //根据门诊性质及病人自付比例获取处方类型
        private string m_strInitType()
        {
            // Returns TYPE_INT from the type record. A patient type found inside m_strHjalririaIden
            // gives "9", and one found inside m_strInstituteIden gives "8". Types "3" and "4" are
            // never overridden. Nothing else in this class has a case for "8" or "9", so they
            // print with the regular header, the regular footer and a content height of 440.
            if (m_objRecTypeVO == null)
                return string.Empty;
            string strRet = m_objRecTypeVO.TYPE_INT.Trim();
            if (strRet == "3" || strRet == "4")
                return strRet;
            if (m_objRecDetailVO != null)
            {
                string strPatFB = m_objRecDetailVO.m_strPatientType.Trim();
                if (m_strHjalririaIden.Contains(strPatFB))
                    strRet = "9";
                else
                {
                    if (m_strInstituteIden.Contains(strPatFB))
                        strRet = "8";
                }
            }
            return strRet;
        }

        /// <summary>
        /// 初始化处方内容高度
        /// </summary>
        private void m_mthInitContentHeight()
        {
            // Types "3" and "4" get 360 of fixed content height, and every other value, including
            // empty, gets 440; "0", "1", "2" and "5" are listed but take the same 440 as the
            // default.
            switch (m_strRecipeType)
            {
                    case "0" :
                    case "2" :
                    case "5" :
                    default:
                    m_fltFixedContentHeight = 440;
                    break;
                    case "1" :
                    m_fltFixedContentHeight = 440;
                    break;
                    case "3":
                    case "4":
                    m_fltFixedContentHeight = 360;
                    break;
            }
        }

    }
}
