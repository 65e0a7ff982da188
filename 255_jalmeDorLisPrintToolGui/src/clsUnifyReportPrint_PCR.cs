/*
 * Prints the header and result table of a PCR report for a page-based base class. The class
 * overrides the two print steps and shares position, font and paging state with that base.
 * m_mthPrintBseInfo draws the title with a fixed subtitle beside it, then three rows of patient
 * and sample fields across four columns. m_mthPrintResultItem draws the column headers and then,
 * only when m_intCurrentPrintType is 1, draws result rows until the page's end Y is reached. When
 * a row does not fit, it requests another page and keeps m_intCurrentItemIdx, so the next call
 * resumes at that row. Once all rows are printed it moves to print type 2 and resets the index.
 */
using System;
using System.Drawing;
using jalmeDor;

namespace jalmeDor.Lis.Print.Tool.Gui
{
   /// <summary>
   /// Overrides only the header and result-table steps. All fields used here belong to
   /// clsPrintLisReportBase.
   /// </summary>
   public class clsUnifyReportPrint_PCR:clsPrintLisReportBase 
    {
       public override void m_mthPrintBseInfo()
       {
           // Nothing is drawn, and m_intCurrentY is not moved, until both the base data and the
           // report style are set.
           if (m_dtbBaseInfo == null || m_objReportStyle == null) return;

           float fltXColumn1Start = m_intStartX;                               //第一列的起始位置
           // With a print width of 800, the second, third and fourth columns start at 224, 400 and
           // 560. The first column starts at the left margin m_intStartX.
           float fltXColumn2Start = (m_intPrintWidth * 0.28f);                 //第二列的起始位置
           float fltXColumn3Start = (m_intPrintWidth * 0.50f);                 //第三列的起始位置
           float fltXColumn4Start = (m_intPrintWidth * 0.70f);                 //第四列的起始位置

           m_printMethodTool.m_mthPrintTitle(m_objReportStyle.m_strPRINT_TITLE_VCHR,
                                             m_fntReportTitle,
                                             m_intCurrentY,
                                             m_intPrintWidth);
           int intFirstStringWidth = Convert.ToInt32(m_printMethodTool.m_fltGetStringWidth(m_objReportStyle.m_strPRINT_TITLE_VCHR,
                                                                                            m_fntReportTitle));
           // For a width of 800 and a title 200 wide, this gives 200 + 300 = 500, the point where
           // a title centred in that width would end. The subtitle is then drawn from there on the
           // same line.
           float fltXStart = intFirstStringWidth + (m_intPrintWidth - intFirstStringWidth) / 2;  //移动距离

           m_printMethodTool.m_mthDrawString("PCR荧光定量", m_fntReportTitle, fltXStart, m_intCurrentY);
           // The line advance uses the title's height plus m_intTitleSpace. It does not depend on
           // the subtitle's height.
           m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR,
                                                                                    m_fntReportTitle)) + m_intTitleSpace;
           //报表基本信息，需要重新赋值
           string strCHValue = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
           // Each value's font is chosen per column name by m_fntGetSpecialPrintFont, from the
           // normal and the special element fonts.
           Font fontCHValue = m_fntGetSpecialPrintFont("patient_name_vchr", m_fntElment, m_fntSpecialElment);
           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strPatientName, strCHValue,
                                                     fltXColumn1Start, m_intCurrentY);

           // This writes the label into the shared field m_strInPatientNo, which is overwritten on
           // every call. Type "2" uses the outpatient card id, "3" the physical-exam id, and any
           // other value the inpatient id.
           string strPatientType = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
           string strPatientNoValue = null;
           switch (strPatientType)
           {
               case "2":
                   m_strInPatientNo = "门诊号:";
                   strPatientNoValue = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                   fontCHValue = m_fntGetSpecialPrintFont("patientcardid_chr", m_fntElment, m_fntSpecialElment);
                   break;
               case "3":
                   m_strInPatientNo = "体检号:";
                   strPatientNoValue = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                   fontCHValue = m_fntGetSpecialPrintFont("pepatientid_chr", m_fntElment, m_fntSpecialElment);
                   break;
               default:
                   m_strInPatientNo = "住院号:";
                   strPatientNoValue = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                   fontCHValue = m_fntGetSpecialPrintFont("inpatientid_chr", m_fntElment, m_fntSpecialElment);
                   break;
           }

           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strInPatientNo, strPatientNoValue,
                                                     fltXColumn2Start, m_intCurrentY);

           strCHValue = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
           fontCHValue = m_fntGetSpecialPrintFont("sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);

           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strSampleType, strCHValue,
                                                     fltXColumn3Start, m_intCurrentY);

           strCHValue = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
           fontCHValue = m_fntGetSpecialPrintFont("app_dept_name", m_fntElment, m_fntSpecialElment);

           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strDepartment, strCHValue,
                                                     fltXColumn4Start, m_intCurrentY);
           // All three header rows advance by the height of m_strSampleID in the title font,
           // whatever the values drawn on that row.
           m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));



           strCHValue = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
           fontCHValue = m_fntGetSpecialPrintFont("sex_chr", m_fntElment, m_fntSpecialElment);
           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strSex, strCHValue,
                                                     fltXColumn1Start, m_intCurrentY);

           strCHValue = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
           fontCHValue = m_fntGetSpecialPrintFont("form_no_chr", m_fntElment, m_fntSpecialElment);
           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strCheckNo, strCHValue,
                                                     fltXColumn2Start, m_intCurrentY);

           strCHValue = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
           fontCHValue = m_fntGetSpecialPrintFont("applyer", m_fntElment, m_fntSpecialElment);
           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strApplyDoc, strCHValue,
                                                     fltXColumn3Start, m_intCurrentY);
           strCHValue = "";
           // An accept date that will not parse is printed as an empty value rather than stopping
           // the header.
           try
           {
               strCHValue = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
           }
           catch
           {
           }
           fontCHValue = m_fntGetSpecialPrintFont("accept_dat", m_fntElment, m_fntSpecialElment);
           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strCheckDate, strCHValue,
                                                     fltXColumn4Start, m_intCurrentY);

           m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

           strCHValue = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
           fontCHValue = m_fntGetSpecialPrintFont("age_chr", m_fntElment, m_fntSpecialElment);
           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strAge, strCHValue,
                                                     fltXColumn1Start, m_intCurrentY);

           strCHValue = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
           fontCHValue = m_fntGetSpecialPrintFont("bedno_chr", m_fntElment, m_fntSpecialElment);
           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strBedNo, strCHValue,
                                                     fltXColumn2Start, m_intCurrentY);

           strCHValue = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
           fontCHValue = m_fntGetSpecialPrintFont("app_samplestatus", m_fntElment, m_fntSpecialElment);
           m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fontCHValue, m_strSampleStatus, strCHValue,
                                                     fltXColumn3Start, m_intCurrentY);
           m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

           // One extra unit of space before the result table starts.
           m_intCurrentY++;
       }

       public override void m_mthPrintResultItem()
       {
           // Returns before drawing anything when there is no result table or no column layout.
           if (m_dtItemResult == null) return;
           if (m_fltColumnArr == null || m_fltColumnArr.Length == 0) return;
           int intColumnCount = m_fltColumnArr.Length;
           //绘制标题

           m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
           // Column 0 always shows the fixed heading "项目", and every other column takes its title
           // from m_strColTitleNameArr. The rule lines are drawn 3 units above the header and 3
           // above its bottom.
           for (int i = 0; i < intColumnCount; i++)
           {
               if (i == 1)
               {
                   float fltTitleWidth1 = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);//结果
                   float fltPrintStart1 = m_fltColumnArr[1];               //紧接序号列展示
                   m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle, fltPrintStart1, m_intCurrentY);

               }
               else
               {
                   if (i == 0)
                   {
                       m_printMethodTool.m_mthDrawString("项目", m_fntItemTitle, m_fltColumnArr[i], m_intCurrentY);
                   }
                   else
                   {
                       m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[i], m_fntItemTitle, m_fltColumnArr[i], m_intCurrentY);
                   }
               }

           }
           // The header row height is measured from the first column title in the item-title font.
           float fltHeihgtTmp = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);
           m_intCurrentY += Convert.ToInt32(fltHeihgtTmp);
           m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
           //判断是否需要打印结果部分

           if (m_intCurrentPrintType != 1) return;
           string strResultTmp = "";                                               //显示结果
           string strAbnormalFlag = "";                                            //结果异常标志                  
           // The height of a short sample string in the item font is the minimum row height. A
           // multi-line reference range makes its row taller.
           int intReferenceHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
           int intReferenceHeight1 = 0;
           while (m_intCurrentItemIdx < m_dtvItemResult.Count)
           {

               intReferenceHeight1 = 0;
               strResultTmp = m_dtvItemResult[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
               if (!string.IsNullOrEmpty(strResultTmp))
               {
                   intReferenceHeight1 = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strResultTmp, m_fntItem));
               }

               if (intReferenceHeight1 < intReferenceHeight)
               {
                   intReferenceHeight1 = intReferenceHeight;
               }
               //判断高度是否允许打印
               if ((m_intCurrentY + m_intItemSpace + intReferenceHeight1) > this.m_intEndY)
               {
                   // The row that does not fit is not printed, and m_intCurrentItemIdx is not
                   // advanced. Print type 1 is kept, so the next page's call redraws the headers
                   // and resumes with this row.
                   m_intCurrentPrintType = 1;
                   m_printPageEventArgs.HasMorePages = true;
                   break;
               }
               else
               {

                   // m_intItemSpace is added before each row that fits, so it also separates the
                   // first row from the header line.
                   m_intCurrentY += m_intItemSpace;
               }

               //否则进行打印
               for (int j = 0; j < intColumnCount; j++)
               {
                   // An empty abnormal_flag_chr prints the result in the normal item font. Any
                   // non-empty flag uses m_fntAbnormalItemResult. H, L, DH and DL append ↑, ↓, ↑↑
                   // and ↓↓, and any other flag appends two spaces.
                   if (j == 1)
                   {
                       strResultTmp = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                       strAbnormalFlag = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();

                       float fltTitleWidth1 = m_printMethodTool.m_fltGetStringWidth(strResultTmp + " ↑", m_fntItem);//结果
                       float fltPrintStart1 = m_fltColumnArr[1];               //紧接序号列展示

                       if (string.IsNullOrEmpty(strAbnormalFlag))
                       {
                           m_printMethodTool.m_mthDrawString(strResultTmp, m_fntItem, fltPrintStart1, m_intCurrentY);
                           continue;
                       }
                       switch (strAbnormalFlag)
                       {
                           case "H":
                               strResultTmp += " ↑";
                               break;
                           case "L":
                               strResultTmp += " ↓";
                               break;
                           case "DH":
                               strResultTmp += " ↑↑";
                               break;
                           case "DL":
                               strResultTmp += " ↓↓";
                               break;
                           default:
                               strResultTmp += "  ";
                               break;
                       }
                       m_printMethodTool.m_mthDrawString(strResultTmp, m_fntAbnormalItemResult, fltPrintStart1, m_intCurrentY);//异常结果特殊字体
                   }
                   else
                   {

                       if (j == 0)
                       {
                           // The running item number is left-padded to two characters and put
                           // before the first column's value, so 7 prints as " 7 " followed by the
                           // name. The counter is not reset in this method, so numbering continues
                           // across pages.
                           strResultTmp = m_intItemPrintNO.ToString();
                           if (strResultTmp.Length < 2)
                           {
                               strResultTmp = strResultTmp.PadLeft(2, ' ');
                           }
                           strResultTmp = strResultTmp + " " + m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                           m_intItemPrintNO++;
                       }
                       else
                       {
                           strResultTmp = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                       }
                       m_printMethodTool.m_mthDrawString(strResultTmp, m_fntItem, m_fltColumnArr[j], m_intCurrentY);
                   }
               }
               // The row advance uses the height chosen for this row, which is never less than the
               // baseline height.
               m_intCurrentY += intReferenceHeight1;
               m_intCurrentItemIdx++;
           }
           // Only when every row fit does printing move to phase 2. The index is reset to 0 so a
           // later pass starts from the first item.
           if (!m_printPageEventArgs.HasMorePages)
           {
               m_intCurrentPrintType = 2;
               m_intCurrentItemIdx = 0;
           }
       }
    }
}
