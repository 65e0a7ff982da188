/*
 * Draws one lab report page in two parts: a patient header of four columns, and a result table in
 * two sections, each with its own heading row and ruled lines. The result method keeps its place
 * across pages through inherited state. m_intCurrentY is the vertical cursor that every draw step
 * advances. m_intCurrentItemIdx is the next view row to print, and m_intItemPrintNO is the running
 * sequence number. m_intCurrentPrintType gates row printing, and HasMorePages on the page event
 * args asks for another page. The header method reads only the first row of m_dtbBaseInfo and
 * places every field with the shared drawing tool.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    class clsUnifyReportPrint_PELVIRO : clsPrintLisReportBase
    {
        /// <summary>
        /// 打印检验结果
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            // Nothing can be printed without result rows, so the method returns before drawing
            // even the header lines.
            if (m_dtItemResult == null)
                return;

            if (m_fltColumnArr == null || m_fltColumnArr.Length == 0)
                return;

            DataTable dtbApplyUnit = null;
            DataTable[] dtbApplyUnitTmpArr = null;
            DataView dtvAppUnit = null;

            int intColumnCount = 0;
            float fltUnitX = 0;

            float fltResultStringWidth = 0, fltResultStringHeight = 0;
            float fltItemTitleHeight = 0;
            int intWbcTitlePosition = 0;


            string strAbnormalFlag = "";
            string strItemValue = "";
            string strRefValue = "";
            int intRefRowHeight = 0;
            int intDefaultRefRowHeight = 0;
            // The row filter below refers to "itemprint". Adding the column with default 0 lets
            // the filter be evaluated and matches every existing row until a row is marked
            // otherwise.
            if (!m_dtItemResult.Columns.Contains("itemprint"))
            {
                DataColumn dcol = new DataColumn("itemprint", typeof(int));
                dcol.DefaultValue = 0;
                m_dtItemResult.Columns.Add(dcol);
            }


            //申请项目的条码号分组
            m_dtvItemResult.RowFilter = "itemprint = 0 and resulttype_chr <> 3";
            // The filter set just above stays on m_dtvItemResult, so the printing loop below walks
            // only rows with itemprint 0 and resulttype_chr other than 3. ToTable(true, ...)
            // returns the distinct apply_unit_id_chr values of those filtered rows.
            dtbApplyUnit = m_dtvItemResult.ToTable(true, new string[] { "apply_unit_id_chr" });
            dtbApplyUnitTmpArr = new DataTable[dtbApplyUnit.Rows.Count];
            dtvAppUnit = null;
            dtvAppUnit = m_dtvItemResult.ToTable().DefaultView;

            // The column loop uses the same index j for m_strColNameArr, so that array needs at
            // least this many entries.
            intColumnCount = m_fltColumnArr.Length;

            

            // Rules are drawn 3 units above the cursor so they sit just over the text that
            // follows.
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            #region 1
            //打印表头


            fltResultStringWidth = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
            // The height of the result title plus an arrow is the header row height. It is reused
            // later for the second section's heading row.
            fltResultStringHeight = m_printMethodTool.m_fltGetStringHeight(m_strResult + "↑", m_fntItemTitle);

            fltUnitX = m_fltColumnArr[1];
            // The first column shows a fixed section heading (urine dry-chemistry analysis)
            // instead of m_strColTitleNameArr[0]. Columns 1 to 3 take their titles from the array.
            m_printMethodTool.m_mthDrawString("尿干化学分析" , m_fntItemTitle, m_fltColumnArr[0], m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle,
                   m_fltColumnArr[1], m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[2], m_fntItemTitle,
                    m_fltColumnArr[2], m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[3], m_fntItemTitle,
                    m_fltColumnArr[3], m_intCurrentY);
            // The cursor moves below the heading, and the rule under it is drawn 3 units above the
            // new position.
            m_intCurrentY += Convert.ToInt32(fltResultStringHeight);
            intWbcTitlePosition = m_intCurrentY;
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
            fltItemTitleHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);

            #endregion

            // The header is drawn whatever the print type, but result rows are printed only while
            // the type is 1. The type is set back to 1 when a page break is needed.
            if (m_intCurrentPrintType != 1)
                return;

            //检验结果
            strItemValue = "";
            strRefValue = "";
            // The height of a short sample text in the item font is the minimum row height. A row
            // with an empty or single-line reference range still takes one text line.
            intDefaultRefRowHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
            intRefRowHeight = 0;
            dtvAppUnit = null;
            // Printing resumes at m_intCurrentItemIdx, which survives between pages, so a
            // continued page starts at the row that did not fit.
            while (m_intCurrentItemIdx < m_dtvItemResult.Count)
            {
                intRefRowHeight = 0;
                // A multi-line reference range is taller than one text line, so the whole row is
                // given the measured height of the range text.
                strRefValue = m_dtvItemResult[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(strRefValue))
                {
                    intRefRowHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strRefValue, m_fntItem));
                }
                if (intRefRowHeight < intDefaultRefRowHeight)
                {
                    intRefRowHeight = intDefaultRefRowHeight;
                }

                // The space is checked before any cell is drawn, so a row is never split across
                // pages. For example, with the cursor at 1000, item space 5, row height 18 and end
                // 1020, 1023 is past the end. The loop stops without advancing the index, and the
                // row prints first on the next page.
                if (m_intCurrentY + m_intItemSpace + intRefRowHeight > m_intEndY)
                {
                    //该项放在下一页
                    m_intCurrentPrintType = 1;
                    m_printPageEventArgs.HasMorePages = true;
                    break;
                }

                // The item spacing is added above the row, and the row height is added below it
                // after drawing.
                m_intCurrentY += m_intItemSpace;

                for (int j = 0; j < intColumnCount; j++)
                {
                    // Column 1 holds the result value, which can carry an abnormal marker and a
                    // different font.
                    if (j == 1)
                    {

                        strItemValue = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                        strAbnormalFlag = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();
                        float valueWidth = m_printMethodTool.m_fltGetStringWidth(strItemValue + " ↑", m_fntItem);
                        float fltColumnX = m_fltColumnArr[1];
                        // Without a flag the value is drawn in the normal item font.
                        if (string.IsNullOrEmpty(strAbnormalFlag))
                        {
                            m_printMethodTool.m_mthDrawString(strItemValue, m_fntItem, fltColumnX, m_intCurrentY );
                        }
                        else
                        {
                              // H and L add one up or down arrow, and DH and DL add two. Any other
                              // non-empty flag adds a space. In every flagged case the value is
                              // drawn in the abnormal result font.
                              switch (strAbnormalFlag)
                            {
                                case "H":
                                    strItemValue += "↑";
                                    break;
                                case "L":
                                    strItemValue += "↓";
                                    break;
                                case "DH":
                                    strItemValue += "↑↑";
                                    break;
                                case "DL":
                                    strItemValue += "↓↓";
                                    break;
                                default:
                                    strItemValue += " ";
                                    break;
                            }

                            m_printMethodTool.m_mthDrawString(strItemValue, m_fntAbnormalItemResult, fltColumnX, m_intCurrentY );
                        }
                    }
                    else
                    {
                        if (j == 0)
                        {
                            // The sequence number is padded to two characters so single digits
                            // line up: 7 becomes " 7", while 12 is unchanged. The counter
                            // increases once per printed row and is not reset in this method.
                            strItemValue = m_intItemPrintNO.ToString();
                            if (strItemValue.Length < 2)
                            {
                                strItemValue = strItemValue.PadLeft(2, ' ');
                            }
                            strItemValue = strItemValue + " " + m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                            m_intItemPrintNO += 1;
                        }
                        else
                        {
                            strItemValue = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                        }

                        m_printMethodTool.m_mthDrawString(strItemValue, m_fntItem,
                        m_fltColumnArr[j], m_intCurrentY  );
                    }
                }
                // After the view row at index 14, which is the 15th filtered row, a rule and the
                // second section heading (urine formed-element analysis) are drawn with the column
                // 1 to 3 titles. The cursor then moves down by the row height plus the heading
                // height. The test uses the absolute view index, so the heading appears wherever
                // that row lands, including on a continued page.
                if (14 == m_intCurrentItemIdx)
                {
                    m_intCurrentY += intRefRowHeight;
                    m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
                    m_printMethodTool.m_mthDrawString("尿有形成分分析", m_fntItemTitle, m_fltColumnArr[0], m_intCurrentY);

                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle,
                           m_fltColumnArr[1], m_intCurrentY);
                   
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[2], m_fntItemTitle,
                            m_fltColumnArr[2], m_intCurrentY);

                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[3], m_fntItemTitle,
                            m_fltColumnArr[3], m_intCurrentY);
                    m_intCurrentY += Convert.ToInt32(fltResultStringHeight);
                    m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
                 
                }
                else
                    m_intCurrentY = m_intCurrentY + intRefRowHeight;
                
                // The index is advanced only after the row is fully drawn, so the break above
                // always resumes on an unprinted row.
                m_intCurrentItemIdx += 1;
               
            }
            // When the loop ended without requesting another page, the state is reset. The print
            // type becomes 2, the index returns to 0, and every row's itemprint flag is cleared,
            // so a later print starts from the first row.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 2;
                m_intCurrentItemIdx = 0;
            
                for (int i = 0; i < m_dtItemResult.Rows.Count; i++)
                {
                    m_dtItemResult.Rows[i]["itemprint"] = 0;
                }
            }
        }

        /// <summary>
        /// 打印基本信息
        /// </summary>
        public override void m_mthPrintBseInfo()
        {
            // Both the base information table and the report style are needed. The title comes
            // from the style, and every field is read from the first row of the table.
            if (m_dtbBaseInfo == null ||
                m_objReportStyle == null)
                return;

            //第一列X
            float fltXPosition = m_intStartX;
            //第二列X
            float fltXPosition2 = m_intPrintWidth * 0.28f;
            //第三列X
            float fltXPosition3 = m_intPrintWidth * 0.5f;
            //第四列X
            float fltXPosition4 = m_intPrintWidth * 0.7f;


            //配置基本信息
            string strItemValue = "";
            // The font is chosen per field name through m_fntGetSpecialPrintFont and reassigned
            // before each field is drawn.
            Font fntItemFontTmp;

            //标题
            m_printMethodTool.m_mthPrintTitle(m_objReportStyle.m_strPRINT_TITLE_VCHR,
                    m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            // The cursor moves below the title by its measured height plus m_intTitleSpace before
            // the first information row.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                    m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle)) + m_intTitleSpace;

            //第一行 姓名 病人号 标本类型 科室
            strItemValue =
                    m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("patient_name_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strPatientName, strItemValue,
                    fltXPosition, m_intCurrentY);

            // The patient type chooses both the label and the ID column. "2" uses
            // patientcardid_chr with the outpatient-number label, and "3" uses pepatientid_chr
            // with the physical-exam-number label. Any other value, including empty, uses
            // inpatientid_chr with the inpatient-number label.
            string pattype = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string id = null;
            switch (pattype)
            {
                case ("2"):
                    // This assigns the inherited m_strInPatientNo field, so the chosen label stays
                    // set after this method returns.
                    m_strInPatientNo = "门诊号:";
                    id =  m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    fntItemFontTmp =
                    m_fntGetSpecialPrintFont("patientcardid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                case ("3"):
                    m_strInPatientNo = "体检号:";
                    id = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    fntItemFontTmp =
                    m_fntGetSpecialPrintFont("pepatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";
                    id = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    fntItemFontTmp =
                    m_fntGetSpecialPrintFont("inpatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
            }
           
            // Columns 2 to 4 sit at 28%, 50% and 70% of the print width, measured without adding
            // m_intStartX. With a width of 800 they fall at 224, 400 and 560.
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strInPatientNo, id,
                    fltXPosition2, m_intCurrentY);
            
            strItemValue =
                   m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strSampleType, strItemValue,
                    fltXPosition3, m_intCurrentY);

            strItemValue =
                 m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("app_dept_name", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strDepartment, strItemValue,
                    fltXPosition4, m_intCurrentY);

            // Each information row advances by the height of the m_strSampleID label in the title
            // font, not by the height of the values drawn on that row.
            m_intCurrentY =
                m_intCurrentY + Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

            //第二行 性别 申请单号 申请医生 检验日期
            strItemValue =
                   m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("sex_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strSex, strItemValue,
                    fltXPosition, m_intCurrentY);
            strItemValue =
                   m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("form_no_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strCheckNo, strItemValue,
                    fltXPosition2, m_intCurrentY);
            strItemValue =
                   m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("applyer", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strApplyDoc, strItemValue,
                    fltXPosition3, m_intCurrentY);

            strItemValue = "";
            // A missing or unparsable accept_dat leaves the field blank instead of stopping the
            // header. A parsed value is shown as year-month-day hour:minute.
            try
            {
                strItemValue
                    = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
            }
            catch { }
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("accept_dat", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                   fntItemFontTmp, m_strCheckDate, strItemValue,
                   fltXPosition4, m_intCurrentY);
            m_intCurrentY =
                m_intCurrentY + Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

            //第三行 年龄 床号 标本状态
            strItemValue =
                   m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("age_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strAge, strItemValue,
                    fltXPosition, m_intCurrentY);

            strItemValue =
                   m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("bedno_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strBedNo, strItemValue,
                    fltXPosition2, m_intCurrentY);

            strItemValue =
                m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            fntItemFontTmp =
                    m_fntGetSpecialPrintFont("app_samplestatus", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle,
                    fntItemFontTmp, m_strSampleStatus, strItemValue,
                    fltXPosition3, m_intCurrentY);

            m_intCurrentY =
             m_intCurrentY + Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            // One extra unit separates the third information row from what is printed next.
            m_intCurrentY = m_intCurrentY + 1;
        }
    }
}
