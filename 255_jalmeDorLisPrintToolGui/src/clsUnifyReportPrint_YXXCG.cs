/*
 * Lays out a lab report: a title, a three-row patient header grid, a ruled table of check results,
 * and a column of shrunken images beside the table. The overrides share the running Y position
 * m_intCurrentY, the resume index m_intCurrentItemIdx and the stage number m_intCurrentPrintType
 * (1 rows, 2 images, 3 later output). A step that runs out of room sets HasMorePages and leaves
 * those values in place so a later call can resume. m_mthSetPrintColumnInfo must run before the
 * result step, because it defines the result step's columns. When the rows first overflow, the
 * result step prints the images early, and m_intY hands the image step the table's top edge.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using System.Data;
using jalmeDor.Lis.ValueObject;
using System.IO;
using DataWindow = Sybase.DataWindow;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public partial class clsUnifyReportPrint_YXXCG : clsPrintLisReportBase
    {

        /// <summary>
        /// 打印基本信息,每个血细胞检验产品都有基本信息
        /// 重载基类的方法,用新的报告格式
        /// </summary>
        public override void m_mthPrintBseInfo()
        {
            // Both the patient table and the style are required, and without either nothing is
            // drawn. Every field reads row 0, so an empty table throws at the first Rows[0].
            if ((m_dtbBaseInfo == null) || (m_objReportStyle == null)) return;

            float x1, x28, x48, x70;

            // x1 starts at m_intStartX, while the other columns are plain fractions of
            // m_intPrintWidth: a width of 700 puts them at 196, 336 and 490.
            x1 = m_intStartX;
            x28 = m_intPrintWidth * 0.28f;
            x48 = m_intPrintWidth * 0.48f;
            x70 = m_intPrintWidth * 0.7f;

            m_printMethodTool.m_mthPrintTitle(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            // Y moves past the title by its measured height plus m_intTitleSpace.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle)) + m_intTitleSpace;
            // Each field follows the same steps: it takes trimmed text from row 0, picks a font by
            // column name through m_fntGetSpecialPrintFont, then draws the label and the value
            // together at the column's x.
            string strTemp = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            Font fntTemp = m_fntGetSpecialPrintFont("patient_name_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strPatientName, strTemp, x1, m_intCurrentY);
          
            strTemp = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strSampleType, strTemp, x28, m_intCurrentY);

            strTemp = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("form_no_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strCheckNo, strTemp, x48, m_intCurrentY);

            string strPatientType = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string strPatientID = null;
            // patient_type_chr picks the ID. "2" prints patientcardid_chr as an outpatient number,
            // and "3" prints pepatientid_chr as a physical-exam number. Any other value, including
            // an empty one, prints inpatientid_chr as an inpatient number.
            switch (strPatientType)
            {
                case "2":
                    // This writes the shared m_strInPatientNo field, so the chosen label stays set
                    // after the method returns.
                    m_strInPatientNo = "门诊号:";
                    strPatientID = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    fntTemp = m_fntGetSpecialPrintFont("patientcardid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                case "3":
                    m_strInPatientNo = "体检号:";
                    strPatientID = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    fntTemp = m_fntGetSpecialPrintFont("pepatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";
                    strPatientID = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    fntTemp = m_fntGetSpecialPrintFont("inpatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
            }




            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strInPatientNo, strPatientID, x70, m_intCurrentY);


            // Row height is the label's height in the title font, and value text in a special font
            // is not measured.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strInPatientNo, m_fntElmentTitle));

            strTemp = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("sex_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strSex, strTemp, x1, m_intCurrentY);

            strTemp = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("app_dept_name", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strDepartment, strTemp, x28, m_intCurrentY);

            strTemp = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("applyer", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strApplyDoc, strTemp, x48, m_intCurrentY);

            // An empty or unparsable accept_dat is caught and prints as a blank date, and a parsed
            // date is shown to the minute.
            strTemp = "";
            try
            {
                strTemp = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
            }
            catch
            {
            }
            fntTemp = m_fntGetSpecialPrintFont("accept_dat", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strCheckDate, strTemp, x70, m_intCurrentY);

            // The m_strSampleID label only supplies a one-line height here and is not drawn by
            // this method.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

            strTemp = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("age_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strAge, strTemp, x1, m_intCurrentY);

            strTemp = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("bedno_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strBedNo, strTemp, x28, m_intCurrentY);

            strTemp = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("app_samplestatus", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strSampleStatus, strTemp, x48, m_intCurrentY);




            strTemp = m_dtbBaseInfo.Rows[0]["diagnose_vchr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont("diagnose_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntTemp, m_strDiagnose, strTemp, x70, m_intCurrentY);

            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            // One extra unit separates the header grid from the table's top rule.
            m_intCurrentY += 1;
        }
        /// <summary>
        /// This is the Y just below the column-header rule. m_mthPrintResultItem records it so that
        /// m_mthPrintImgItem can start the image column level with the first result row.
        /// </summary>
        private int m_intY=0;
        /// <summary>
        /// Set after the images are printed early from m_mthPrintResultItem, and while it is true
        /// m_mthPrintImgItem returns at once.
        /// </summary>
        private bool IsPrintImg = false;
        /// <summary>
        /// Holds the row index while m_intCurrentItemIdx is borrowed for the image list.
        /// </summary>
        private int intCurrentX = 0;
        /// <summary>
        /// Headers and both rules are drawn on every call. In stage 1 it then prints rows from
        /// m_intCurrentItemIdx until the page is full.
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            if (m_dtItemResult == null) return;

            // Without a column layout from m_mthSetPrintColumnInfo, not even the headers are
            // drawn.
            if (m_fltColumnArr == null || m_fltColumnArr.Length == 0) return;

            int intColumnCount = m_fltColumnArr.Length;

            // Both rules sit 3 units above the current Y, which puts them just above the header
            // text and just above the first row.
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            float x = 0;
            float fltTempWidth;
            for (int intColIdx = 0; intColIdx < intColumnCount; intColIdx++)
            {
                if (intColIdx == 1)
                {
                    fltTempWidth = m_printMethodTool.m_fltGetStringWidth(m_strResult, m_fntItemTitle);
                    x = m_fltColumnArr[intColIdx];
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[intColIdx], m_fntItemTitle, x, m_intCurrentY);
                }
                else
                {
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[intColIdx], m_fntItemTitle, m_fltColumnArr[intColIdx], m_intCurrentY);
                }
            }

            float fltHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);
            m_intCurrentY += Convert.ToInt32(fltHeight);
            m_intY = m_intCurrentY;
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            // Stages other than 1 stop after the headers.
            if (m_intCurrentPrintType != 1) return;

            string strTempVal = "";
            string strAbnormalFlag = "";
            int intTempItemHeight;
            int intTempRefrangeHeight;
            intTempItemHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
            intTempRefrangeHeight = 0;
            for (; m_intCurrentItemIdx <= m_dtvItemResult.Count - 1; m_intCurrentItemIdx++)
            {
                intTempRefrangeHeight = 0;
                // A row is as tall as its reference range text but never shorter than one item
                // line. For example, a range measuring 28 against a 14-high line gives 28, and an
                // empty range gives 14.
                strTempVal = m_dtvItemResult[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
                if (string.IsNullOrEmpty(strTempVal) == false)
                {
                    intTempRefrangeHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strTempVal, m_fntItem));
                }
                if (intTempRefrangeHeight < intTempItemHeight)
                {
                    intTempRefrangeHeight = intTempItemHeight;
                }

                // If the row plus its leading m_intItemSpace would pass m_intEndY, the loop stops
                // without advancing the index, so that row opens the next page.
                if (m_intCurrentY + m_intItemSpace + intTempRefrangeHeight > m_intEndY)
                {
                    m_intCurrentPrintType = 1;
                    m_printPageEventArgs.HasMorePages = true;
                    // On the first overflow the images go onto this page beside the rows. The row
                    // index is saved, the image step runs as stage 2 from image 0, IsPrintImg
                    // blocks any repeat, and then stage 1 and the row index are restored.
                    if (!IsPrintImg)
                    {
                        intCurrentX = m_intCurrentItemIdx;
                        m_intCurrentItemIdx = 0;
                        m_intCurrentPrintType = 2;
                        m_mthPrintImgItem();
                        IsPrintImg = true;
                        m_intCurrentPrintType = 1;
                        m_intCurrentItemIdx = intCurrentX;
                     
                    }
                    break;
                }
                // Spacing goes above each row, so the first row also sits m_intItemSpace below the
                // header rule.
                m_intCurrentY += m_intItemSpace;
                for (int intColIdx = 0; intColIdx < intColumnCount; intColIdx++)
                {
                    // Column 1 is result_vchr in every layout, and a non-empty abnormal_flag_chr
                    // switches it to m_fntAbnormalItemResult.
                    if (intColIdx == 1)
                    {
                        strTempVal = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[intColIdx]].ToString().Trim();
                        strAbnormalFlag = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();
                        fltTempWidth = m_printMethodTool.m_fltGetStringWidth(strTempVal, m_fntItem);
                        x = m_fltColumnArr[intColIdx];
                        if (string.IsNullOrEmpty(strAbnormalFlag) == true)
                        {
                            m_printMethodTool.m_mthDrawString(strTempVal, m_fntItem, x, m_intCurrentY);
                        }
                        else
                        {
                            m_printMethodTool.m_mthDrawString(strTempVal, m_fntAbnormalItemResult, x, m_intCurrentY);
                        }
                    }
                    else
                    {
                        // Column 0 puts a running number, padded to two characters, before the
                        // item name: 7 gives " 7 ", and 12 gives "12 ". m_intItemPrintNO is not
                        // reset here, so numbering continues across pages.
                        if (intColIdx == 0)
                        {
                            strTempVal = m_intItemPrintNO.ToString();
                            if (strTempVal.Length < 2)
                            {
                                strTempVal = strTempVal.PadLeft(2, ' ');
                            }
                            strTempVal = strTempVal + " " + m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[intColIdx]].ToString().Trim();
                            m_intItemPrintNO++;
                        }
                        else
                        {
                            strTempVal = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[intColIdx]].ToString().Trim();
                        }
                        m_printMethodTool.m_mthDrawString(strTempVal, m_fntItem, m_fltColumnArr[intColIdx], m_intCurrentY);
                    }
                }
                m_intCurrentY += intTempRefrangeHeight;
            }
            // Once all rows are printed, the stage moves to 2 and the shared index restarts at 0
            // for the images.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 2;
                m_intCurrentItemIdx = 0;
            }
        }


        /// <summary>
        /// Draws the images in one column at 70% of the print width, starting at m_intY beside the
        /// rows. It runs only in stage 2, and only if the images were not already printed early.
        /// </summary>
        public override void m_mthPrintImgItem()
        {
            // With no images, printing goes straight to the summary stage, unless a later stage is
            // pending.
            if (m_lstPrintImage == null || m_lstPrintImage.Count <= 0)
            {
                if (m_intCurrentPrintType < 3)
                    m_intCurrentPrintType = 3;
                return;
            }

            if (m_intCurrentPrintType != 2)
            {
                return;
            }
            if (IsPrintImg==true)
            {
                return;
            }
            // Drawing restarts at the table top rather than below the rows.
            m_intCurrentY = m_intY;
            clsPrintImage objTemp = null;

            int x = m_intStartX + Convert.ToInt32(m_intPrintWidth * 0.7f);
            int intItemHeight = (int)m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem);
            int intImgMaxHeight = 0;
            for (; m_intCurrentItemIdx <= m_lstPrintImage.Count - 1; m_intCurrentItemIdx++)
            {
                if (x == m_intStartX)
                {
                    m_intCurrentY += m_intImgSpace;
                    intImgMaxHeight = m_intGetMaxImageHeight(m_intCurrentItemIdx, m_objReportStyle.m_intImgCountByRow);
                    if (m_intCurrentY + intImgMaxHeight + intItemHeight > m_intEndY)
                    {
                        m_intCurrentPrintType = 2;
                        m_printPageEventArgs.HasMorePages = true;
                        break;
                    }
                }

                objTemp = m_lstPrintImage[m_intCurrentItemIdx];

              
                System.Drawing.Graphics rtg;
                Image img;
                // Each image is redrawn into a 140×90 bitmap, passed through JPEG and written back
                // into the list entry, so m_lstPrintImage keeps the shrunken copy and its 140×90
                // print size.
                Bitmap bmp = new Bitmap(140, 90);
                rtg = Graphics.FromImage(bmp);
                Rectangle rec = new Rectangle(new Point(0, 0), new Size(140,90));
                img = objTemp.m_img;
                rtg.DrawImage(img, rec);
                // ms stays undisposed, because an Image loaded by Image.FromStream reads from its
                // stream while in use.
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                img = Image.FromStream(ms);
                objTemp.m_img = img;
                objTemp.m_intPrintHeight = 90;
                objTemp.m_intPrintWidth = 140;
                // An image that does not fit together with its caption line ends the page in stage
                // 2, with the index left on that image.
                if (m_intCurrentY + intItemHeight + objTemp.m_intPrintHeight > m_intEndY)
                {
                    m_intCurrentPrintType = 2;
                    m_printPageEventArgs.HasMorePages = true;
                    break;
                }
                m_printMethodTool.m_mthDrawString(objTemp.m_strImgName, m_fntItem, x, m_intCurrentY);


                m_printPageEventArgs.Graphics.DrawImage(objTemp.m_img, x, m_intCurrentY + intItemHeight, objTemp.m_intPrintWidth, objTemp.m_intPrintHeight);



                // Y advances by the picture height, intImgMaxHeight and two image spaces. For
                // example, a space of 5 with intImgMaxHeight at 0 advances 100 per image.
                m_intCurrentY = m_intCurrentY + intImgMaxHeight + objTemp.m_intPrintHeight + m_intImgSpace * 2;
            }
            if (x != m_intStartX)
            {
                m_intCurrentY += intImgMaxHeight + intItemHeight + m_intImgSpace;
            }


            // Once all images are drawn, the stage moves to 3 and the index is reset.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 3;
                m_intCurrentItemIdx = 0;
            }
        }

        /// <summary>
        /// Starts from four columns and adds one when m_strHasTwoResult is "1" and one when
        /// m_strIsPrintCheckMethod is "1". m_mthPrintResultItem indexes the three arrays together,
        /// so each branch sets them to equal lengths. A null style leaves the previous layout.
        /// </summary>
        public override void m_mthSetPrintColumnInfo(clsLisReportGroupInfo_VO p_objReportStyle)
        {
            if (p_objReportStyle == null) return;
            bool blnHasTwoResult = false;
            int intColNo = 4;

            //如果有两个值结果，则增加一列显示
            if (p_objReportStyle.m_strHasTwoResult == "1")
            {
                blnHasTwoResult = true;
                intColNo += 1;
            }

            //如果打印检验方法,则增加一列
            if (p_objReportStyle.m_strIsPrintCheckMethod == "1")
            {
                intColNo += 1;
            }

            // With five columns exactly one extra is on, and blnHasTwoResult decides whether it is
            // the second result or the check method in last place.
            if (intColNo == 5)
            {
                // Offsets are measured from m_intStartX. With a start of 50 and a width of 700 the
                // columns fall at 50, 225, 365, 456 and 540.
                m_fltColumnArr = new float[5] { m_intStartX, m_intStartX + m_intPrintWidth * 0.25f, m_intStartX + m_intPrintWidth * 0.45f, m_intStartX + m_intPrintWidth * 0.58f, m_intStartX + m_intPrintWidth * 0.7f };
                if (blnHasTwoResult == true)
                {
                    m_strColTitleNameArr = new string[5] { m_strCheckItem, m_strResult, p_objReportStyle.m_strTwoResultTitleName, m_strUnit, m_strReference };
                    m_strColNameArr = new string[5] { 
                    "check_item_name_vchr",
                    "result_vchr",
                    "result2_vchr",
                    "unit_vchr", 
                    "refrange_vchr" };
                }
                else
                {
                    m_strColTitleNameArr = new string[5] { m_strCheckItem, m_strResult, m_strUnit, m_strReference, m_strCheckMethod };
                    m_strColNameArr = new string[5] { 
                    "check_item_name_vchr",
                    "result_vchr", 
                    "unit_vchr", 
                    "refrange_vchr",
                    "checkmethod_name_vchr" };
                }
            }
            else if (intColNo == 6)
            {
                // With the same start and width: 50, 190, 295, 351, 449 and 540.
                m_fltColumnArr = new float[6] { m_intStartX, m_intStartX + m_intPrintWidth * 0.2f, m_intStartX + m_intPrintWidth * 0.35f, m_intStartX + m_intPrintWidth * 0.43f, m_intStartX + m_intPrintWidth * 0.57f, m_intStartX + m_intPrintWidth * 0.7f };
                m_strColTitleNameArr = new string[6] { m_strCheckItem, m_strResult,  p_objReportStyle.m_strTwoResultTitleName, m_strUnit, m_strReference, m_strCheckMethod };
                m_strColNameArr = new string[6] { 
                    "check_item_name_vchr",
                    "result_vchr",
                    "result2_vchr",
                    "unit_vchr", 
                    "refrange_vchr",
                    "checkmethod_name_vchr" };

            }
            else
            {
                // With the same start and width: 50, 190, 400 and 470.
                m_fltColumnArr = new float[4] { m_intStartX, m_intStartX + m_intPrintWidth * 0.2f, m_intStartX + m_intPrintWidth * 0.5f, m_intStartX + m_intPrintWidth * 0.6f };
                m_strColTitleNameArr = new string[4] { m_strCheckItem, m_strResult, m_strUnit, m_strReference };
                m_strColNameArr = new string[4] { 
                    "check_item_name_vchr",
                    "result_vchr", 
                    "unit_vchr", 
                    "refrange_vchr" };
            }

            // Result text gets 90% of the gap after the result column. At a width of 700 that is
            // 189 for four columns, 126 for five and 94.5 for six.
            m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.9f;
        }
        /// <summary>
        /// 计算单位检验结果的高度
        /// </summary>
        public int m_IntCalcAppUnitHeight(DataView p_dvTemp)
        {
            // Sums each row's height, using its refrange_vchr text or one sample line when that is
            // empty. Unlike the print loop, it does not raise a short range to one line. For
            // example, rows of 14, 28 and 14 give 56.
            int intCount = p_dvTemp.Count;
            int intDataHeight = 0;
            int intTempH = 0;
            DataRowView drvRow = null;
            string strTemp = null;
            for (int i = 0; i < p_dvTemp.Count; i++)
            {
                drvRow = p_dvTemp[i];
                strTemp = drvRow["refrange_vchr"].ToString().Trim();
                if (string.IsNullOrEmpty(strTemp))
                {
                    intTempH = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
                }
                else
                {
                    intTempH = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strTemp, m_fntItem));
                }
                intDataHeight += intTempH;
            }
            // Spacing falls only between rows: three rows with a space of 4 add 8, and an empty
            // view returns −m_intItemSpace.
            intDataHeight += m_intItemSpace * (intCount - 1);
            return intDataHeight;
        }
    }
}
