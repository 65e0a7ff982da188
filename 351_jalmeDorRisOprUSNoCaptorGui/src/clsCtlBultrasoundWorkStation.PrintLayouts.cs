/*
 * Lays out and draws a printed ultrasound report with GDI+ through PrintPageEventArgs, and fills a
 * check-part pick list from a query service. The print methods share controller fields: m_intY is
 * a running vertical cursor, and m_intX and m_intLeftX are horizontal positions. The fonts, logo
 * image, title strings and m_objBultraSoundVo come from the rest of the class. m_mthPrintPageFS
 * draws the whole report, pictures included, on one page, while m_mthPrintPageByTwo uses
 * m_intCurrentpage to put the text on page one and the pictures on page two. m_mthEndPrint is the
 * step after a job: it resets the page counters to 1 and disposes the fonts both print methods
 * draw with.
 */
#region 命名空间

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.Control.Dicom.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ris.Opr.US.Gui;

#endregion 

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    public partial class clsCtlBultrasoundWorkStation : clsController_Base
    {
        #region 方法

        /// <summary>
        /// Draws a one-page report: header, patient fields, up to four pictures, findings and tip
        /// text, and a footer. Nothing here sets e.HasMorePages, so the job ends after this page,
        /// and nothing at all is drawn when m_objBultraSoundVo is null.
        /// </summary>
        public void m_mthPrintPageFS(PrintPageEventArgs e)
        {
            if (m_objBultraSoundVo != null)
            {
                // Positions are fractions of the page. On an 850-unit-wide page, m_intLeftX is
                // 38.25 and m_intX is 85, and m_intY starts at 3% of the height and is pushed down
                // after each row.
                m_intY = e.PageBounds.Height * 0.03f; //Y轴坐标
                m_intLeftX = e.PageBounds.Width * 0.045f;//X轴左坐标
                m_intX = e.PageBounds.Width * 0.1f;
                // Height reserved for the findings text box. It stays 400 when no picture block is
                // drawn and drops to 230 after one to four pictures, so the text starts below
                // them.
                int intSeeHeight = 400;

                //判断是否需要打印logo图片
                string strReportTtile = string.Empty;

                #region LOGO图片
                try
                {
                    // The empty catch below swallows any failure while drawing the logo, and in
                    // that case the cursor is not moved.
                    if (objImage != null)
                    {
                        //将图片按高度100等比缩放打印
                        int intHeight = 100;
                        // Width is scaled with integer arithmetic to keep the aspect ratio: a
                        // 400x200 logo becomes 200x100.
                        int intWidth = objImage.Width * intHeight / objImage.Height;
                        e.Graphics.DrawImage(objImage, m_intX - 10, m_intY, intWidth, intHeight);
                        // The cursor advances only 30 of the 100 logo units, so the hospital name,
                        // drawn 20 above the cursor, falls inside the logo's vertical band.
                        m_intY += intHeight - 70;
                    }
                }
                catch
                {
                }
                #endregion

                #region 输入框

                // The font-size combo only shifts where field values start; a blank or non-numeric
                // entry falls back to 12, which gives no shift.
                int intFontSize = 12;
                if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
                {
                    try
                    {
                        intFontSize = int.Parse(m_objViewer.m_cboFontSize.Text);
                    }
                    catch
                    {
                        intFontSize = 12;
                    }
                }
                // Offset added after each label: size 10 gives +10, size 12 gives 0 and size 14
                // gives -10, so values move left as the chosen size grows.
                int intFontSizePx = (12 - intFontSize) * 5;
                #endregion

                // Centred by taking half of the page width minus the measured text width.
                SizeF intTextWeight = e.Graphics.MeasureString(m_strHjalririaName, objFontHjalririaTitle);
                e.Graphics.DrawString(m_strHjalririaName, objFontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - intTextWeight.Width) / 2f, m_intY - 20);

                m_intY += 20f;
                intTextWeight = e.Graphics.MeasureString(m_strReportTitle, objFontBoldReportTitle);
                e.Graphics.DrawString(m_strReportTitle, objFontBoldReportTitle, Brushes.Black, (e.PageBounds.Width - intTextWeight.Width) / 2, m_intY);

                m_intY += 10f;
                // The check time sits on the title row at 75% of the page width less 40, and 5
                // below the cursor.
                e.Graphics.DrawString("检查时间:" + m_objBultraSoundVo.m_strCheckTime, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.75f - 40f, m_intY + 5);

                m_intY += 23f;
                // Separator from the left margin to 93% of the page width; the second separator
                // and the footer line use the same span.
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);

                m_intY += 10f;
                e.Graphics.DrawString("姓名:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                // Labels are drawn with objFontNormaler but measured with objFontNormal, so the
                // value offset follows the objFontNormal width of the label.
                intTextWeight = e.Graphics.MeasureString("姓名:", objFontNormal);
                // Each value starts after the measured label plus intFontSizePx. The four columns
                // of a row begin at 4.5%, 31%, 51% and 65% of the page width.
                e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("性别:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
                intTextWeight = e.Graphics.MeasureString("性别:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("年龄:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
                intTextWeight = e.Graphics.MeasureString("年龄:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("超声号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
                intTextWeight = e.Graphics.MeasureString("超声号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + intTextWeight.Width + intFontSizePx, m_intY);

                // Rows are 30 apart; this row holds department, requesting doctor, bed number and
                // inpatient number.
                m_intY += 30f;
                e.Graphics.DrawString("申请科室:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                intTextWeight = e.Graphics.MeasureString("申请科室:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strDepName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("申请医生:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
                intTextWeight = e.Graphics.MeasureString("申请医生:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strApplyDoctor, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("床号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
                intTextWeight = e.Graphics.MeasureString("床号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("住院号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f + 10f, m_intY);
                intTextWeight = e.Graphics.MeasureString("住院号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + intTextWeight.Width + intFontSizePx, m_intY);

                //衍生版本自定义修改
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.关黄陂医院 || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.NormeVel))
                {
                    // For that enmHjalriria value or the NormeVel derived version, only the check
                    // part is printed. Otherwise a clinical diagnosis row comes first, which
                    // pushes everything below down by another 30.
                    m_intY += 30f;
                    e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    intTextWeight = e.Graphics.MeasureString("检查部位:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);
                }
                else
                {
                    m_intY += 30f;
                    e.Graphics.DrawString("临床诊断:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    intTextWeight = e.Graphics.MeasureString("临床诊断:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strClinicalDiano, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);
                    m_intY += 30f;
                    e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    intTextWeight = e.Graphics.MeasureString("检查部位:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);
                }

                // The second separator is drawn 2 below the cursor, after a 23 step from the last
                // field row.
                m_intY += 23f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY + 2, e.PageBounds.Width * 0.93f, m_intY + 2);

                m_intY += 30f;
                // The picture heading is drawn only when there are pictures, 22 above the cursor.
                // With more than four pictures only the heading appears, and the cursor and
                // intSeeHeight are left unchanged.
                if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
                {
                    strReportTtile = "超声图像:";
                    e.Graphics.DrawString(strReportTtile, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 22);
                    Image objRptImage = null;

                    //图片集合数为1张图片时
                    if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                    {
                        // Pictures are drawn at their own size with no scaling; the cast expects
                        // every entry of m_objPictrueArr to be an Image.
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(objRptImage, e.PageBounds.Width * 0.3f, m_intY);
                        // The cursor moves past the picture plus a gap of 30, so the findings
                        // heading lands below it.
                        m_intY = m_intY + 30 + objRptImage.Height;

                        intSeeHeight = 230;
                    }
                    //图片集合数为2张图片时
                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                    {
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(objRptImage, m_intLeftX + 40, m_intY);
                        // The first picture is drawn at m_intLeftX + 40 and the second at
                        // m_intLeftX + width + 60, leaving a gap of 20 between them.
                        m_intX = m_intLeftX + objRptImage.Width + 60;
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                        // The cursor advance uses only the second picture's height.
                        m_intY = m_intY + 30 + objRptImage.Height;

                        intSeeHeight = 230;
                    }
                    //图片集合数等于3张图片时
                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                    {
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(objRptImage, m_intLeftX, m_intY);
                        // Three pictures in one row, each starting 12 past the previous one's
                        // right edge.
                        m_intX = m_intLeftX + objRptImage.Width + 12;
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                        m_intX = m_intX + objRptImage.Width + 12;
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                        e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                        m_intY = m_intY + 30 + objRptImage.Height;

                        intSeeHeight = 230;
                    }
                    //图片集合数为4张图片时
                    else if (m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                    {
                        // Four pictures form a 2x2 grid, with indexes 0 and 1 on the first row and
                        // 2 and 3 on the second. The right column starts 20 past the left
                        // picture's right edge (m_intLeftX + 30 + width + 20).
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                        e.Graphics.DrawImage(objRptImage, m_intLeftX + 30, m_intY);
                        m_intX = m_intLeftX + objRptImage.Width + 50;
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                        e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                        // The second row starts directly below the first with no gap, using
                        // picture 1's height.
                        m_intY += objRptImage.Height;
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                        e.Graphics.DrawImage(objRptImage, m_intLeftX + 30, m_intY);
                        m_intX = m_intLeftX + objRptImage.Width + 50;
                        objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                        e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                        // The cursor moves only 15 below the grid here, against 30 for the other
                        // counts.
                        m_intY = m_intY + 15 + objRptImage.Height;

                        intSeeHeight = 230;
                    } 
                }

                // The findings heading is drawn 8 above the cursor; with no pictures the cursor
                // lies 30 below the second separator.
                strReportTtile = "超声所见:";
                e.Graphics.DrawString(strReportTtile, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 8f);

                m_intY = m_intY + 20f;
                // m_intX only sizes the text box here. Its width is the page width minus
                // (m_intLeftX + 10) minus 20, e.g. 850 - 48.25 - 20 = 781.75.
                m_intX = m_intLeftX + 10f;

                // Drawing into a RectangleF wraps the text and clips anything beyond intSeeHeight.
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundSee, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX, m_intY, e.PageBounds.Width - m_intX - 20, intSeeHeight));
                strReportTtile = "超声提示:";
                // The tip heading is placed after the full reserved box height, however much
                // findings text was actually drawn.
                m_intY = m_intY + intSeeHeight + 10;
                e.Graphics.DrawString(strReportTtile, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);

                m_intY = m_intY + 30f;
                m_intX = m_intLeftX + 10f;
                // The tip box is a fixed 95 high, and text past that height is clipped.
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundTip, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX, m_intY, e.PageBounds.Width - m_intX - 20, 95));

                // The footer is pinned to 92% of the page height rather than to the cursor, so
                // tall content above can reach it.
                m_intY = e.PageBounds.Height * 0.92f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);

                m_intY = m_intY + 18f;
                // The footer line holds a fixed greeting and disclaimer followed by the checking
                // doctor's name.
                strReportTtile = " 祝您身体健康！ 此报告单仅供临床参考！             检查医师:" + m_objBultraSoundVo.m_strCheckDoctor;
                e.Graphics.DrawString(strReportTtile, objFontNormaler, Brushes.Black, (e.PageBounds.Width * 0.06f), m_intY);

            }

        }

        /// <summary>
        /// Call after a print job. It sets m_intTotalPage and m_intCurrentpage back to 1 and clears
        /// both printed flags, so m_mthPrintPageByTwo starts again on page one.
        /// </summary>
        public void m_mthEndPrint()
        {
            m_intTotalPage = 1;
            m_intCurrentpage = 1;
            m_blnSeePrinted = false;
            m_blnTipPrinted = false;
            // All five report fonts are disposed here, so they have to be created again before
            // either print method runs, because a disposed Font cannot be drawn or measured with.
            objFontBoldReportTitle.Dispose();
            objFontHjalririaTitle.Dispose();
            objFontNormal.Dispose();
            objFontBold.Dispose();
            objFontNormaler.Dispose();
        }


        /// <summary>
        /// Fills m_lsvCheckPartList from the check-part query service using the text in
        /// m_txtCheckPart, then shows and focuses the list when rows come back.
        /// </summary>
        public void m_mthGetCheckParts()
        {
            long lngRes = -1;
            // The list is cleared first, so a failed or empty query leaves it empty and does not
            // change its visibility.
            m_objViewer.m_lsvCheckPartList.Items.Clear();
            DataTable dtblResult = new DataTable();
            Inf_clsBultrasoundWorkStationQuerySvc objChecksvc = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
            // Passed unchanged as the second argument of both queries.
            String m_strSqlCase = "3, 4, 14, 23";
            // Text ending in '+' sends an empty search string instead of the typed text: 'abd+'
            // queries with an empty string, while 'abd' queries with 'abd'. The empty-text test
            // comes first because Substring on a zero-length string with start -1 would throw.
            if (m_objViewer.m_txtCheckPart.Text.Trim() != string.Empty && m_objViewer.m_txtCheckPart.Text.Trim().Substring(m_objViewer.m_txtCheckPart.Text.Trim().Length - 1, 1) == "+")
            {
                // The last input is the current hospital ID taken from global state.
                lngRes = objChecksvc.m_lngGetCheckPartListByLike(string.Empty, m_strSqlCase, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtblResult);
            }
            else
            {
                lngRes = objChecksvc.m_lngGetCheckPartListByLike(m_objViewer.m_txtCheckPart.Text.Trim(), m_strSqlCase, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtblResult);
            }

            // The list is filled only when the service returns a value above 0 and the table has
            // at least one row.
            if (lngRes > 0 && dtblResult.Rows.Count > 0)
            {
                ListViewItem objListItem;
                for (int i = 0; i < dtblResult.Rows.Count; i++)
                {
                    // Each item shows the assistcode_chr column, with partname as its subitem.
                    objListItem = new ListViewItem(dtblResult.Rows[i]["assistcode_chr"].ToString());
                    objListItem.SubItems.Add(dtblResult.Rows[i]["partname"].ToString());

                    // Even rows are white and odd rows Gainsboro, which stripes the list.
                    if (i % 2 == 0)
                    {
                        objListItem.BackColor = Color.White;
                    }
                    else
                    {
                        objListItem.BackColor = Color.Gainsboro;
                    }

                    m_objViewer.m_lsvCheckPartList.Items.Add(objListItem);
                }

                m_objViewer.m_lsvCheckPartList.Visible = true;
                m_objViewer.m_lsvCheckPartList.Focus();
            }

        }

        /// <summary>
        /// Two-page variant. Page one prints the header, patient fields, findings and tip, and if
        /// there are pictures it sets e.HasMorePages and increments m_intCurrentpage. The next
        /// PrintPage call then draws the same header and footer with the pictures instead of the
        /// text. The method depends on m_intCurrentpage being 1 at job start, which m_mthEndPrint
        /// restores.
        /// </summary>
        public void m_mthPrintPageByTwo(PrintPageEventArgs e)
        {
            if (m_objBultraSoundVo != null)
            {
                m_intY = e.PageBounds.Height * 0.03f; //Y轴坐标
                m_intLeftX = e.PageBounds.Width * 0.045f;//X轴左坐标
                m_intX = e.PageBounds.Width * 0.1f;
                int intSeeHeight = 400;

                //判断是否需要打印logo图片
                string strReportTtile = string.Empty;

                #region LOGO图片

                // There is no null check: a missing logo or a failed draw lands in the empty catch
                // and the cursor stays put. Otherwise the logo is drawn at its own size, and the
                // cursor advances by its height less 25.
                try
                {
                    e.Graphics.DrawImage(objImage, m_intX - 10, m_intY + 10);
                    m_intY += objImage.Height - 25;
                }
                catch
                {
                }
                #endregion 

                #region 输入框

                int intFontSize = 12;
                if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
                {
                    try
                    {
                        intFontSize = int.Parse(m_objViewer.m_cboFontSize.Text);
                    }
                    catch
                    {
                        intFontSize = 12;
                    }
                }
                // Same offset rule as the one-page method: size 10 gives +10 and size 14 gives
                // -10.
                int intFontSizePx = (12 - intFontSize) * 5;
                #endregion

                SizeF intTextWeight = e.Graphics.MeasureString(m_strHjalririaName, objFontHjalririaTitle);
                e.Graphics.DrawString(m_strHjalririaName, objFontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - intTextWeight.Width) / 2, m_intY - 20);

                m_intY += 20f;
                intTextWeight = e.Graphics.MeasureString(m_strReportTitle, objFontBoldReportTitle);
                e.Graphics.DrawString(m_strReportTitle, objFontBoldReportTitle, Brushes.Black, (e.PageBounds.Width - intTextWeight.Width) / 2, m_intY);

                m_intY += 10f;
                e.Graphics.DrawString("检查时间:" + m_objBultraSoundVo.m_strCheckTime, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.75f - 40f, m_intY + 5);

                m_intY += 23f;
                // Separators here span from 30 to the page width less 30 instead of using the
                // percentage margins.
                e.Graphics.DrawLine(Pens.Black, 30, m_intY, e.PageBounds.Width - 30, m_intY);

                m_intY += 10f;
                e.Graphics.DrawString("姓名:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                intTextWeight = e.Graphics.MeasureString("姓名:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("性别:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
                intTextWeight = e.Graphics.MeasureString("性别:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("年龄:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
                intTextWeight = e.Graphics.MeasureString("年龄:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("超声号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
                intTextWeight = e.Graphics.MeasureString("超声号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + intTextWeight.Width + intFontSizePx, m_intY);

                m_intY += 30f;
                e.Graphics.DrawString("申请科室:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                intTextWeight = e.Graphics.MeasureString("申请科室:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strDepName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("申请医生:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
                intTextWeight = e.Graphics.MeasureString("申请医生:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strApplyDoctor, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("床号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
                intTextWeight = e.Graphics.MeasureString("床号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + intTextWeight.Width + intFontSizePx, m_intY);

                e.Graphics.DrawString("住院号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
                intTextWeight = e.Graphics.MeasureString("住院号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + intTextWeight.Width + intFontSizePx, m_intY);

                //衍生版本自定义修改
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.关黄陂医院 || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.NormeVel))
                {
                    m_intY += 30f;
                    e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    intTextWeight = e.Graphics.MeasureString("检查部位:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);
                }
                else
                {
                    m_intY += 30f;
                    e.Graphics.DrawString("临床诊断:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    intTextWeight = e.Graphics.MeasureString("临床诊断:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strClinicalDiano, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);
                    m_intY += 30f;
                    e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    intTextWeight = e.Graphics.MeasureString("检查部位:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + intTextWeight.Width + intFontSizePx, m_intY);
                }

                m_intY += 23f;
                e.Graphics.DrawLine(Pens.Black, 30, m_intY + 2, e.PageBounds.Width - 30, m_intY + 2);

                m_intY += 30f;
                // On page one this block is skipped, so intSeeHeight stays 400 for the findings
                // box there.
                if (m_intCurrentpage == 2) //图像只打印在第二面纸上
                {
                    if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
                    {
                        Image objRptImage = null;

                        //图片集合数为1张图片时
                        if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                        {
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            // Pictures on page two use fixed page coordinates; a single picture
                            // goes at (35, 360) while m_intY still advances from the header
                            // cursor.
                            e.Graphics.DrawImage(objRptImage, 35, 360);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            intSeeHeight = 230;
                        }
                        //图片集合数为2张图片时
                        else if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                        {
                            // Two to six pictures restart at y = 260; two pictures are stacked at
                            // x = 175 with 30 between them.
                            m_intY = 260f;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objRptImage, 175, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objRptImage, 175, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            intSeeHeight = 230;
                        }
                        //图片集合数等于3张图片时
                        else if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                        {
                            // Three pictures: picture 0 sits alone on top at x = 210, then
                            // pictures 1 and 2 sit side by side from x = 30 with a gap of 30.
                            m_intY = 260f;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objRptImage, 210, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            m_intX = 30;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intX = m_intX + objRptImage.Width + 30;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            intSeeHeight = 230;
                        }
                        //图片集合数为4张图片时
                        else if (m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                        {
                            // Four pictures fill two columns top to bottom, with indexes 0 and 2
                            // on the left at x = 30 and indexes 1 and 3 on the right.
                            m_intY = 260f;
                            m_intX = 30;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);

                            m_intX = m_intLeftX + objRptImage.Width + 50;
                            m_intY = 260f;
                            // The right column's x is 60 plus the width of picture 2, which is 30
                            // past the left picture's right edge when the widths match.
                            m_intX = 60 + objRptImage.Width;//图片前加空白；目的：图片左右两张靠近中间
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                        }
                        //图片集合数为5张图片时
                        else if (m_objBultraSoundVo.m_objPictrueArr.Count == 5)
                        {
                            // Five pictures: picture 0 sits alone on top at x = 210, then two rows
                            // of two start at x = 30 with gaps of 30.
                            m_intY = 260f;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objRptImage, 210, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            m_intX = 30;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intX = m_intX + objRptImage.Width + 30;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            m_intX = 30;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intX = m_intX + objRptImage.Width + 30;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            intSeeHeight = 230;
                        }
                        //图片集合数为6张图片时
                        else if (m_objBultraSoundVo.m_objPictrueArr.Count == 6)
                        {
                            // Six pictures: the left column holds 0, 2 and 4 and the right column
                            // 1, 3 and 5, each stacked 30 apart from y = 260. Counts above six
                            // draw no pictures.
                            m_intY = 260f;
                            m_intX = 30;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;

                            m_intY = 260f;
                            // The right column's x is derived from the width of picture 4, the
                            // last one in the left column.
                            m_intX = 60 + objRptImage.Width;//图片前加空白；目的：图片左右两张靠近中间
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                            objRptImage = (Image)m_objBultraSoundVo.m_objPictrueArr[5];
                            e.Graphics.DrawImage(objRptImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objRptImage.Height;
                        }
                    }
                }

                // Text is printed only on page one; page two carries only the header, pictures and
                // footer.
                if (m_intCurrentpage == 1)
                {
                    strReportTtile = "超声所见:";
                    e.Graphics.DrawString(strReportTtile, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 8);
                    m_intY = m_intY + 20f;
                    m_intX = m_intLeftX + 10;
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundSee, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX, m_intY, e.PageBounds.Width - m_intX - 20, intSeeHeight));
                    strReportTtile = "超声提示:";
                    m_intY = m_intY + intSeeHeight + 10;
                    e.Graphics.DrawString(strReportTtile, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);

                    m_intY = m_intY + 30f;
                    m_intX = m_intLeftX + 10f;
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundTip, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX, m_intY, e.PageBounds.Width - m_intX - 20, 95));
                    // Without pictures no second page is requested, and the job ends after page
                    // one. The increment is what sends the next call into the picture branch, and
                    // page two never sets HasMorePages, so the job stops there.
                    if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
                    {
                        e.HasMorePages = true;
                        m_intCurrentpage++;
                    }
                }

                m_intY = e.PageBounds.Height * 0.92f;
                e.Graphics.DrawLine(Pens.Black, 30, m_intY, e.PageBounds.Width - 30, m_intY);

                m_intY = m_intY + 18f;
                strReportTtile = " 祝您身体健康！ 此报告单仅供临床参考！             检查医师:" + m_objBultraSoundVo.m_strCheckDoctor;
                e.Graphics.DrawString(strReportTtile, objFontNormaler, Brushes.Black, (e.PageBounds.Width * 0.06f), m_intY);
            }
        }
        #endregion
    }
}
