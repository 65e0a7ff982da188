/*
 * Lays out one laboratory report on pages produced by a PrintDocument: a header of patient and
 * sample fields, a bordered result table with two items per row, a grid of captioned images, then
 * summary and annotation text blocks. m_mthInitPrintTool must run first because every later
 * position comes from the page metrics it stores, and m_mthSetPrintColumnInfo must run before the
 * table is drawn. The sections share m_intCurrentY as a moving pen position. They also share the
 * phase counter m_intCurrentPrintType (1 table rows, 2 images, 3 summary, 4 annotation, 5
 * finished) and the resume index m_intCurrentItemIdx. When a section runs out of room it sets
 * HasMorePages and keeps its phase and index, so the next page call resumes there.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.Remoting;
using System.Drawing.Text;

using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Barcode;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// Overrides the base report printer's layout steps. Each section method checks the phase
    /// counter itself, so calling them all in order on every page is enough to resume at the right
    /// place.
    /// </summary>
    public class clsUnifyReportPrint_SYXCG : clsPrintLisReportBase
    {
        /// <summary>
        /// Reads the printable area from the document's default page settings. A null argument, or
        /// one that is not a PrintDocument, leaves all metrics unchanged.
        /// </summary>
        public override void m_mthInitPrintTool(object p_objArg)
        {
            if (p_objArg == null)
            {
                return;
            }
            m_printDoc = (PrintDocument)p_objArg;
            if (m_printDoc == null) { return; }

            System.Drawing.Printing.PageSettings l_globa = m_printDoc.DefaultPageSettings;
            // In landscape the paper width and height swap roles. For example, paper of 827 by
            // 1169 with margins of 50 gives a print width of 727 in portrait and 1069 in
            // landscape.
            if (l_globa.Landscape == true)
            {
                m_intPrintHeight = l_globa.PaperSize.Width - l_globa.Margins.Left - l_globa.Margins.Right;
                m_intPrintWidth = l_globa.PaperSize.Height - l_globa.Margins.Top - l_globa.Margins.Bottom;
            }
            else
            {
                m_intPrintWidth = l_globa.PaperSize.Width - l_globa.Margins.Left - l_globa.Margins.Right;
                m_intPrintHeight = l_globa.PaperSize.Height - l_globa.Margins.Top - l_globa.Margins.Bottom;
            }
            // Drawing starts at the top-left margin. The spacings set here are used by every
            // section: a title gap of 2, a negative item gap of -2 that pulls each table row up by
            // 2 units, and an image gap of 10.
            m_intStartX = l_globa.Margins.Left;
            m_intStartY = l_globa.Margins.Top;
            m_intEndY = 0;
            m_intTitleSpace = 2;
            m_intItemSpace = -2;
            m_intImgSpace = 10;
        }

        /// <summary>
        /// Builds a fixed eight-column layout with two items per table row. Columns 0–3 hold the
        /// first item (code, name, result, reference) and columns 4–7 repeat them for the next
        /// item. The report style only needs to be non-null, since the counts computed from its
        /// flags do not change the layout.
        /// </summary>
        public override void m_mthSetPrintColumnInfo(clsLisReportGroupInfo_VO p_objReportStyle)
        {
            if (p_objReportStyle == null) return;
            bool ishastworesult = false;
            int l_intCount = 4;
            if (p_objReportStyle.m_strHasTwoResult == "1")
            {
                ishastworesult = true;
                l_intCount++;
            }
            if (p_objReportStyle.m_strIsPrintCheckMethod == "1")
            {
                l_intCount++;
            }
            // Column left edges are fractions of the print width offset by the left margin. With a
            // start of 50 and a width of 700 they fall at 50, 99, 246, 302, 393, 442, 589 and 645.
            m_fltColumnArr = new float[] { 
                m_intStartX, 
                m_intStartX + m_intPrintWidth * 0.07f,
                m_intStartX + m_intPrintWidth * 0.28f, 
                m_intStartX + m_intPrintWidth * 0.36f, 
                m_intStartX + m_intPrintWidth * 0.49f,
                m_intStartX + m_intPrintWidth * 0.56f, 
                m_intStartX + m_intPrintWidth * 0.77f, 
                m_intStartX + m_intPrintWidth * 0.85f
            };
            // Titles and data column names must stay index-aligned with the column positions,
            // because the table loop uses one index j for all three arrays.
            m_strColTitleNameArr = new string[] { 
                "代号", 
                m_strCheckItem, 
                m_strResult, 
                m_strReference, 
                "代号", 
                m_strCheckItem, 
                m_strResult, 
                m_strReference 
            };
            m_strColNameArr = new string[]{
                "check_item_english_name_vchr",
                "check_item_name_vchr", 
                "result_vchr", 
                "refrange_vchr",
                "check_item_english_name_vchr",
                "check_item_name_vchr", 
                "result_vchr", 
                "refrange_vchr"
            };
            // This is the width between column 1 and column 2, so with the example above it is
            // 147.
            m_fltResultPrintWidth = m_fltColumnArr[2] - m_fltColumnArr[1];
        }

        /// <summary>
        /// 打印logo图片
        /// </summary>
        public virtual void m_mthPrintLogo()
        {
            // Uses the configured logo file when it exists. Otherwise it asks clsCommon for a logo
            // from the Logo folder under the startup path, which also stores the chosen file name
            // back into m_strLogoName. Any load error is logged and nothing is drawn.
            Image l_imgLogo = null;
            try
            {
                if (!string.IsNullOrEmpty(m_strLogoName) && File.Exists(m_strLogoName))
                {
                    l_imgLogo = new System.Drawing.Bitmap(m_strLogoName);
                }
                else
                {
                    String strPath = Application.StartupPath + "\\Logo";
                    String strLogoAddress = clsGlobalValueTool.m_OblGlobalHjalriria.m_strLogoAddress;
                    l_imgLogo = clsCommon.m_mthGetLogo(strPath, out m_strLogoName);
                }
            }
            catch (Exception ex)
            {
                clsLogger.Error(ex.ToString());
            }
            if (l_imgLogo == null)
            {
                return;
            }
            clsPrintImage l_objPrintLogoImage = null;
            l_objPrintLogoImage = new clsPrintImage(l_imgLogo);
            // The logo height is m_intLogoStartY, which m_mthPrintBseInfo sets to the Y below the
            // report title. The width keeps the aspect ratio in integer arithmetic: a 300 by 100
            // logo at height 40 gets width 40 * 300 / 100 = 120.
            l_objPrintLogoImage.m_intPrintWidth = m_intLogoStartY * l_imgLogo.Width / l_imgLogo.Height;

            l_objPrintLogoImage.m_intPrintHeight = m_intLogoStartY;
            // Drawn near the top edge at one fifth of the print width minus 20, so a width of 700
            // puts it at X 120.
            int l_intStartX = m_intPrintWidth / 5;
            m_printPageEventArgs.Graphics.DrawImage(
                    l_objPrintLogoImage.m_img, l_intStartX - 20, 2,
                    l_objPrintLogoImage.m_intPrintWidth,
                    l_objPrintLogoImage.m_intPrintHeight);
        }


        /// <summary>
        /// Prints the header: the report title line, then three rows of four labelled fields,
        /// ending with the clinical diagnosis, which may wrap. Only row 0 of the base info table is
        /// read, so the table must hold at least one row or the indexing throws.
        /// </summary>
        public override void m_mthPrintBseInfo()
        {
            if (m_dtbBaseInfo == null || m_objReportStyle == null) return;
            float l_intInfoStartX1 = m_intStartX;
            // Columns two to four sit at 22%, 44% and 70% of the print width and are not shifted
            // by the left margin, unlike the first column.
            float l_intInfoStartX2 = m_intPrintWidth * 0.22f;
            float l_intInfoStartX3 = m_intPrintWidth * 0.44f;
            float l_intInfoStartX4 = m_intPrintWidth * 0.70f;
            int l_intBaseInfoCount = 0;
            //打印报告标题
            int l_intParientTitleEndY = m_printMethodTool.m_mthPrintTitle(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "检验报告单",
                m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            // The title's height is measured from the style's print title in the report title
            // font, not from the hospital-name string that is drawn.
            m_intCurrentY += Convert.ToInt32(
                m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle))
                + m_intTitleSpace;
            // This Y is kept as the logo height, so m_mthPrintLogo only sizes correctly after this
            // method has run.
            m_intLogoStartY = m_intCurrentY;
            m_intCurrentY += Convert.ToInt32(
                m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntElmentTitle)) +
                m_intTitleSpace;

            //打印患者名称
            string l_strName = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            // Each value font is picked per field name by m_fntGetSpecialPrintFont, choosing
            // between the normal and the special element font.
            Font l_fntFontType = m_fntGetSpecialPrintFont("patient_name_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strPatientName, l_strName, l_intInfoStartX1, m_intCurrentY);

            //打印门诊号 住院号 体检号
            string l_strType = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string l_strPatientID = null;
            // The patient type chooses the ID label and column: "2" uses the card ID, "3" the
            // physical-exam ID, and any other value, including empty, falls back to the inpatient
            // ID.
            switch (l_strType)
            {
                case "2":
                    m_strInPatientNo = "门诊号:";
                    l_strPatientID = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    l_fntFontType = m_fntGetSpecialPrintFont("patientcardid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                case "3":
                    m_strInPatientNo = "体检号:";
                    l_strPatientID = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    l_fntFontType = m_fntGetSpecialPrintFont("pepatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";
                    l_strPatientID = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    l_fntFontType = m_fntGetSpecialPrintFont("inpatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
            }
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strInPatientNo,
                l_strPatientID, l_intInfoStartX2, m_intCurrentY);

            //标本类型
            l_strName = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strSampleType, l_strName, l_intInfoStartX3, m_intCurrentY);
            //打印报告单号码换行
            l_strName = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("form_no_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType,
                m_strCheckNo, l_strName, l_intInfoStartX4, m_intCurrentY);

            // Each header row advances by the height of the sample-ID label in the title font,
            // whatever the values' fonts are.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID,
                          m_fntElmentTitle));

            //打印患者性别
            l_strName = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("sex_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strSex, l_strName, l_intInfoStartX1, m_intCurrentY);

            //打印科室
            l_strName = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("app_dept_name", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strDepartment, l_strName, l_intInfoStartX2, m_intCurrentY);

            //申请医生
            l_strName = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("applyer", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strApplyDoc, l_strName, l_intInfoStartX3, m_intCurrentY);

            // 样本状态
            l_strName = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("app_samplestatus", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strSampleStatus, l_strName, l_intInfoStartX4, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID,
                                     m_fntElmentTitle));

            //打印年龄
            l_strName = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("age_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strAge, l_strName, l_intInfoStartX1, m_intCurrentY);

            //打印床号
            l_strName = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("bedno_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strBedNo, l_strName, l_intInfoStartX2, m_intCurrentY);
            //打印检验日期
            l_strName = "";
            try{
            // Hjalriria 0001117 shows the accept date instead of the application date. A parse
            // failure is ignored: the date stays blank, or keeps the application date if only the
            // accept date fails to parse.
            l_strName = DateTime.Parse(m_dtbBaseInfo.Rows[0]["appl_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm"); 
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
                    l_strName = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm"); 
            }
            catch { }
            // The font is chosen by the accept-date field even when the application date is the
            // one shown.
            l_fntFontType = m_fntGetSpecialPrintFont("accept_dat", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strCheckDate, l_strName, l_intInfoStartX3, m_intCurrentY);

            //打印临床诊断 换行
            l_strName = m_dtbBaseInfo.Rows[0]["diagnose_vchr"].ToString().Trim();
            l_fntFontType = m_fntGetSpecialPrintFont("diagnose_vchr", m_fntElment, m_fntSpecialElment);
            // The single-line height, used as the line step when the diagnosis wraps.
            int height = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            List<string> lstLines;
            // Decides whether to wrap by measuring label plus value against the gap between
            // columns three and four, minus 2.
            m_printMethodTool.getLineString((int)(l_intInfoStartX4 - l_intInfoStartX3-2), m_strDiagnose + l_strName, m_fntElmentTitle, out lstLines);
            if (lstLines.Count > 1)
            {
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strDiagnose, "", l_intInfoStartX4, m_intCurrentY);
                int with = Convert.ToInt32(m_printPageEventArgs.Graphics.MeasureString(m_strDiagnose, m_fntElmentTitle).Width);
                // When wrapping, the label is drawn alone and the value is re-wrapped into the
                // space from after the label to the right print edge. The header then grows by one
                // line height per wrapped line, so three lines add three line heights.
                m_printMethodTool.getLineString((int)(m_intStartX + m_intPrintWidth - l_intInfoStartX4 - 2) - with, l_strName, m_fntElmentTitle, out lstLines);
                m_printMethodTool.DrawStrings(lstLines, l_fntFontType, l_intInfoStartX4 + with, m_intCurrentY, height);
                height *= lstLines.Count;
            }
            else
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntFontType, m_strDiagnose, l_strName, l_intInfoStartX4, m_intCurrentY);
            m_intCurrentY += height;

            // The extra unit separates the header from the table's top rule, which is drawn 3
            // units above the current Y.
            m_intCurrentY++;
        }

        /// <summary>
        /// Draws the table header with rules above and below it, then, in phase 1 only, the item
        /// rows from m_intCurrentItemIdx, two items per row. It finishes with vertical rules and
        /// blank padding rows, and on the last page it hands over to the image phase.
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            if (m_dtItemResult == null) return;
            if (m_fltColumnArr == null || m_fltColumnArr.Length == 0) return;
            int l_intColumnCount = m_fltColumnArr.Length;
            // The top rule's Y is kept so the vertical rules drawn later start from it.
            int l_intTopLineY = m_intCurrentY - 3;
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
            int l_intResultIdx = 0;
            for (int i = 0; i < l_intColumnCount; i++)
            {
                // A title containing the result word marks a result column, and the first such
                // index is remembered for the row loop.
                if (m_strColTitleNameArr[i].ToString().Replace(" ","").Contains("结果"))
                {
                    if (l_intResultIdx == 0) l_intResultIdx = i;
                    float l_fltLeft = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
                    float l_fltPrintX = m_fltColumnArr[i];
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[i], m_fntItemTitle, l_fltPrintX, (m_intCurrentY + 5));

                }
                else
                {
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[i], m_fntItemTitle, m_fltColumnArr[i], (m_intCurrentY + 5));
                }
            }
            float l_fltTitleHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0],
                                      m_fntItemTitle);

            // The header band is the title height plus 15, and the lower rule is drawn 3 units
            // above the new Y.
            m_intCurrentY += Convert.ToInt32(l_fltTitleHeight);
            m_intCurrentY += 15;
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            // Outside phase 1 only the header band is drawn, so a page that resumes in a later
            // phase still starts with the column titles.
            if (m_intCurrentPrintType != 1) return;
            string l_strContext = "";
            string l_strAbnormalType = "";

            // The minimum row height is one line of the item font, measured on a sample text.
            int l_intItemHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试",
                                    m_fntItem));

            int l_intRefHeight = 0;

            // The index is shared state, so a page break leaves it on the first unprinted item and
            // the next page resumes there.
            for (; m_intCurrentItemIdx < m_dtvItemResult.Count; m_intCurrentItemIdx++)
            {
                l_intRefHeight = 0;
                l_strContext = m_dtvItemResult[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(l_strContext))
                {
                    l_intRefHeight = Convert.ToInt32(
                         m_printMethodTool.m_fltGetStringHeight(l_strContext, m_fntItem));
                }
                // A row is as tall as its reference range text, which may span several lines, but
                // never shorter than one item line.
                if (l_intRefHeight < l_intItemHeight)
                {
                    l_intRefHeight = l_intItemHeight;
                }

                // A row that would cross m_intEndY stops the table and requests another page,
                // keeping phase 1 and the current index.
                if (m_intCurrentY + m_intItemSpace + l_intRefHeight > m_intEndY)
                {
                    m_intCurrentPrintType = 1;
                    m_printPageEventArgs.HasMorePages = true;
                    break;
                }
                m_intCurrentY += m_intItemSpace;
                for (int j = 0; j < l_intColumnCount; j++)
                {
                        // At column 4 the index advances so the right half prints the next item.
                        // The loop's own increment then skips past both, so items 0 and 1 share a
                        // row, then 2 and 3.
                        if (j == 4)
                        {
                            if (m_intCurrentItemIdx < m_dtvItemResult.Count)
                                m_intCurrentItemIdx++;
                            else
                            {
                                break;
                            }
                        }
                    if (m_intCurrentItemIdx < m_dtvItemResult.Count)
                    {
                        // Columns at the first result index and at 6 are result cells and carry
                        // the abnormal-flag marks.
                        if (j == l_intResultIdx || j == 6)
                        {
                            l_strContext = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                            l_strAbnormalType = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();
                            float l_fltResultSpace = m_printMethodTool.m_fltGetStringWidth(l_strContext + " ↑", m_fntItem);
                            float l_fltPrintX = m_fltColumnArr[j];
                            // Results with no flag use the normal item font, while any flagged
                            // result uses the abnormal font.
                            if (string.IsNullOrEmpty(l_strAbnormalType))
                            {
                                m_printMethodTool.m_mthDrawString(l_strContext, m_fntItem, (l_fltPrintX), m_intCurrentY);
                            }
                            else
                            {
                                // H appends one up arrow, L one down arrow, DH and DL two. Other
                                // flag values keep the text but still print in the abnormal font.
                                switch (l_strAbnormalType)
                                {
                                    case "H":
                                        l_strContext += "↑";
                                        break;
                                    case "L":
                                        l_strContext += "↓";
                                        break;
                                    case "DH":
                                        l_strContext += "↑↑";
                                        break;
                                    case "DL":
                                        l_strContext += "↓↓";
                                        break;
                                    default:
                                        l_strContext = l_strContext == null ? "" : l_strContext;
                                        break;
                                };
                                m_printMethodTool.m_mthDrawString(l_strContext, m_fntAbnormalItemResult,
                                    l_fltPrintX, m_intCurrentY);
                            }
                        }
                        else
                        {
                            // Column 0 shows the sequence counter unless a data column name is
                            // set, in which case the field value replaces it. The counter still
                            // advances once per table row.
                            if (j == 0)
                            {
                                l_strContext = m_intItemPrintNO.ToString();
                                if (!string.IsNullOrWhiteSpace(m_strColNameArr[j]))
                                {
                                     l_strContext = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                                }
                                m_intItemPrintNO++;
                            }
                            else
                            {
                                // The reference range columns append the item's unit to the range
                                // text.
                                if (j == 3 || j == 7)
                                    l_strContext = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim() +
                                    m_dtvItemResult[m_intCurrentItemIdx]["unit_vchr"].ToString().Trim();
                                else
                                    l_strContext = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                            }
                            m_printMethodTool.m_mthDrawString(l_strContext, m_fntItem,
                                m_fltColumnArr[j], m_intCurrentY);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                m_intCurrentY += l_intRefHeight;
            }
            // Tables shorter than 28 items are padded with blank row space so the frame keeps a
            // similar size. Integer division gives (28 - count) / 2 - 1, floored at 0: 10 items
            // give 8 padding rows, and 26 or 27 items give none. Each padding row uses the last
            // printed row's height.
            int heig = m_dtvItemResult.Count >= 28 ? 0 : Math.Max(0, Convert.ToInt16( Math.Floor((decimal)((28 - m_dtvItemResult.Count) / 2)))-1);
            // Vertical rules are drawn 1 unit left of each column from index 1, running from the
            // top rule to the padded bottom. Both branches draw the same line.
            for (int i = 1; i < l_intColumnCount; i++)
            {
                float l_fltPrintX = m_fltColumnArr[i];
                if (m_strColTitleNameArr[i].ToString().Replace(" ", "").Contains("结果"))
                {
                    float l_fltLeft = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
                    l_fltPrintX = m_fltColumnArr[i];
                    m_printMethodTool.m_mthDrawLine(l_fltPrintX - 1, l_intTopLineY, l_fltPrintX - 1, m_intCurrentY + heig * l_intRefHeight - 3);

                }
                else
                    m_printMethodTool.m_mthDrawLine(l_fltPrintX - 1, l_intTopLineY,
                        l_fltPrintX - 1, m_intCurrentY + heig * l_intRefHeight - 3);
            }
            // The left and right outer borders span the same height as the inner rules.
            m_printMethodTool.m_mthDrawLine(m_intStartX, l_intTopLineY,
                m_intStartX, m_intCurrentY + heig * l_intRefHeight - 3);
            m_printMethodTool.m_mthDrawLine(m_intStartX + m_intPrintWidth, l_intTopLineY,
                m_intStartX + m_intPrintWidth, m_intCurrentY + heig * l_intRefHeight - 3);
            m_intCurrentY += heig * l_intRefHeight;
            // On the final table page the phase moves to images and the index resets, because the
            // image phase reuses it.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 2;
                m_intCurrentItemIdx = 0;
            }
        }

        /// <summary>
        /// Prints captioned images in rows, in phase 2 only, resuming from m_intCurrentItemIdx
        /// after a page break.
        /// </summary>
        public override void m_mthPrintImgItem()
        {
            // An empty image list moves straight to phase 3, unless a later phase is pending.
            if (m_lstPrintImage == null || m_lstPrintImage.Count <= 0)
            {
                if (m_intCurrentPrintType < 3)
                    m_intCurrentPrintType = 3;
                return;
            }
            // Any phase other than 2 skips the images, so on resumed pages this method does
            // nothing until the table is done.
            if (m_intCurrentPrintType != 2)
            {
                return;
            }
            clsPrintImage l_objPrintImage = null;
            int l_intX = m_intStartX;
            int l_intTextHeight = (int)m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem);
            int l_intImgHeight = 0;

            for (; m_intCurrentItemIdx < m_lstPrintImage.Count; m_intCurrentItemIdx++)
            {
                // Height checks and the leading gap apply only at the start of each image row.
                if (l_intX == m_intStartX)
                {
                    m_intCurrentY += m_intImgSpace;
                    l_intImgHeight = m_intGetMaxImageHeight(m_intCurrentItemIdx,
                        m_objReportStyle.m_intImgCountByRow);
                    // The row height used for the fit test and the row advance is fixed at 80,
                    // matching the 80-unit height each image is scaled to below.
                    l_intImgHeight = 80;
                    if (m_intCurrentY + l_intImgHeight + l_intTextHeight > m_intEndY)
                    {
                        m_intCurrentPrintType = 2;
                        m_printPageEventArgs.HasMorePages = true;
                        break;
                    }
                }
                l_objPrintImage = m_lstPrintImage[m_intCurrentItemIdx];


                // Each image is stretched into a 160 by 80 white bitmap without keeping its aspect
                // ratio, then re-encoded as JPEG.
                Bitmap returnBmp = new Bitmap(160, 80);
                Graphics g = Graphics.FromImage(returnBmp);
                g.Clear(System.Drawing.Color.White);
                Rectangle rectDestination = new Rectangle(new Point(0, 0), new Size(160, 80));
                Image imageSource = l_objPrintImage.m_img;
                g.DrawImage(imageSource, rectDestination);

                // Image.FromStream needs its stream kept open for the life of the image, so the
                // memory stream is not closed here.
                MemoryStream ms = new MemoryStream();
                returnBmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                imageSource = Image.FromStream(ms);
                // The scaled image replaces the entry's own image and sizes, so the list items are
                // changed in place.
                l_objPrintImage.m_img = imageSource;
                l_objPrintImage.m_intPrintHeight = 80;
                l_objPrintImage.m_intPrintWidth = 160;

                // The image name is drawn at the row's Y and the image directly below it, offset
                // by one text line.
                m_printMethodTool.m_mthDrawString(l_objPrintImage.m_strImgName, m_fntItem, l_intX,
                    m_intCurrentY, l_objPrintImage.m_intPrintHeight);
                m_printPageEventArgs.Graphics.DrawImage(l_objPrintImage.m_img, l_intX,
                            m_intCurrentY + l_intTextHeight, l_objPrintImage.m_intPrintWidth,
                            l_objPrintImage.m_intPrintHeight);
                // Each image takes 160 plus 30 units. With a start of 50 and a width of 700,
                // images land at 50, 240, 430 and 620, and the X of 810 after the fourth starts a
                // new row.
                l_intX += l_objPrintImage.m_intPrintWidth + m_intImgSpace * 3;
                if (l_intX < m_intPrintWidth)
                {
                    continue;
                }
                else
                {
                    m_intCurrentY = m_intCurrentY + l_intImgHeight + l_intTextHeight + m_intImgSpace;
                    l_intX = m_intStartX;
                }
            }
            // A partly filled last row still needs its height added so later sections start below
            // it.
            if (l_intX != m_intStartX)
            {
                m_intCurrentY = m_intCurrentY + l_intImgHeight + l_intTextHeight + m_intImgSpace;
            }
            // Once every image is placed, the phase moves to the summary and the index resets.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 3;
                m_intCurrentItemIdx = 0;
            }
        }

        /// <summary>
        /// Prints the summary in phase 3 and the annotation in phase 4 as rich text from the base
        /// info row. When phase 3 finishes without a page break, the same call goes on to the
        /// annotation on that page. Empty text skips a block and advances the phase.
        /// </summary>
        public override void m_mthPrintSummary()
        {
            if (m_dtbBaseInfo == null || m_dtbBaseInfo.Rows.Count <= 0) return;

            // The block's full size is measured first so it can be moved to a new page as a whole.
            if (m_intCurrentPrintType == 3) //打印小结
            {
                string l_strContext = m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(l_strContext))
                {
                    string l_strXMLContext = m_dtbBaseInfo.Rows[0]["xml_summary_vchr"].ToString().Trim();
                    int l_intChartLength = 40;
                    int l_intX = m_intStartX + l_intChartLength;
                    int l_intY = 0;
                    SizeF l_objSizeF = m_rectGetPrintStringRectangle(m_fntItemTitle, m_fntItem,
                    l_strContext, m_intPrintWidth - l_intX, m_intItemSpace, m_printPageEventArgs.Graphics);
                    l_intY = (int)l_objSizeF.Height;
                    // A block that does not fit requests a new page once. On the next page
                    // m_blnBlockMoved is already set, so the block prints even if it is still too
                    // tall, which stops it from pushing to new pages forever.
                    if (m_intCurrentY + l_intY > m_intEndY && !m_blnBlockMoved)
                    {
                        m_blnBlockMoved = true;
                        m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    // The flag is cleared after printing so the next block gets its own chance to
                    // move.
                    m_blnBlockMoved = false;

                    m_printMethodTool.m_mthDrawString(m_strSummary, m_fntItemTitle,
                                                m_intStartX, m_intCurrentY);
                    m_intCurrentY += m_fntItemTitle.Height;

                    // The text box is indented 40 units and sized from the measured block, less
                    // the title line and the item gap. Because the gap is -2, this adds 2 units of
                    // height.
                    Rectangle l_rect = new Rectangle(l_intX, m_intCurrentY, (int)l_objSizeF.Width,
                                        (int)(l_objSizeF.Height - m_fntItemTitle.Height - m_intItemSpace));
                    clsPrintRichTextContext l_objPrintRichText = new clsPrintRichTextContext(Color.Black, m_fntItem);
                    l_objPrintRichText.m_mthPrintText(l_strContext, l_strXMLContext, m_fntItem, Color.Black, l_rect, m_printPageEventArgs.Graphics);
                    m_intCurrentY += l_rect.Height + m_intItemSpace;
                }
                // The phase only moves on when this block did not request a new page.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    m_intCurrentPrintType = 4;
                }
            }
            // Runs in the same call as phase 3 once that phase has set 4, or on its own when a
            // page resumes in phase 4.
            if (m_intCurrentPrintType == 4) //打印备注
            {
                string l_strContext = m_dtbBaseInfo.Rows[0]["annotation_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(l_strContext))
                {
                    string l_strXMLContext = m_dtbBaseInfo.Rows[0]["xml_annotation_vchr"].ToString().Trim();
                    int l_intChartLength = 40;
                    int l_intX = m_intStartX + l_intChartLength;
                    int l_intY = 0;
                    SizeF l_objSizeF = m_rectGetPrintStringRectangle(m_fntItemTitle, m_fntItem,
                    l_strContext, m_intPrintWidth - l_intX, m_intItemSpace, m_printPageEventArgs.Graphics);
                    l_intY = (int)l_objSizeF.Height;
                    // Uses the same one-time move as the summary, sharing the m_blnBlockMoved
                    // flag.
                    if (m_intCurrentY + l_intY > m_intEndY && !m_blnBlockMoved)
                    {
                        m_blnBlockMoved = true;
                        m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    m_blnBlockMoved = false;

                    m_printMethodTool.m_mthDrawString(m_strAnnotation, m_fntItemTitle,
                                                m_intStartX, m_intCurrentY);
                    m_intCurrentY += m_fntItemTitle.Height;

                    Rectangle l_rect = new Rectangle(l_intX, m_intCurrentY, (int)l_objSizeF.Width,
                                        (int)(l_objSizeF.Height - m_fntItemTitle.Height - m_intItemSpace));
                    clsPrintRichTextContext l_objPrintRichText = new clsPrintRichTextContext(Color.Black, m_fntItem);
                    l_objPrintRichText.m_mthPrintText(l_strContext, l_strXMLContext, m_fntItem, Color.Black, l_rect, m_printPageEventArgs.Graphics);
                    m_intCurrentY += l_rect.Height + m_intItemSpace;
                }
                // Phase 5 means every section has printed, and nothing runs in it on later calls.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    m_intCurrentPrintType = 5;
                }
            }
          }
    }
}
