/*
 * Lays out and draws a laboratory report page in two parts: a title with a block of patient and
 * sample fields, then a result table that can run over several pages. m_mthSetPrintColumnInfo sets
 * the x positions, header texts and source column names as same-length arrays, and the table
 * drawing depends on them being in place. Each drawing step moves the shared vertical cursor
 * m_intCurrentY down the page. Between pages, m_intCurrentItemIdx keeps the next row to print,
 * m_intItemPrintNO keeps the serial number and m_intCurrentPrintType records whether rows remain.
 * HasMorePages is set on the page event arguments when the table is cut off.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Print.Tool.Gui;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 统一样式打印类
    /// </summary>
    public class clsUnifyReportPrint_YXMY : clsPrintLisReportBase
    {
        /// <summary>
        /// Prints the report title and a three-row header block of four fields each, and ends with
        /// m_intCurrentY just below that block.
        /// </summary>
        public override void m_mthPrintBseInfo()
        {
            // If the header data or the report style is missing, the method returns before drawing
            // or moving the cursor.
            if (m_dtbBaseInfo == null || m_objReportStyle == null)
            {
                return;
            }
            float intLeft = this.m_intStartX;
            // These x positions do not add m_intStartX; only intLeft does. For a print width of
            // 1000 they fall at 280, 480 and 700.
            float intMiddle = m_intPrintWidth * 0.28f;
            float intMiddle2 = m_intPrintWidth * 0.48f;
            float intMiddle3 = m_intPrintWidth * 0.70f;

            //打印标题
            m_printMethodTool.m_mthPrintTitle(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            // After the title, the cursor moves by the title's truncated height plus
            // m_intTitleSpace.
            m_intCurrentY = m_intCurrentY + System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR , m_fntReportTitle)) + this.m_intTitleSpace;

            // All header values are read from row 0 of m_dtbBaseInfo and trimmed, so an empty
            // table cannot be printed. Null cells print as empty strings.
            string strValue = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            Font fntValue = m_fntGetSpecialPrintFont("patient_name_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strPatientName, strValue, intLeft, m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strSampleType, strValue, intMiddle, m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("form_no_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strCheckNo, strValue, intMiddle2, m_intCurrentY);

            string strPatientType = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string strPatientNo = null;
            // Type "2" and type "3" each select their own number column and label. Everything
            // else, including blank, uses the inpatient number column. The chosen label is stored
            // in m_strInPatientNo and later sets this row's height.
            switch (strPatientType)
            {
                case "2":
                    m_strInPatientNo = "门诊号:";
                    strPatientNo = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    fntValue = m_fntGetSpecialPrintFont("patientcardid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                case "3":
                    m_strInPatientNo = "体检号:";
                    strPatientNo = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    fntValue = m_fntGetSpecialPrintFont("pepatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";
                    strPatientNo = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    fntValue = m_fntGetSpecialPrintFont("inpatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
            }
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strInPatientNo, strPatientNo, intMiddle3, m_intCurrentY);

            // The first row's height is the measured height of the label chosen above, in the
            // element title font.
            m_intCurrentY = m_intCurrentY + System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strInPatientNo, m_fntElmentTitle));

            strValue = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("sex_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strSex, strValue, intLeft, m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("app_dept_name", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strDepartment, strValue, intMiddle, m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("applyer", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strApplyDoc, strValue, intMiddle2, m_intCurrentY);

            // The receive time is preset to empty, so a value that Convert.ToDateTime rejects
            // leaves the date cell blank and printing carries on.
            strValue = "";
            try
            {
                // A parsed value is shown down to the minute as year-month-day hour:minute.
                strValue = System.Convert.ToDateTime(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
            }
            catch
            {
            }
            fntValue = m_fntGetSpecialPrintFont("accept_dat", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strCheckDate, strValue, intMiddle3, m_intCurrentY);

            // The later rows step by the height of m_strSampleID in the title font, not by the
            // height of the values they hold.
            m_intCurrentY = m_intCurrentY + System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

            //第三行：年龄、床号、标本状态、诊断
            strValue = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("age_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strAge, strValue, intLeft, m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("bedno_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strBedNo, strValue, intMiddle, m_intCurrentY);

            //标本状态
            strValue = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("app_samplestatus", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strSampleStatus, strValue, intMiddle2, m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["diagnose_vchr"].ToString().Trim();
            fntValue = m_fntGetSpecialPrintFont("diagnose_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntValue, m_strDiagnose, strValue, intMiddle3, m_intCurrentY);
            m_intCurrentY = m_intCurrentY + System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            // One extra unit of space so that the table's first rule, drawn 3 units above the
            // cursor, stays below the header text.
            m_intCurrentY = m_intCurrentY + 1;
        }

        /// <summary>
        /// Draws the table header framed by two rules, then as many result rows as fit above
        /// m_intEndY, starting at the saved index. The header repeats on each page.
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            if (m_dtItemResult == null)
            {
                return;
            }

            // Without a column layout from m_mthSetPrintColumnInfo the method draws nothing.
            if (m_fltColumnArr == null || m_fltColumnArr.Length == 0)
            {
                //报告样式出错，重新返回
                return;
            }

            int intColCount = m_fltColumnArr.Length;

            //横线将标题与项目结果分开
            m_printMethodTool.m_mthDrawLine(this.m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
            // Headers go at the x positions in m_fltColumnArr, one text per column, so the title
            // array must match the layout length.
            for (int i = 0; i < intColCount; i++)
            {
                if (i == 1)
                {
                    //结果标题特殊处理
                    float fltResultTitleWidth = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
                    float fltStartX = m_fltColumnArr[1];
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle, fltStartX, m_intCurrentY);
                }
                else
                {
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[i], m_fntItemTitle, m_fltColumnArr[i], m_intCurrentY);
                }
            }
            // The first header's height sets the header row. Rules 3 units above the old and new
            // cursor enclose that row.
            float fltHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);
            m_intCurrentY = m_intCurrentY + System.Convert.ToInt32(fltHeight);
            m_printMethodTool.m_mthDrawLine(this.m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            // Rows are printed only while the print type is 1. After the data is finished, later
            // calls draw headers alone.
            if (m_intCurrentPrintType != 1)
            {
                return;
            }

            string strValue = "";
            string strAbnormalFlag = "";

            //打印参考值的默认高度，从当前被打印的值开始找
            int intDefaultHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
            int intResultHeight = 0;
            // The index is not reset here, so a continued page picks up where the last page
            // stopped.
            for (; this.m_intCurrentItemIdx < m_dtvItemResult.Count; m_intCurrentItemIdx++)
            {
                //根据项目参考值计算这一行打印的高度
                intResultHeight = 0;
                strValue = m_dtvItemResult[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(strValue))
                {
                    intResultHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strValue, m_fntItem));
                }
                if (intResultHeight < intDefaultHeight)
                {
                    //如果打印参考值为空则按默认高度打印
                    intResultHeight = intDefaultHeight;
                }
                // Example: cursor 1000, gap 6, row 20 and end 1020 give 1026 > 1020, so
                // HasMorePages is set and the loop breaks. The break skips the increment, so the
                // row that did not fit is not lost.
                if (m_intCurrentY + this.m_intItemSpace + intResultHeight > this.m_intEndY)
                {
                    m_intCurrentPrintType = 1;
                    m_printPageEventArgs.HasMorePages = true;
                    break;//跳出for循环进行新一页的打印
                }
                m_intCurrentY = m_intCurrentY + this.m_intItemSpace;
                for (int j = 0; j < intColCount; j++)
                {
                    if (j == 1)
                    {
                        //结果特殊处理
                        strValue = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();

                        // The abnormal flag is read only to mark the result; it has no column of
                        // its own.
                        strAbnormalFlag = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();

                        float fltWidth1 = m_printMethodTool.m_fltGetStringWidth(strValue + " ↑", m_fntItem);
                        float fltstartX = m_fltColumnArr[1];
                        if (string.IsNullOrEmpty(strAbnormalFlag))
                        {
                            m_printMethodTool.m_mthDrawString(strValue, m_fntItem, m_fltColumnArr[1], m_intCurrentY);
                        }
                        else
                        {
                            // H or L appends one arrow and DH or DL appends two. An unknown
                            // non-empty flag appends two spaces. An empty flag takes the plain
                            // branch above.
                            switch (strAbnormalFlag)
                            {
                                case "H":
                                    strValue = strValue + " ↑";
                                    break;
                                case "L":
                                    strValue = strValue + " ↓";
                                    break;
                                case "DH":
                                    strValue = strValue + " ↑↑";
                                    break;
                                case "DL":
                                    strValue = strValue + " ↓↓";
                                    break;
                                default:
                                    strValue += "  ";
                                    break;
                            }
                            m_printMethodTool.m_mthDrawString(strValue, m_fntItem, m_fltColumnArr[1], m_intCurrentY);
                        }
                        // The result column is fully handled here, so the shared draw call at the
                        // end of the loop is skipped.
                        continue;
                    }
                    if (j == 0)
                    {
                        //加入打印序号
                        strValue = this.m_intItemPrintNO.ToString();
                        // Serial numbers 1 to 9 get a leading space to line up with two-digit
                        // ones. For example, 3 becomes " 3" plus a space and the item name.
                        if (strValue.Length < 2)
                        {
                            strValue = strValue.PadLeft(2, ' ');
                        }
                        strValue = strValue + " " + m_dtvItemResult[m_intCurrentItemIdx][this.m_strColNameArr[j]].ToString().Trim();
                        // The serial number is never reset in this method, so the count runs on
                        // over page breaks.
                        this.m_intItemPrintNO++;
                    }
                    else
                    {
                        strValue = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                    }
                    m_printMethodTool.m_mthDrawString(strValue, m_fntItem, m_fltColumnArr[j], m_intCurrentY);
                }
                // Each row advances by its own height, at least the sample-string height, after
                // its gap.
                m_intCurrentY += intResultHeight;
            }
            // No page break means the data is exhausted. The type is set to 2 and the row index is
            // reset to 0 for later use.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 2;
                m_intCurrentItemIdx = 0;
            }
        }

        /// <summary>
        /// Returns the total height the view's rows would take. Each row counts its reference-range
        /// height, or the sample-string height when the range is empty, and item gaps are added
        /// between rows. Example: two rows of 20 with a gap of 6 give 46. Zero rows give minus one
        /// gap.
        /// </summary>
        public int m_IntCalcAppUnitHeight(System.Data.DataView p_dvTemp)
        {
            int intRowCount = p_dvTemp.Count;
            int intAppUnitPrintHeight = 0;
            int intHeight = 0;
            System.Data.DataRowView drvTempItemResult = null;
            string strValue = null;
            for (int i = 0; i < p_dvTemp.Count; i++)
            {
                drvTempItemResult = p_dvTemp[i];
                strValue = drvTempItemResult["refrange_vchr"].ToString().Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    intHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
                }
                else
                {
                    intHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strValue, m_fntItem));
                }
                intAppUnitPrintHeight = intAppUnitPrintHeight + intHeight;
            }
            intAppUnitPrintHeight = intAppUnitPrintHeight + this.m_intItemSpace * (intRowCount - 1);
            return intAppUnitPrintHeight;
        }

        /// <summary>
        /// Chooses a 4-, 5- or 6-column layout from the style flags and fills the x, title and
        /// source-column arrays in step. The result stays at index 1. A null style returns without
        /// changing the current layout.
        /// </summary>
        public override void m_mthSetPrintColumnInfo(clsLisReportGroupInfo_VO p_objReportStyle)
        {
            if (p_objReportStyle == null)
            {
                return;
            }
            bool blnHasTwoResult = false;
            int intPrintColCount = 4;//默认打印四列数据
            // A flag counts as set only when it equals "1". Each set flag adds a column to the
            // base of four.
            if (p_objReportStyle.m_strHasTwoResult == "1")
            {
                blnHasTwoResult = true;
                intPrintColCount = intPrintColCount + 1;
            }
            if (p_objReportStyle .m_strIsPrintCheckMethod == "1")
            {
                intPrintColCount = intPrintColCount + 1;
            }
            // Five columns covers either extra. The shared positions sit at 50%, 60%, 73% and 83%
            // of the width past m_intStartX.
            if (intPrintColCount == 5)
            {
                m_fltColumnArr = new float[] { 
                                                this.m_intStartX, 
                                                this.m_intStartX + m_intPrintWidth * 0.50f, 
                                                this.m_intStartX + m_intPrintWidth * 0.60f, 
                                                this.m_intStartX + m_intPrintWidth * 0.73f,
                                                this.m_intStartX + m_intPrintWidth * 0.83f 
                                               };
                // With a second result, its style-supplied header and its result2_vchr data take
                // index 2, ahead of the unit.
                if (blnHasTwoResult)
                {
                    //还存在第二结果
                    m_strColTitleNameArr = new string[] { this.m_strCheckItem, this.m_strResult,p_objReportStyle.m_strTwoResultTitleName,this.m_strUnit, this.m_strReference };
                    m_strColNameArr = new string[] { "check_item_name_vchr", "result_vchr", "result2_vchr", "unit_vchr", "refrange_vchr" };
                }
                else
                {
                    m_strColTitleNameArr = new string[] { this.m_strCheckItem, this.m_strResult, this.m_strUnit, this.m_strReference, this.m_strCheckMethod };
                    m_strColNameArr = new string[] { "check_item_name_vchr", "result_vchr", "unit_vchr", "refrange_vchr", "checkmethod_name_vchr" };
                }
            }
            else if (intPrintColCount == 6)
            {
                //如果六列，则一定有第二结果和方法学
                m_fltColumnArr = new float[] { 
                                                this.m_intStartX, 
                                                this.m_intStartX + m_intPrintWidth * 0.40f, 
                                                this.m_intStartX + m_intPrintWidth * 0.50f, 
                                                this.m_intStartX + m_intPrintWidth * 0.58f,
                                                this.m_intStartX + m_intPrintWidth * 0.67f ,
                                                this.m_intStartX + m_intPrintWidth * 0.80f
                                               };
                // Six columns always holds both extras. The item column narrows to 40% so the
                // others fit.
                m_strColTitleNameArr = new string[] { this.m_strCheckItem, this.m_strResult, p_objReportStyle.m_strTwoResultTitleName, this.m_strUnit, this.m_strReference, this.m_strCheckMethod };
                m_strColNameArr = new string[] { "check_item_name_vchr", "result_vchr", "result2_vchr", "unit_vchr", "refrange_vchr", "checkmethod_name_vchr" };
            }
            else
            {
                //默认是4列
                m_fltColumnArr = new float[] { 
                                                this.m_intStartX, 
                                                this.m_intStartX + m_intPrintWidth * 0.50f,
                                                this.m_intStartX + m_intPrintWidth * 0.60f,
                                                this.m_intStartX + m_intPrintWidth * 0.70f
                                               };
                // The four-column default has item, result, unit and reference range.
                m_strColTitleNameArr = new string[] { this.m_strCheckItem, this.m_strResult, this.m_strUnit, this.m_strReference };
                m_strColNameArr = new string[] { "check_item_name_vchr", "result_vchr", "unit_vchr", "refrange_vchr" };
            }
            // The result text width is 90% of the space from column 1 to column 2. Example: width
            // 800 in the six-column layout gives (0.50 - 0.40) * 800 * 0.9 = 72.
            m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.9f;
        }
    }
}
