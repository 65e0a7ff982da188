/*
 * Lays out one style of laboratory report page: a header block of patient details, the result
 * items in two side-by-side halves of the page, and a summary in the right half. Each method draws
 * from m_intCurrentY and advances it, so a later section starts below an earlier one. Progress is
 * kept in fields across repeated calls for successive pages: m_intCurrentPrintType holds the
 * stage, m_intCurrentItemIdx the next result row, and m_intItemPrintNO the running item number.
 * When content does not fit, a method sets HasMorePages on m_printPageEventArgs, and the next call
 * resumes from those fields.
 */
using jalmeDor.Base.Control;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 打印标准报表类
    /// </summary>
    public class clsUnifyReportPrint_OBDATIX : clsPrintLisReportBase
    {
        /// <summary>
        /// Set when an item row no longer fits in the left half of the page; it is used in the same
        /// iteration to move drawing to the right half, then cleared.
        /// </summary>
        private bool blnHasTwoPart = false;
        /// <summary>
        /// True once the right half is in use on the current page; another overflow while it is set
        /// ends the page instead of switching halves.
        /// </summary>
        public bool blnNextPage = false;
        /// <summary>
        /// 打印检验结果
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            if (m_dtItemResult == null) return;
            if (m_fltColumnArr == null || m_fltColumnArr.Length == 0) return;
            // The row filter below refers to itemprint, so the column is added with default 0 when
            // it is absent, and existing rows read 0.
            if (!m_dtItemResult.Columns.Contains("itemprint"))
            {
                DataColumn ItemPrint = new DataColumn("itemprint", typeof(int));
                ItemPrint.DefaultValue = 0;
                m_dtItemResult.Columns.Add(ItemPrint);
            }
            // Hides rows with resulttype_chr 3 and any row marked as printed; the item loop
            // indexes this filtered view, so m_intCurrentItemIdx counts filtered rows.
            m_dtvItemResult.RowFilter = "itemprint = 0 and resulttype_chr <> 3";
            //将代表已经打印的项目删除
            DataTable dtItem = m_dtvItemResult.ToTable(true, new string[] { "apply_unit_id_chr" });
            DataTable[] dtItemArr = new DataTable[dtItem.Rows.Count];
            //将没有打印的项目归类
            DataView dvItemForType = null;
            dvItemForType = m_dtvItemResult.ToTable().DefaultView;

            // Taken from the incoming column array before that array is replaced by four fixed
            // positions; the loops index four-slot arrays with j, so this count is expected to be
            // at most four.
            int intColumnCount = m_fltColumnArr.Length;
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
            // Only the height is used later, as the step below the title row.
            float fltResultWidth = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
            float fltResultHeight = m_printMethodTool.m_fltGetStringHeight(m_strResult + "↑", m_fntItemTitle);

            float referValueX = m_fltColumnArr[1];
            //打印检验项目结果标题和参考值
            m_fltColumnArr = new float[]
            {
                m_intStartX,
                m_intStartX+m_intPrintWidth*0.2f,
                m_intStartX+m_intPrintWidth*0.3f+5f,
                m_intStartX+m_intPrintWidth*0.38f+5f
            };
            // Width of a two-digit number plus a space; column titles and wrapped name lines are
            // indented by it so they clear the item number.
            float fltWidth = m_printMethodTool.m_graphicsArg.MeasureString("10 ", m_fntItem).Width;
            m_printMethodTool.m_mthDrawString("No.", m_fntItem, m_fltColumnArr[0], m_intCurrentY);
            m_printMethodTool.m_mthDrawString("No.", m_fntItem, m_intStartX + m_intPrintWidth * 0.5f - 5f, m_intCurrentY);
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[0], m_fntItemTitle, m_fltColumnArr[0] + fltWidth, m_intCurrentY);
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle, m_fltColumnArr[1], m_intCurrentY);
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[2], m_fntItemTitle, m_fltColumnArr[2], m_intCurrentY);
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[3], m_fntItemTitle, m_fltColumnArr[3], m_intCurrentY);

            // Right-half titles sit at fixed fractions that roughly match the column positions
            // used once rows spill into the right half.
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[0], m_fntItemTitle, m_intStartX + m_intPrintWidth * 0.5f + fltWidth, m_intCurrentY);
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle, m_intStartX + m_intPrintWidth * 0.73f - 5f, m_intCurrentY);
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[2], m_fntItemTitle, m_intStartX + m_intPrintWidth * 0.82f, m_intCurrentY);
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[3], m_fntItemTitle, m_intStartX + m_intPrintWidth * 0.9f, m_intCurrentY);
            // Divider between the halves, drawn down to m_intEndY on every page whether or not the
            // right half receives rows.
            m_printMethodTool.m_mthDrawLine(m_intStartX + m_intPrintWidth * 0.5f - 8f, m_intCurrentY - 3, m_intStartX + m_intPrintWidth * 0.5f - 8f, m_intEndY);

            m_intCurrentY += Convert.ToInt32(fltResultHeight);

            // Y of the first item row, so the right half can start level with the left half.
            int intSecondStart = m_intCurrentY;//记录第二部分打印开始

            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
            float fltTitleHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);

            // The headers above are drawn in every stage; only stage 1 draws item rows.
            if (this.m_intCurrentPrintType == 1)
            {
                string strResult = "";
                string strAbnormalFlag = "";

                // Minimum row height, applied after the wrapped height is computed.
                int intItemHeightStandard = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
                int intItemHeight = 0;
                dvItemForType = null;
                DataView sortItem = null;

                // Right edge for the last column's text; it starts at the divider and moves to the
                // full print width once the right half is used.
                float ItemListWidth = m_intStartX + m_intPrintWidth * 0.5f - 8f;
                // Resumes at m_intCurrentItemIdx, which persists between pages; a break leaves it
                // on the row that did not fit, so that row opens the next page.
                for (; m_intCurrentItemIdx < m_dtvItemResult.Count; m_intCurrentItemIdx++)
                {
                    intItemHeight = 0;
                    int Linecount = 1;
                    List<string>[] StringList = new List<string>[4];
                    strResult = m_dtvItemResult[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
                    //计算最大打印长度项,计算每项打印高度
                    intItemHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("参考值", m_fntItem));
                    for (int j = 0; j < intColumnCount; j++)
                    {
                        strResult = "";
                        if (j == 0)
                        {
                            // Number prefix is padded to two characters plus a space, e.g. 7 gives
                            // " 7 " and 12 gives "12 ". The counter is advanced while drawing, not
                            // here.
                            strResult = m_intItemPrintNO.ToString();
                            if (strResult.Length < 2)
                            {
                                strResult = strResult.PadLeft(2, ' ');
                            }
                            strResult += " ";
                        }

                        strResult += m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                        // The last column may run to ItemListWidth plus 5, the result column stops
                        // 5 short of the next column, and the others use the full gap. Example
                        // with the positions above: the result column gets 235 - 5 - 160 = 70.
                        if (j == 3)//3
                        {
                            List<string> strResultList;
                            // getLineString splits the text into lines fitting the width;
                            // Linecount keeps the largest count so every cell of the row shares
                            // one height.
                            m_printMethodTool.getLineString((int)(ItemListWidth - m_fltColumnArr[j] + 5f), strResult, this.m_fntItem, out strResultList);
                            if (strResultList.Count > Linecount)
                                Linecount = strResultList.Count;
                            StringList[j] = strResultList;
                        }
                        else if (j == 1)//1
                        {
                            List<string> strResultList;
                            m_printMethodTool.getLineString((int)(m_fltColumnArr[j + 1] - 5f - m_fltColumnArr[j]), strResult, this.m_fntItem, out strResultList);
                            if (strResultList.Count > Linecount)
                                Linecount = strResultList.Count;
                            StringList[j] = strResultList;
                        }
                        else
                        {
                            List<string> strResultList;
                            m_printMethodTool.getLineString((int)(m_fltColumnArr[j + 1] - m_fltColumnArr[j]), strResult, this.m_fntItem, out strResultList);
                            if (strResultList.Count > Linecount)
                                Linecount = strResultList.Count;
                            StringList[j] = strResultList;
                        }
                    }

                    // Example: 3 lines of 14 give 42; a single short line is raised to the
                    // standard height.
                    intItemHeight = Linecount * intItemHeight;
                    if (intItemHeight < intItemHeightStandard)
                    {
                        intItemHeight = intItemHeightStandard;
                    }

                    //判断是否跳页
                    if (m_intCurrentY + m_intItemSpace + intItemHeight > m_intEndY)
                    {
                        this.blnHasTwoPart = true;
                    }
                    // Overflow while the right half is already in use: request another page and
                    // stop. The flags reset so the next page starts in the left half, and the loop
                    // index is not advanced.
                    if (m_intCurrentY + m_intItemSpace + intItemHeight > m_intEndY && this.blnNextPage == true)
                    {
                        ItemListWidth = m_intStartX + m_intPrintWidth * 0.5f - 8f;
                        m_intCurrentPrintType = 1;
                        m_printPageEventArgs.HasMorePages = true;
                        this.blnNextPage = false;
                        this.blnHasTwoPart = false;
                        break;
                    }

                    // Move to the right half: columns shift to 0.5, 0.73, 0.82 and 0.9 of the
                    // width, the last column may reach the full print width, and Y rewinds to the
                    // first row position.
                    if (blnHasTwoPart)
                    {
                        m_fltColumnArr = new float[]
                        {
                        m_intStartX+m_intPrintWidth*0.5f,
                        m_intStartX+m_intPrintWidth*0.73f,
                        m_intStartX+m_intPrintWidth*0.82f+5f,
                        m_intStartX+m_intPrintWidth*0.9f+5f,
                        };
                        ItemListWidth = m_intStartX + m_intPrintWidth * 1.0f;
                        m_intCurrentY = intSecondStart;
                        blnHasTwoPart = false;
                        this.blnNextPage = true;
                    }

                    //打印检验项
                    m_intCurrentY += m_intItemSpace;
                    for (int j = 0; j < intColumnCount; j++)
                    {

                        //如果是是否异常列,特殊字体打印,向上向下箭头
                        if (j == 1)
                        {
                            strResult = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                            strAbnormalFlag = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();
                            float fltColumn1Width1 = m_printMethodTool.m_fltGetStringWidth(strResult + " ↑", this.m_fntItem);
                            float referValueLeft = m_fltColumnArr[j];
                            if (string.IsNullOrEmpty(strAbnormalFlag))
                            {
                                // Line step is intItemHeight / Linecount, so for a row raised to
                                // the standard height the single line gets the whole row height.
                                m_printMethodTool.DrawStrings(StringList[j], this.m_fntItem, referValueLeft, m_intCurrentY, intItemHeight / Linecount);
                            }


                            else
                            {
                                switch (strAbnormalFlag)
                                {
                                    case "H":
                                        StringList[j][StringList[j].Count - 1] += "↑";
                                        break;
                                    case "L":
                                        StringList[j][StringList[j].Count - 1] += "↓";
                                        break;
                                    case "DH":
                                        StringList[j][StringList[j].Count - 1] += "↑↑";
                                        break;
                                    case "DL":
                                        StringList[j][StringList[j].Count - 1] += "↓↓";
                                        break;
                                    default:
                                        StringList[j][StringList[j].Count - 1] += " ";
                                        break;
                                }
                                m_printMethodTool.DrawStrings(StringList[j], m_fntAbnormalItemResult, referValueLeft, m_intCurrentY, intItemHeight / Linecount);
                            }
                        }
                        else
                        {

                            // The item number is advanced here, after this row was measured with
                            // the current value, so the next row gets the next number.
                            if (j == 0)
                            {
                                strResult = m_intItemPrintNO.ToString();
                                if (strResult.Length < 2)
                                {
                                    strResult = strResult.PadLeft(2, ' ');
                                }
                                strResult += " " + m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                                this.m_intItemPrintNO += 1;
                                //绘制NO.
                                m_printMethodTool.m_mthDrawString(StringList[j][0], m_fntItem, m_fltColumnArr[j] - 5f, m_intCurrentY);
                                if (StringList[j].Count > 1)
                                {
                                    StringList[j].RemoveAt(0);
                                    m_printMethodTool.DrawStrings(StringList[j], this.m_fntItem, m_fltColumnArr[j] - 5f + fltWidth, m_intCurrentY + intItemHeight / Linecount, intItemHeight / Linecount);
                                }
                            }
                            else
                            {
                                strResult = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                                m_printMethodTool.DrawStrings(StringList[j], this.m_fntItem, m_fltColumnArr[j] - 5f, m_intCurrentY, intItemHeight / Linecount);
                            }
                        }
                    }
                    // Advances by the full row height so the next row starts below the tallest
                    // cell.
                    m_intCurrentY += intItemHeight;
                }
                //全部打印完毕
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
        }
            


        /// <summary>
        /// 打印意见
        /// </summary>
        public override void m_mthPrintSummary()
        {
            // Nothing is printed without a base row; the stage is then left unchanged.
            if (m_dtbBaseInfo == null || m_dtbBaseInfo.Rows.Count <= 0) return;
            // Stage 3 prints the summary; an empty summary draws nothing but still lets the stages
            // advance.
            if (this.m_intCurrentPrintType == 3)
            {
                string strSummaryValue = m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(strSummaryValue))
                {
                    string strXmlSummaryValue = m_dtbBaseInfo.Rows[0]["xml_summary_vchr"].ToString().Trim();

                    int intWidthOffect = this.m_intStartX + 30;
                    int intHeight = 0;
                    //算出报表意见的高度
                    SizeF size = this.m_rectGetPrintStringRectangle(this.m_fntItemTitle, this.m_fntItem, strSummaryValue, this.m_intPrintWidth / 2 - intWidthOffect, this.m_intItemSpace, this.m_printPageEventArgs.Graphics);
                    intHeight = (int)size.Height;
                    // The summary is pushed to a new page only once; if it still does not fit
                    // after m_blnBlockMoved is set, it is drawn anyway, so the page count cannot
                    // grow without end.
                    if (this.m_intCurrentY + intHeight > this.m_intEndY && !this.m_blnBlockMoved)
                    {
                        this.m_blnBlockMoved = true;
                        this.m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    this.m_blnBlockMoved = false;

                    //打印意见标题
                    m_printMethodTool.m_mthDrawString(this.m_strSummary, this.m_fntItemTitle, this.m_intStartX + this.m_intPrintWidth / 2, this.m_intCurrentY);
                    this.m_intCurrentY += this.m_fntItemTitle.Height;
                    // Box left edge is the start plus 30 plus half the width; its height is the
                    // measured height minus the title height and item spacing.
                    Rectangle rect = new Rectangle(intWidthOffect + this.m_intPrintWidth / 2, this.m_intCurrentY, (int)size.Width, (int)(size.Height - this.m_fntItemTitle.Height - this.m_intItemSpace));
                    clsPrintRichTextContext printRichText = new clsPrintRichTextContext(Color.Black, this.m_fntItem);
                    // The plain summary and its XML form are both handed to the rich-text printer,
                    // which draws within rect.
                    printRichText.m_mthPrintText(strSummaryValue, strXmlSummaryValue, this.m_fntItem, Color.Black, rect, this.m_printPageEventArgs.Graphics);
                    this.m_intCurrentY += rect.Height + this.m_intItemSpace;
                }
                // When no page is pending, stage 3 moves to 4 and the block below moves 4 to 5 in
                // the same call.
                if (!this.m_printPageEventArgs.HasMorePages)
                {
                    this.m_intCurrentPrintType = 4;
                }
            }
            if (this.m_intCurrentPrintType == 4)
            {

                if (!this.m_printPageEventArgs.HasMorePages)
                {
                    this.m_intCurrentPrintType = 5;
                }
            }
        }

        /// <summary>
        /// 打印基本信息
        /// </summary>
        public override void m_mthPrintBseInfo()
        {
            // Rows[0] is read throughout, so the table must hold at least one row.
            if (m_dtbBaseInfo == null || m_objReportStyle == null) return;

            // x1 is an absolute position, while x2 to x4 are fractions of the print width without
            // m_intStartX added.
            float x1 = m_intStartX;
            float x2 = m_intPrintWidth * 0.28f;
            float x3 = m_intPrintWidth * 0.5f;
            float x4 = m_intPrintWidth * 0.7f;

            //打印报告标题
            m_printMethodTool.m_mthPrintTitle(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            // Title height plus m_intTitleSpace separates the title from the first detail row.
            m_intCurrentY += Convert.ToInt32(
                   m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle)) + m_intTitleSpace;

            #region 打印报告基本信息

            //打印姓名
            string na = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            // The base-class helper picks the normal or special font according to the column name.
            Font PrintFont = m_fntGetSpecialPrintFont("patient_name_vchr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, PrintFont, m_strPatientName, na, x1, m_intCurrentY);

            //打印门诊号/体检号/住院号
            string strlsh = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            // patient_type_chr "2" prints the card id, "3" the exam id, and any other value,
            // including empty, the inpatient id; the chosen label is stored in the
            // m_strInPatientNo field.
            switch (strlsh)   //病人类型
            {
                case "2":   //门诊
                    m_strInPatientNo = "门诊号:";
                    strlsh = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    PrintFont = m_fntGetSpecialPrintFont("patientcardid_chr", this.m_fntElment, this.m_fntSpecialElment);
                    break;
                case "3":   //体检
                    m_strInPatientNo = "体检号:";
                    strlsh = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    PrintFont = m_fntGetSpecialPrintFont("pepatientid_chr", this.m_fntElment, this.m_fntSpecialElment);
                    break;
                default:    //住院
                    m_strInPatientNo = "住院号:";
                    strlsh = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    PrintFont = m_fntGetSpecialPrintFont("inpatientid_chr", this.m_fntElment, this.m_fntSpecialElment);
                    break;
            }
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strInPatientNo, strlsh, x2, m_intCurrentY);

            //打印标本类型
            na = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("sample_type_desc_vchr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strSampleType, na, x3, m_intCurrentY);

            //打印科室
            na = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("app_dept_name", this.m_fntElment, this.m_fntSpecialElment);
            // The fourth column is drawn 20 past x4, as is the date below.
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strDepartment, na, x4 + 20, m_intCurrentY);

            // Row step is the height of m_strSampleID in the title font, used as a uniform line
            // height although that text is not drawn here.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));


            //打印性别
            na = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("sex_chr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strSex, na, x1, m_intCurrentY);

            //打印编号
            na = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("form_no_chr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strCheckNo, na, x2, m_intCurrentY);

            //打印申请医生
            na = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("applyer", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strApplyDoc, na, x3, m_intCurrentY);

            //打印送检时间
            na = "";
            try
            {
                // A missing or unparsable value makes Parse throw; the catch leaves the date
                // blank.
                na = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch { }
            PrintFont = m_fntGetSpecialPrintFont("accept_dat", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strCheckDate, na, x4 + 20, m_intCurrentY);

            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

            //打印年龄
            na = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("age_chr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strAge, na, x1, m_intCurrentY);

            //打印床号
            na = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("bedno_chr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strBedNo, na, x2, m_intCurrentY);

            //打印标本情况
            na = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("app_samplestatus", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strSampleStatus, na, x3, m_intCurrentY);



            //打印临床诊断
            na = m_dtbBaseInfo.Rows[0]["diagnose_vchr"].ToString().Trim();
            PrintFont = m_fntGetSpecialPrintFont("diagnose_vchr", this.m_fntElment, this.m_fntSpecialElment);

            // One row height; it is multiplied by the line count when the diagnosis wraps.
            int BtnCount = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            List<string> dig;
            // Label and value are wrapped together in the space from x4 to the print width less 2
            // only to test whether they fit on one line.
            m_printMethodTool.getLineString((int)(m_intPrintWidth - x4 - 2), this.m_strDiagnose + na, m_fntElmentTitle, out dig);
            // When they do not fit, the label is drawn alone at x4, and the value is rewrapped in
            // the width left after the label and drawn from its end. Example: 3 lines at a step of
            // 14 advance Y by 42, plus 1.
            if (dig.Count > 1)
            {
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strDiagnose, "", x4, m_intCurrentY);
                int Dlen = Convert.ToInt32(this.m_printPageEventArgs.Graphics.MeasureString(m_strDiagnose, this.m_fntElmentTitle).Width);
                m_printMethodTool.getLineString((int)(m_intPrintWidth - x4 - 2) - Dlen, na, m_fntElmentTitle, out dig);
                m_printMethodTool.DrawStrings(dig, PrintFont, x4 + Dlen, m_intCurrentY, BtnCount);
                BtnCount *= dig.Count;
            }
            else
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, PrintFont, m_strDiagnose, na, x4 + 20, m_intCurrentY);
            m_intCurrentY += BtnCount;
            // One extra unit of space below the header block.
            m_intCurrentY += 1;
            #endregion
        }
    }
}
