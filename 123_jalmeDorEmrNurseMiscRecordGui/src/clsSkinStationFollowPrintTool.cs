/*
 * Prints a paged skin-condition follow-up table for one patient through the infPrintRecord
 * interface. m_mthSetPrintInfo loads the patient's records from a service and keeps the first
 * result, and m_mthBeginPrint resets the paging state. m_mthPrintPage then runs for each page and
 * draws the name in m_strHJALRIRIA_REALNAME_CHR, the form title, a patient line, a two-level
 * column header, up to 38 records, a fixed ruled grid and a page number. The fields
 * m_fltLocationY, m_intCurrentPageIndex and i carry the drawing Y, the page number and the next
 * record index from one page to the next. A new page is requested when the rows end at or past Y
 * 1000.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using Emr.Nurse.MiscRecord.Svc;


namespace jalmeDor.Emr.Nurse.MiscRecord.Gui
{
    /*
     * 皮肤情况跟踪表打印工具
     */
    public class clsSkinStationFollowPrintTool : infPrintRecord
    {
        #region 成员变量

        /// <summary>
        /// Record set being printed. It is set only through m_mthSetPrintContent with an "as" cast,
        /// so an argument of any other type leaves it null, and m_mthPrintAllPage then draws no
        /// rows, grid or footer.
        /// </summary>
        private clsEMR_SkinStationFollowDataInfo m_objResult = null;
        private clsEmrPatient_VO m_objPatient = null;
        /// <summary>
        /// Filled through the out parameter of the service query in m_mthSetPrintInfo; only its
        /// first element is handed on for printing.
        /// </summary>
        clsTransDataInfo[] objAr = null;
        private bool m_blnOnlyPrintOnceHadPrintedPerson = false;
        private bool m_blnOnlyPrintOnceHadPrinted = false;
        /// <summary>
        /// Starts true. m_objGetPrintInfo returns m_objResult only while this flag is true and
        /// returns null otherwise.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        private bool m_blnWantInit = true;

        private Font m_fontTitle = new Font("宋体", 16, FontStyle.Bold);
        private Font m_fontBody = new Font("宋体", 10);
        private Pen m_objPen = new Pen(Color.Black);
        private Brush m_objBrush = Brushes.Black;
        /// <summary>
        /// Padding added to the measured height of one line of body text to give m_ftlRowHeight in
        /// mthInitColLocation.
        /// </summary>
        private float m_fltZijiHeight = 6;
        /// <summary>
        /// One-based page number. reset sets it to 1 and each page break increments it. It selects
        /// between the first-page and later-page branches, and the footer prints it.
        /// </summary>
        private int m_intCurrentPageIndex = 1;
        private int m_intRecordIndex = 0;         //写第几条记录
        /// <summary>
        /// Column widths in page units, assigned again on every page by mthInitColLocation; the
        /// left edges below are built from them.
        /// </summary>
        private float m_fltCol1;          //各列的宽度
        private float m_fltCol2;
        private float m_fltCol3;
        private float m_fltCol4;
        private float m_fltCol5;
        private float m_fltCol6;
        private float m_fltCol7;
        private float m_fltCol8;
        private float m_fltCol9;
        private float m_fltCol10;
        private float m_fltCol11;

        /// <summary>
        /// Left X of each column, each the running sum of the earlier widths starting 50 units in
        /// from the page's left edge; the table's right edge is m_fltColLeft11 + m_fltCol11.
        /// </summary>
        private float m_fltColLeft1;          //存放相对应的列的左边位置
        private float m_fltColLeft2;
        private float m_fltColLeft3;
        private float m_fltColLeft4;
        private float m_fltColLeft5;
        private float m_fltColLeft6;
        private float m_fltColLeft7;
        private float m_fltColLeft8;
        private float m_fltColLeft9;
        private float m_fltColLeft10;
        private float m_fltColLeft11;

        public string m_strTitle;          //存放标题。
        /// <summary>
        /// Current drawing Y shared by the title, patient line, header and rows; the helpers
        /// receive it by ref and move it down as they draw.
        /// </summary>
        public float m_fltLocationY;          //存放Y坐标
        private SizeF m_objsize;
        private float m_fltZiHeight;          //自适应
        private float m_fltZiWidth;
        private float m_fltZiJiWide;
        /// <summary>
        /// Height of one table row: m_fltZijiHeight plus the measured line height of m_fontBody.
        /// </summary>
        private float m_ftlRowHeight;
        private float m_fltAvgCol;
        /// <summary>
        /// Record loop index kept as a field rather than a local, so a later page resumes at the
        /// first record the previous page did not print; the first-page loop sets it back to 0.
        /// </summary>
        private int i;
        private int intSub;
        private bool m_blnIsPrint1;
        private bool m_blnIsPrint2;

        #endregion

        #region 构造函数
        public clsSkinStationFollowPrintTool()
        {
            // The spaces between the characters are part of the printed title; m_mthPrintTitleInfo
            // measures the whole string, spaces included, to center it.
            m_strTitle = "皮 肤 情 况 跟 踪 表";          //初始化标题
        }
        #endregion

       

        #region 初始化页面位置

        /// <summary>
        /// 初始化他们所在的列位置，每一列都有他们对应的宽高。
        /// </summary>
        private void mthInitColLocation(PrintPageEventArgs e)
        {
            // Widths are fixed page units, not scaled to the paper. The signer text spans columns
            // 8 and 9, and the remark area spans columns 10 and 11.
            m_fltAvgCol = 60;
            m_fltCol1 = 70;
            m_fltCol2 = 60;
            m_fltCol3 = 85;
            m_fltCol4 = 60;
            m_fltCol5 = 60;
            m_fltCol6 = 60;
            m_fltCol7 = 60;
            m_fltCol8 = 60;
            m_fltCol9 = 60;
            m_fltCol10 = 100;
            m_fltCol11 = 50;


            //计算包括边距距离的L-U-R-D坐标
            m_fltColLeft1 = (e.PageBounds.Left + 50);
            // With PageBounds.Left at 0 the left edges come out as 50, 120, 180, 265, 325, 385,
            // 445, 505, 565, 625 and 725, so the right edge is 775.
            m_fltColLeft2 = m_fltColLeft1 + m_fltCol1;
            m_fltColLeft3 = m_fltColLeft2 + m_fltCol2;
            m_fltColLeft4 = m_fltColLeft3 + m_fltCol3;
            m_fltColLeft5 = m_fltColLeft4 + m_fltCol4;
            m_fltColLeft6 = m_fltColLeft5 + m_fltCol5;
            m_fltColLeft7 = m_fltColLeft6 + m_fltCol6;
            m_fltColLeft8 = m_fltColLeft7 + m_fltCol7;
            m_fltColLeft9 = m_fltColLeft8 + m_fltCol8;
            m_fltColLeft10 = m_fltColLeft9 + m_fltCol9;
            m_fltColLeft11 = m_fltColLeft10 + m_fltCol10;

            //1，算出字号的大小，长和宽，赋给m_fltZiHeight和m_fltZiWith变量。
            m_objsize = e.Graphics.MeasureString("测试", m_fontBody);
            m_fltZiHeight = m_objsize.Height;
            m_ftlRowHeight = m_fltZijiHeight + m_fltZiHeight;


        }
        #endregion

        #region 打印数据指向
        /// <summary>
        /// 准备打印数据
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // The service proxy is created before the patient is checked, so a proxy is obtained
            // even when the method returns early.
            global::Emr.Nurse.MiscRecord.Svc.Inf_clsEMR_SkinStationFollowMainServ mM_objService = clsServiceProxyFactory.Create<global::Emr.Nurse.MiscRecord.Svc.Inf_clsEMR_SkinStationFollowMainServ>();
            m_objPatient = p_objPatient;
            // With a null patient, m_objPatient becomes null but m_objResult keeps whatever an
            // earlier call stored.
            if (p_objPatient == null)
            {
                return;
            }

            // Queries by the global m_strHJALRIRIAID_CHR and the patient's registration ID; the
            // second argument is passed as null.
            mM_objService.m_lngGetTransDataInfoArr(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, m_objPatient.m_strREGISTERID_CHR, out objAr);
            if (objAr != null)
            {
                // Only the first returned element is printed, and m_mthSetPrintContent keeps it
                // only if it is a clsEMR_SkinStationFollowDataInfo.
                m_mthSetPrintContent(objAr[0]);
            }
        }


        public void m_mthInitPrintContent()
        {
        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // "as" yields null rather than throwing for a null or differently typed argument.
            m_objResult = p_objPrintContent as clsEMR_SkinStationFollowDataInfo;
        }

        public object m_objGetPrintInfo()
        {
            // While reading from the data source, a missing result shows a message box telling the
            // caller to call m_mthSetPrintInfo first, and null is returned.
            if (m_blnIsFromDataSource)
            {
                if (m_objResult == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                return m_objResult;
            }
            return null;

        }
        #endregion

        #region 开始打印
        /// <summary>
        /// 开始打印（实现接口方法）
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
        }

        /// <summary>
        /// 开始打印（实现接口方法）
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {

        }

        /// <summary>
        /// 打印之前初始化一些打印时需要的变量，如页码等
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Must run before the first page: the page branch depends on the index being 1, and
            // the rows rely on the record counters starting at 0.
            reset();
        }

        /// <summary>
        ///打印每一页
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs or the cast throws. After this come, in
            // order, the title (which resets the Y), the patient line, the column positions and
            // row height, the header and the rows; the header and rows read the column edges set
            // in that step.
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;

            //打印报头标题
            m_mthPrintTitleInfo(e);

            //打印表单标题内容
            m_mthPrintFormTitleInfo(e, m_objPatient, ref m_fltLocationY);

            //初始化打印明细信息报表中各列的宽度
            mthInitColLocation(e);

            //打印报表报表头
            if (this.m_intCurrentPageIndex == 1)
            {
                // Page 1 starts its header at whatever Y the title and patient line leave, so its
                // position depends on the margins; later pages use the fixed Y below.
                m_mthPrintFormHeader(e, ref m_fltLocationY);
            }
            //打印报表报表头
            if (m_intCurrentPageIndex >= 2)
            {
                // Page 2 and later pages ignore the Y left by the patient header and start the table header at a
                // fixed 128.125. The ruled grid below uses fixed Y values, and they only meet this
                // header when m_ftlRowHeight is 23.578125: 128.125 + 2 × 23.578125 + 35 =
                // 210.28125, which is the base Y used by m_mthDrawLines.
                m_fltLocationY = 128.125F;
                m_mthPrintFormHeader(e, ref m_fltLocationY);
            }

            //打印报表的每一页内容信息
            m_mthPrintAllPage(e, ref m_fltLocationY);
        }


        /// <summary>
        /// 重置打印变量
        /// </summary>
        private void reset()
        {
            // Clears the counters, flags and the shared Y so a new print job starts again from
            // page 1. The record index i is not cleared here; the first-page loop sets it to 0
            // itself.
            m_intRecordIndex = 0;
            m_blnOnlyPrintOnceHadPrintedPerson = false;
            m_blnOnlyPrintOnceHadPrinted = false;
            m_intCurrentPageIndex = 1;
            m_fltLocationY = 0;          //重设Y坐标为0
            this.intSub = 0;
            this.m_blnIsPrint1 = false;
            this.m_blnIsPrint2 = false;
        }

        /// <summary>
        /// 打印任何一页
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_objLocationY"></param>
        private void m_mthPrintAllPage(PrintPageEventArgs e, ref float p_objLocationY)
        {
            // With no result loaded, the page gets only the title, patient line and header: no
            // rows, grid or page number, and the Y is not advanced.
            if (m_objResult == null)
            {
                return;
            }

            // With zero records the whole block is skipped, including the grid and footer, and
            // only the final 20-unit advance applies.
            int m_intRecordsLength = m_objResult.m_objRecordArr.Length;
            string strPrintContent = "";
            string m_strTime = "";  //实时存储下次打印的记录的时间

            if (m_intRecordsLength > 0)
            {
                // Counts remarks on this page that spilled into a second row. Each one lowers the
                // loop bound by one, so a wrapped record costs a grid row that would otherwise
                // hold another record.
                int intprintTo = 0;
                
                if (this.m_intCurrentPageIndex == 1)
                {
                    // Local to this page, so the first record on each page always prints its date
                    // and time even when the previous page ended on the same day.
                    String p_strDate = null;
                    int intEnd = 0;

                    // The first page prints at most 38 records; the rest are left for later pages
                    // through the shared index i.
                    if (m_intRecordsLength >= 38)
                    {
                        intEnd=38;
                    }
                    else
                    {
                        intEnd=m_intRecordsLength;
                    }


                    // The bound is evaluated again on every pass, so it shrinks as soon as
                    // intprintTo grows. Example: with 40 records and one wrapped remark, the bound
                    // falls to 37, records 0 to 36 print, and i is left at 37 for page 2.
                    for (i = 0; i < (intEnd * 1 - intprintTo * 1); i++)
                    {
                        float m_fltMaxHeight = 0;  //前八列中最大的行高度
                        // Dates are compared as "yy.MM.dd" text. For a record on the same day as
                        // the one before it, the date cell gets a blank and the time cell is
                        // emptied, so two entries at 08:00 and 14:00 on one day show the date and
                        // 08:00 on the first row and nothing in those cells on the second.
                        if (p_strDate == m_objResult.m_objRecordArr[i].m_dtmRecordDate.Date.ToString("yy.MM.dd"))
                        {
                            strPrintContent = " ";
                            m_strTime = "";//赋值为空字符串
                        }
                        else
                        {
                            strPrintContent = m_objResult.m_objRecordArr[i].m_dtmRecordDate.Date.ToString("yy.MM.dd");
                            // Time comes from the full timestamp as 24-hour "HH:mm", while the
                            // date is taken from its Date part.
                            m_strTime = m_objResult.m_objRecordArr[i].m_dtmRecordDate.ToString("HH:mm");

                            p_strDate = m_objResult.m_objRecordArr[i].m_dtmRecordDate.Date.ToString("yy.MM.dd");
                        }

                        // Every cell of a record is drawn with the same top Y and centered in its
                        // column span; the heights returned are only collected into
                        // m_fltMaxHeight.
                        float m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft1, m_fltColLeft2, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft2, m_fltColLeft3, m_strTime, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);
                        

                        //压疮部位
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strPRESSBODY_RIGHT;

                         m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft3, m_fltColLeft4, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);


                        //正常
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strFORMAL_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft4, m_fltColLeft5, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        //////发红
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strFAHONG_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft5, m_fltColLeft6, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        //////水泡
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strSHUIPAO_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft6, m_fltColLeft7, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        ////破损
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strPOSHUEN_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft7, m_fltColLeft8, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        //记录人
                        strPrintContent = "";

                        // Signer names are joined with m_strGetTechnicalRankAndName. A single
                        // signer gets no trailing space; with several, each name is followed by a
                        // space, so two signers print as "A B ".
                        for (int j = 0; j < m_objResult.m_objRecordArr[i].objSignerArr.Length; j++)
                        {
                            if (m_objResult.m_objRecordArr[i].objSignerArr.Length == 1)
                            {
                                strPrintContent = strPrintContent +
                                                  m_objResult.m_objRecordArr[i].objSignerArr[j].objEmployee.
                                                      m_strGetTechnicalRankAndName;
                            }
                            else
                            {
                                strPrintContent = strPrintContent + m_objResult.m_objRecordArr[i].objSignerArr[j].objEmployee.
                                                      m_strGetTechnicalRankAndName + " ";

                            }

                        }
                        // The signer cell spans from m_fltColLeft8 to m_fltColLeft10, covering two
                        // width slots, matching the header and grid, which draw no divider at
                        // m_fltColLeft9.
                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft8, m_fltColLeft10, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        //备注
                        StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
                        strPrintContent = "";

                        strPrintContent = m_objResult.m_objRecordArr[i].m_strREMARK_RIGHT;


                        // The remark font and offset depend on the character count: up to 11
                        // characters use a 9-point font at Y + 5, 12 to 22 use 8.5 point at Y + 2,
                        // and longer text is split. Each piece goes into a 155 × 25 box starting
                        // at m_fltColLeft10 with the default near alignment, so it is
                        // left-aligned.
                        if (strPrintContent.Length <= 11)
                        {
                            e.Graphics.DrawString(strPrintContent, new Font("宋体", 9), Brushes.Black, new RectangleF(m_fltColLeft10, p_objLocationY + 5, 155, 25), sf);

                        }
                        else if (strPrintContent.Length <= 22)
                        {
                            e.Graphics.DrawString(strPrintContent, new Font("宋体", 8.5f), Brushes.Black, new RectangleF(m_fltColLeft10, p_objLocationY + 2, 155, 25), sf);

                        }
                        else if (strPrintContent.Length > 22)
                        {
                            string p_objSourceString_VCHR = m_objResult.m_objRecordArr[i].m_strREMARK_RIGHT;
                            string p_objXmlTemplate_TXT = "<root />";

                            string[] m_StrArr, m_strSplit;
                            // Splits the remark with the "<root />" template and the value 44; the
                            // pieces come back in m_StrArr.
                            ctlRichTextBox.m_mthSplitXmlByBytes(p_objSourceString_VCHR, p_objXmlTemplate_TXT, 44, out m_StrArr, out m_strSplit);

                            // The first piece always goes in the record's own row. Only the first
                            // two pieces are drawn.
                            strPrintContent = m_StrArr[0];
                            e.Graphics.DrawString(strPrintContent, new Font("宋体", 8.5f), Brushes.Black, new RectangleF(m_fltColLeft10, p_objLocationY + 2, 155, 25), sf);
                            if (m_StrArr.Length >= 2)
                            {

                                // Moving down a full row here, on top of the normal advance at the
                                // end of the loop, makes a wrapped record take two grid rows, and
                                // incrementing intprintTo keeps the row count within the page.
                                p_objLocationY += 23.578125F;
                                intprintTo++;
                                strPrintContent = m_StrArr[1];
                                e.Graphics.DrawString(strPrintContent, new Font("宋体", 8.5f), Brushes.Black, new RectangleF(m_fltColLeft10, p_objLocationY + 2, 155, 25), sf);
                            }


                        }

                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        strPrintContent = "";

                        // A fixed advance that ignores the measured cell heights, so each record
                        // lands on the pre-ruled grid row; the value matches the grid spacing
                        // below.
                        float fltGapY = 23.578125F;
                        p_objLocationY += fltGapY;//修改记录间距
                    }






                    #region 打印表格
                    // The grid is drawn after the text, at fixed Y values and always 38 rows,
                    // however many records were printed. Vertical segments start at 195.28125, 15
                    // above the 210.28125 base, and each runs 23.578125 + 15 = 38.578125, so
                    // consecutive segments overlap by 15. The last one starts at 195.28125 + 37 ×
                    // 23.578125 = 1067.671875 and ends at 1106.25.
                    float fltMarginTop = 23.578125F;
                    float Height1 = 23.578125F;
                    float headlength = 195.28125F;
                    for (int t = 0; t < 38; t++)
                    {
                        m_mthDrawLines(e, Height1);
                        m_mthPrintHLine(e.Graphics, headlength, fltMarginTop);
                        headlength = headlength + fltMarginTop;
                        Height1 = Height1 + fltMarginTop;
                    }
                    #endregion

                    //打印页脚
                    m_mthPrintFoot(e);

                    //如果Y坐标大于页打印范围，则换页
                    if (Convert.ToInt32(p_objLocationY) >= 1000)
                    {
                        // Convert.ToInt32 rounds the Y. With rows starting at 210.28125, 33 rows
                        // end at 988.359375 with no break, and 34 rows end at 1011.9375, which
                        // breaks.
                        m_intCurrentPageIndex++;
                        // Setting HasMorePages makes the print engine call m_mthPrintPage again.
                        // The incremented page index routes that call to the later-page branch,
                        // and i still holds the next record.
                        e.HasMorePages = true;
                        intSub = intSub + 1;
                        return;
                    }

                    // Cleared whenever a page finishes without requesting another one.
                    intSub = 0;



                }


                else if (this.m_intCurrentPageIndex >= 2)
                {

                    // Reset per page, so the first record of this page shows its date and time
                    // again.
                    String p_strDate = null;
                    // Continues from the index left by the previous page. Example: i = 37 with 40
                    // records gives an end of 40, so records 37 to 39 print here.
                    int intEnd = Math.Min(i + 38, m_intRecordsLength);
                    // No initializer: the loop deliberately starts from the shared i rather than
                    // 0.
                    for (; i < (intEnd - intprintTo); i++)
                    {
                        float m_fltMaxHeight = 0;  //前八列中最大的行高度
                        if (p_strDate == m_objResult.m_objRecordArr[i].m_dtmRecordDate.Date.ToString("yy.MM.dd"))
                        {
                            strPrintContent = " ";
                            m_strTime = "";//赋值为空字符串
                        }
                        else
                        {
                            strPrintContent = m_objResult.m_objRecordArr[i].m_dtmRecordDate.Date.ToString("yy.MM.dd");
                            m_strTime = m_objResult.m_objRecordArr[i].m_dtmRecordDate.ToString("HH:mm");

                            p_strDate = m_objResult.m_objRecordArr[i].m_dtmRecordDate.Date.ToString("yy.MM.dd");
                        }

                        float m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft1, m_fltColLeft2, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft2, m_fltColLeft3, m_strTime, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);


                        //压疮部位
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strPRESSBODY_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft3, m_fltColLeft4, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);


                        //正常
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strFORMAL_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft4, m_fltColLeft5, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        //////发红
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strFAHONG_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft5, m_fltColLeft6, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        //////水泡
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strSHUIPAO_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft6, m_fltColLeft7, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        ////破损
                        strPrintContent = m_objResult.m_objRecordArr[i].m_strPOSHUEN_RIGHT;

                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft7, m_fltColLeft8, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        //记录人
                        strPrintContent = "";

                        for (int j = 0; j < m_objResult.m_objRecordArr[i].objSignerArr.Length; j++)
                        {
                            if (m_objResult.m_objRecordArr[i].objSignerArr.Length == 1)
                            {
                                strPrintContent = strPrintContent +
                                                  m_objResult.m_objRecordArr[i].objSignerArr[j].objEmployee.
                                                      m_strGetTechnicalRankAndName;
                            }
                            else
                            {
                                strPrintContent = strPrintContent + m_objResult.m_objRecordArr[i].objSignerArr[j].objEmployee.
                                                      m_strGetTechnicalRankAndName + " ";

                            }

                        }
                        m_fltTemp = m_fltDrawStrAtRectangle(true, m_fltColLeft8, m_fltColLeft10, strPrintContent, p_objLocationY, e);
                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        //备注
                        StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
                        strPrintContent = "";

                        strPrintContent = m_objResult.m_objRecordArr[i].m_strREMARK_RIGHT;


                        if (strPrintContent.Length <= 11)
                        {
                            e.Graphics.DrawString(strPrintContent, new Font("宋体", 9), Brushes.Black, new RectangleF(m_fltColLeft10, p_objLocationY + 5, 155, 25), sf);

                        }
                        else if (strPrintContent.Length <= 22)
                        {
                            e.Graphics.DrawString(strPrintContent, new Font("宋体", 8.5f), Brushes.Black, new RectangleF(m_fltColLeft10, p_objLocationY + 2, 155, 25), sf);

                        }
                        else if (strPrintContent.Length > 22)
                        {
                            string p_objSourceString_VCHR = m_objResult.m_objRecordArr[i].m_strREMARK_RIGHT;
                            string p_objXmlTemplate_TXT = "<root />";

                            string[] m_StrArr, m_strSplit;
                            ctlRichTextBox.m_mthSplitXmlByBytes(p_objSourceString_VCHR, p_objXmlTemplate_TXT, 44, out m_StrArr, out m_strSplit);

                            strPrintContent = m_StrArr[0];
                            e.Graphics.DrawString(strPrintContent, new Font("宋体", 8.5f), Brushes.Black, new RectangleF(m_fltColLeft10, p_objLocationY + 2, 155, 25), sf);
                            if (m_StrArr.Length >= 2)
                            {

                                p_objLocationY += 23.578125F;
                                intprintTo++;
                               
                                strPrintContent = m_StrArr[1];
                                e.Graphics.DrawString(strPrintContent, new Font("宋体", 8.5f), Brushes.Black, new RectangleF(m_fltColLeft10, p_objLocationY + 2, 155, 25), sf);
                            }


                        }

                        m_fltMaxHeight = m_fltGetMaxValue(m_fltMaxHeight, m_fltTemp);

                        strPrintContent = "";

                        float fltGapY = 23.578125F;
                        p_objLocationY += fltGapY;//修改记录间距
                    }





                    //////////////////打印表格/////////////////////

                    float fltMarginTop1 = 23.578125F;
                    // Same fixed 38-row grid as on page 1, matching the fixed header Y used on
                    // later pages.
                    float Height1 = 23.578125F;
                    float headlength = 195.28125F;
                    for (int t = 0; t < 38; t++)
                    {
                        m_mthDrawLines(e, Height1);
                        m_mthPrintHLine(e.Graphics, headlength, fltMarginTop1);
                        headlength = headlength + fltMarginTop1;
                        Height1 = Height1 + fltMarginTop1;
                    }

                    //打印页脚
                    m_mthPrintFoot(e);

                    //如果Y坐标大于页打印范围，则换页
                    if (Convert.ToInt32(p_objLocationY) >= 1000)
                    {
                        // Same page-break rule as page 1. Every page after page 1 is printed by
                        // this branch.
                        m_intCurrentPageIndex++;
                        e.HasMorePages = true;
                        intSub = intSub + 1;
                        return;
                    }

                    // Cleared when this page ends without a further break.
                    intSub = 0;





                }
               
            }
             // Reached only when no page break was requested (including when there are no
             // records). The early returns for a break or a missing result skip it.
             p_objLocationY += 20;
        }



        /// <summary>
        /// 画线
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_fltHeight">线到表头的高度</param>
        private void m_mthDrawLines(PrintPageEventArgs e, float p_fltHeight)
        {
            // p_fltHeight is measured from the fixed base 210.28125, and the line spans the full
            // table width. The grid loop passes 23.578125 × 1 through × 38, so the lines fall from
            // 233.859375 down to 1106.25.
            e.Graphics.DrawLine(m_objPen, m_fltColLeft1, 210.28125F + p_fltHeight, m_fltColLeft11 + m_fltCol11, 210.28125F + p_fltHeight);
        }


        /// <summary>
        /// 打印页脚，包括页码信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // Page label built from the one-based page index, for example "第 2 页" on the second
            // page.
            string strMark1 = "第 " + m_intCurrentPageIndex.ToString() + " 页";
            SizeF sizeStrMark = e.Graphics.MeasureString(strMark1, m_fontBody);
            // Subtracting the label width and halving the result centers it across the page. For
            // example, a page width of 827 and a label 40 wide give X 393.5.
            float fltStartXMark = float.Parse(e.PageBounds.Width.ToString()) - sizeStrMark.Width;
            // Placed 45 units below the bottom margin, in the space outside MarginBounds.
            e.Graphics.DrawString(strMark1, m_fontBody, m_objBrush, fltStartXMark / 2, float.Parse(e.MarginBounds.Bottom.ToString()) + 45);
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            if (m_objPatient == null)
            {
                return;
            }
        }

        /// <summary>
        /// 打印开始预留接口
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        { }

        /// <summary>
        /// 打印每一页预留接口
        /// </summary>
        /// <param name="p_objPrintPageArg"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        { }

        #endregion

        #region 设置报表相关信息

        /// <summary>
        /// 设置报表相关信息
        /// </summary>
        /// <param name="p_objContent"></param>
        /// <param name="p_objCircsContentArr"></param>
        /// <param name="p_dtmFirstPrintDate"></param>
        private void m_mthSetPrintContent(clsNewBabyInRoomRecord p_objContent, clsNewBabyCircsRecord[] p_objCircsContentArr, DateTime p_dtmFirstPrintDate)
        { }
        #endregion

        #region 返回需要打印的记录
        /// <summary>
        /// 返回需要打印的记录，记录为空时返回null
        /// </summary>
        /// <param name="p_objclsInPatientCase"></param>
        /// <returns></returns>
        private clsNewBabyInRoomRecord m_objChangePrintTextColor(clsNewBabyInRoomRecord p_objclsInPatientCase)
        {
            // Returns its argument unchanged; a null argument gives null.
            if (p_objclsInPatientCase == null)
            {
                return null;
            }

            return p_objclsInPatientCase;
        }


        #endregion

        #region 打印标题信息
        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Draws the two title lines and sets the shared Y from scratch, so each page's layout
            // starts at the top regardless of the previous page.
            Graphics g = e.Graphics;
            SizeF sizeTitle = g.MeasureString(this.m_strTitle, m_fontTitle);
            // The hjalriria name is centered across the margin width in a fixed band at Y 65, 30
            // high. The form title is centered 10 above the top margin.
            RectangleF strtitle = new RectangleF((float)e.MarginBounds.Left ,65f , e.MarginBounds.Width, 30f);
            StringFormat format2 = new StringFormat();
            format2.Alignment = StringAlignment.Center;
            // A separate 14.5-point bold font is created here for the name line; the form title
            // uses m_fontTitle.
            g.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, new Font("宋体", 14.5f,  FontStyle.Bold), m_objBrush, strtitle, format2);
            // The form title is centered within the margin width by subtracting its measured
            // width.
            g.DrawString(this.m_strTitle, m_fontTitle, m_objBrush, e.MarginBounds.Left + (e.MarginBounds.Width - sizeTitle.Width) / 2, (float)(e.MarginBounds.Top-10));
            // The title is drawn at Top − 10, so setting Y to Top plus the title height leaves the
            // next content 10 units below the title's bottom.
            m_fltLocationY = e.MarginBounds.Top  + sizeTitle.Height;
        }
        #endregion

        #region 打印表单标题信息
        /// <summary>
        /// 打印表单标题信息
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_objPatient"></param>
        /// <param name="p_fltLocationY"></param>
        private void m_mthPrintFormTitleInfo(PrintPageEventArgs e, clsEmrPatient_VO p_objPatient, ref float p_fltLocationY)
        {
            string strPrintContent = "";
            // Integer division splits the margin width into six slots, one per patient field. For
            // example, a width of 650 gives slots of 108, and the fractional part is dropped.
            int m_intIntervalXWidth = e.MarginBounds.Width / 6;
            float m_fltIntervalXWidth = float.Parse(m_intIntervalXWidth.ToString());
            Graphics g = e.Graphics;
            // With no patient, nothing is drawn and the Y is not advanced, so the header begins
            // directly below the title.
            if (p_objPatient == null)
            {
                return;
            }
            strPrintContent = "姓名:" + p_objPatient.m_strLASTNAME_VCHR.Trim();
            // Each field sits at Left plus its slot offset, nudged left by a fixed amount (40, 20
            // or 30) so the labels line up over the table.
            g.DrawString(strPrintContent, m_fontBody, m_objBrush, e.MarginBounds.Left-40, p_fltLocationY);
            strPrintContent = "性別:" + p_objPatient.m_strSEX_CHR.Trim();
            g.DrawString(strPrintContent, m_fontBody, m_objBrush, e.MarginBounds.Left + m_fltIntervalXWidth*1-20, p_fltLocationY);
            strPrintContent = "年龄:" + p_objPatient.m_strAGELONG_CHR.Trim();
            g.DrawString(strPrintContent, m_fontBody, m_objBrush, e.MarginBounds.Left + m_fltIntervalXWidth*2-30, p_fltLocationY);
            strPrintContent = "病区:" + p_objPatient.m_strDeptName.ToString().Trim();
            g.DrawString(strPrintContent, m_fontBody, m_objBrush, e.MarginBounds.Left + m_fltIntervalXWidth * 3-20, p_fltLocationY);
            strPrintContent = "床号:" + p_objPatient.m_strCODE_CHR.Trim();
            g.DrawString(strPrintContent, m_fontBody, m_objBrush, e.MarginBounds.Left + m_fltIntervalXWidth * 4-20, p_fltLocationY);
            strPrintContent = "住院号:" + p_objPatient.m_strHISInPatientID.Trim();
            g.DrawString(strPrintContent, m_fontBody, m_objBrush, e.MarginBounds.Left + m_fltIntervalXWidth * 5-20, p_fltLocationY);
            // One row height of space separates the patient line from the table header.
            p_fltLocationY = p_fltLocationY + m_ftlRowHeight;
        }
        #endregion
        /// <summary>
        /// 打印表单的报表头
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_objLocationY"></param>
        private void m_mthPrintFormHeader(PrintPageEventArgs e, ref float p_objLocationY)
        {
            // Leaves a row-height gap before the header's top border.
            p_objLocationY = p_objLocationY + this.m_ftlRowHeight;
            // The top border spans the full table width, from m_fltColLeft1 to m_fltColLeft11 +
            // m_fltCol11.
            e.Graphics.DrawLine(m_objPen, m_fltColLeft1, p_objLocationY, m_fltColLeft11 + m_fltCol11, p_objLocationY);
            float temHeight = 35;
            float temHeightSub = 15;
            // The header is 35 units of upper band plus one row height. The upper band holds the
            // group caption and the two-line labels.
            p_objLocationY = p_objLocationY + temHeight;
            // The group divider runs 15 units above the new Y from m_fltColLeft4 to m_fltColLeft8,
            // over the four skin-condition columns.
            e.Graphics.DrawLine(m_objPen, m_fltColLeft4, p_objLocationY - temHeightSub, m_fltColLeft8, p_objLocationY - 15);

            e.Graphics.DrawLine(m_objPen, m_fltColLeft1, p_objLocationY + m_ftlRowHeight, m_fltColLeft11 + m_fltCol11, p_objLocationY + m_ftlRowHeight);

            // Columns outside the group get full-height dividers from Y − 35 to the bottom border.
            // The dividers at m_fltColLeft5, m_fltColLeft6 and m_fltColLeft7 start only at the
            // group divider (Y − 15), so the group caption reads across them.
            e.Graphics.DrawLine(m_objPen, m_fltColLeft1, p_objLocationY - temHeight, m_fltColLeft1, p_objLocationY + m_ftlRowHeight);


            m_fltDrawStrAtRectangle(true, m_fltColLeft1, m_fltColLeft2, "日 期", p_objLocationY - 15, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft2, p_objLocationY - temHeight, m_fltColLeft2, p_objLocationY + m_ftlRowHeight);

            m_fltDrawStrAtRectangle(true, m_fltColLeft2, m_fltColLeft3, "时 间", p_objLocationY - 15, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft3, p_objLocationY - temHeight, m_fltColLeft3, p_objLocationY + m_ftlRowHeight);

            m_fltDrawStrAtRectangle(true, m_fltColLeft3, m_fltColLeft4, "压疮部位", p_objLocationY - 15, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft4, p_objLocationY - temHeight, m_fltColLeft4, p_objLocationY + m_ftlRowHeight);

            // "正常" sits 10 units lower than the other sub-labels because, unlike them, it has no
            // unit line under it.
            m_fltDrawStrAtRectangle(true, m_fltColLeft4, m_fltColLeft5, "正常", p_objLocationY - temHeightSub + 10, e);
            // The group caption is centered across m_fltColLeft5 to m_fltColLeft7, in the upper
            // band.
            m_fltDrawStrAtRectangle(true, m_fltColLeft5, m_fltColLeft7, "皮 肤 情 况", p_objLocationY - temHeight, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft5, p_objLocationY - temHeightSub, m_fltColLeft5, p_objLocationY + m_ftlRowHeight);

            m_fltDrawStrAtRectangle(true, m_fltColLeft5, m_fltColLeft6, "发红", p_objLocationY - temHeightSub + 4, e);
            // The unit line goes 15 units below the sub-label, in the same column.
            m_fltDrawStrAtRectangle(true, m_fltColLeft5, m_fltColLeft6, "(cm)", p_objLocationY + 4, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft6, p_objLocationY - temHeightSub, m_fltColLeft6, p_objLocationY + m_ftlRowHeight);

            m_fltDrawStrAtRectangle(true, m_fltColLeft6, m_fltColLeft7, "水泡", p_objLocationY - temHeightSub + 4, e);
            m_fltDrawStrAtRectangle(true, m_fltColLeft6, m_fltColLeft7, "(cm)", p_objLocationY + 4, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft7, p_objLocationY - temHeightSub, m_fltColLeft7, p_objLocationY + m_ftlRowHeight);

            m_fltDrawStrAtRectangle(true, m_fltColLeft7, m_fltColLeft8, "破损", p_objLocationY - temHeightSub + 4, e);
            m_fltDrawStrAtRectangle(true, m_fltColLeft7, m_fltColLeft8, "(cm)", p_objLocationY + 4, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft8, p_objLocationY - temHeight, m_fltColLeft8, p_objLocationY + m_ftlRowHeight);

            // The signer label is centered across two width slots, matching the signer cells in
            // the rows.
            m_fltDrawStrAtRectangle(true, m_fltColLeft8, m_fltColLeft10, "执行签名", p_objLocationY - 15, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft10, p_objLocationY - temHeight, m_fltColLeft10, p_objLocationY + m_ftlRowHeight);

            // The remark label is shifted 40 units right and centered only within m_fltColLeft10 +
            // 40 to m_fltColLeft11.
            m_fltDrawStrAtRectangle(true, m_fltColLeft10+40, m_fltColLeft11, "备   注", p_objLocationY - 15, e);
            e.Graphics.DrawLine(m_objPen, m_fltColLeft11 + m_fltCol11, p_objLocationY - temHeight, m_fltColLeft11 + m_fltCol11, p_objLocationY + m_ftlRowHeight);

            // The net advance of this method is two row heights plus 35.
            p_objLocationY = p_objLocationY + this.m_ftlRowHeight;
            // This line falls on the same Y as the bottom border drawn earlier, over its left
            // part.
            e.Graphics.DrawLine(m_objPen, m_fltColLeft1, p_objLocationY, m_fltColLeft5 + m_fltCol5, p_objLocationY);
        }
        /// <summary>
        /// 画各列的竖直分隔线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p_objLocationY">直线起点Y坐标</param>
        /// <param name="fltRealHeight">行高</param>
        private void m_mthPrintHLine(Graphics g, float p_objLocationY, float fltRealHeight)
        {
            // Draws one grid row of column dividers from the given Y down by the row height plus
            // 15. It draws at the left edges 1 to 8, at the left edge 10 and at the right border,
            // with none at the left edges 9 and 11, so the signer and remark areas each span two
            // width slots.
            float fltMarginTop = 15;
            g.DrawLine(m_objPen, m_fltColLeft1, p_objLocationY, m_fltColLeft1, p_objLocationY + fltRealHeight + fltMarginTop);
            g.DrawLine(m_objPen, m_fltColLeft2, p_objLocationY, m_fltColLeft2, p_objLocationY + fltRealHeight + fltMarginTop);
            g.DrawLine(m_objPen, m_fltColLeft3, p_objLocationY, m_fltColLeft3, p_objLocationY + fltRealHeight + fltMarginTop);
            g.DrawLine(m_objPen, m_fltColLeft4, p_objLocationY, m_fltColLeft4, p_objLocationY + fltRealHeight + fltMarginTop);

            g.DrawLine(m_objPen, m_fltColLeft5, p_objLocationY, m_fltColLeft5, p_objLocationY + fltRealHeight + fltMarginTop);
            g.DrawLine(m_objPen, m_fltColLeft6, p_objLocationY, m_fltColLeft6, p_objLocationY + fltRealHeight + fltMarginTop);
            g.DrawLine(m_objPen, m_fltColLeft7, p_objLocationY, m_fltColLeft7, p_objLocationY + fltRealHeight + fltMarginTop);
            g.DrawLine(m_objPen, m_fltColLeft8, p_objLocationY, m_fltColLeft8, p_objLocationY + fltRealHeight + fltMarginTop);

            g.DrawLine(m_objPen, m_fltColLeft10, p_objLocationY, m_fltColLeft10, p_objLocationY + fltRealHeight+ fltMarginTop);
            g.DrawLine(m_objPen, m_fltColLeft11 + m_fltCol11, p_objLocationY, m_fltColLeft11 + m_fltCol11, p_objLocationY + fltRealHeight + fltMarginTop);
        }

        /// <summary>
        /// 在一个规定的矩形里,打印字符串
        /// 需要知道这个字符串的宽度
        /// <param name="p_blnIsMeasureH">是否需要对高度进行预算。因为几处需要调用本函数对字符串进行叠加。为了不使得绘图的顺序错误，要先把第一句话绘制。然后再调用此方法对其他次要信息操作</param>
        /// <param name="col1">p_blnIsMeasureH=true时，col1为矩形的3点X，p_blnIsMeasureH=false，col1为矩形3点的Y</param>
        /// <param name="col2">p_blnIsMeasureH=true时，col2为矩形1点的X，p_blnIsMeasureH=false，col2为矩形1点的Y</param>
        /// <param name="strPrint">需要绘制的字符串</param>
        /// <param name="p_objLocationY">如果p_blnIsMeasureH=true,p_objLocationY为矩形1点的Y，否则，p_objLocationY为矩形3点的Y</param>
        /// <param name="e">需要PrintPageEventArgs的尺寸，字体等信息</param>
        /// <returns>返回此句话，在本矩形中占的高度</returns>
        private float m_fltDrawStrAtRectangle(bool p_blnIsMeasureH, float col1, float col2, string strPrint, float p_objLocationY, PrintPageEventArgs e)
        {
            // Whatever p_blnIsMeasureH is, col1 and col2 are used as the left and right X and
            // p_objLocationY as the top. The box starts 2 units below that Y, and its height is
            // one row.
            RectangleF rect = new RectangleF(col1, p_objLocationY + 2, (col2 - col1), m_ftlRowHeight);
            Font objFont = m_fontBody;
            // Measuring with the box width as the wrap width gives the wrapped height of the text
            // in the 10-point body font.
            SizeF sizeReal = e.Graphics.MeasureString(strPrint, objFont, Convert.ToInt32(rect.Width));
            // Every caller passes true, so text that is too tall is first retried in a 9-point
            // font. If it still overflows, the box grows to the measured height + 6; for example,
            // a measured height of 30 returns 36.
            if (sizeReal.Height > rect.Height && p_blnIsMeasureH != false)
            {
                objFont = new Font("宋体", 9);
                sizeReal = e.Graphics.MeasureString(strPrint, objFont, Convert.ToInt32(rect.Width));
                if (sizeReal.Height > rect.Height)
                {
                    rect.Height = sizeReal.Height + 6;
                }
            }
            else if (sizeReal.Height > rect.Height)
            {
                rect.Height = sizeReal.Height + 6;
            }

            StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);

            // Horizontally centered. The vertical alignment is left at its default, so text hangs
            // from the top of the box.
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(strPrint, objFont, m_objBrush, rect, sf);
            // Returns the box height actually used, which is the row height unless the text
            // overflowed.
            return rect.Height;
        }
        /// <summary>
        /// 结束打印的预留接口
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Delegates to m_mthResetWhenEndPrint, whose body is empty.
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 重置一些变量
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
        }

        /// <summary>
        /// 获取最大高度值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private float m_fltGetMaxValue(float a, float b)
        {
            // On equal inputs b is returned, which has the same value.
            if (a > b) return a;
            else return b;
        }

    }
}
