/*
 * Draws a long-term physician order sheet through System.Drawing.Printing. Entry methods store
 * order rows in m_dtData and patient rows in m_dtPatient. They then either open a
 * frmPrintPreviewDialogPF whose print events call back here, or print through a PrintDocument.
 * Each page runs m_mthPrintContent, which draws rows from the shared cursor m_intIndex until the y
 * passes c_intBottom, and then a header overload adds titles, patient fields and the frame. The
 * cursors persist between page events until the end-print handler resets them, so pages must be
 * drawn in order. Each drawn row is logged in dicOrderPrintRecrod, which steers continued printing
 * and the status saved afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Drawing.Drawing2D;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Dcl;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// Inherits clsController_Base. Dispose releases the title and time fonts and the cached
    /// bitmap, so call it after the last print job on the instance.
    /// </summary>
    public class PhysicianOrder_Long : clsController_Base, IDisposable
    {
        #region const
        /// <summary>
        /// Oracle query for the header's patient fields. Its aliases PATIENTNAME, PATIENTSEX,
        /// PATIENTAGE, CURRENTAREANAME, CURRENTBEDNO and INPATIENTID are the column names the
        /// header methods read from m_dtPatient. The (+) marks make the detail and department joins
        /// outer, but the bed join is inner, so a registration with no matching bed row yields no
        /// row. PATIENTAGE is text built from birth_dat against sysdate: whole years when above
        /// seven, otherwise years and months when older than twelve months, otherwise days. The
        /// register id replaces the angle-bracket token by plain text substitution.
        /// </summary>
        const string c_strGetTitlesSql = @"
                                SELECT a.registerid_chr, 
                                       b.name_vchr AS PATIENTNAME, 
                                       b.sex_chr AS PATIENTSEX,
                                       c.deptname_vchr CURRENTAREANAME,
                                       d.code_chr AS CURRENTBEDNO, 
                                       a.INPATIENTID_CHR as INPATIENTID,
                                       (
                                         decode(sign(months_between(sysdate, b.birth_dat) / 12 - 7),1,
                                         to_char(round((months_between(sysdate, b.birth_dat) / 12),0)) || '岁',0,'7岁' - 1,
                                         decode(sign(months_between(sysdate, b.birth_dat) - 12),1,
                                         to_char(round(months_between(sysdate, b.birth_dat) / 12,0)) || '岁' ||
                                         to_char(round(months_between(sysdate,b.birth_dat), 0) -round(months_between(sysdate,b.birth_dat) / 12,0) * 12) || '月',0,'1岁0月' - 1,
                                         to_char(round(sysdate - b.birth_dat)) || '天'))
                                        ) as  PATIENTAGE
                                  FROM t_opr_bih_register a,
                                       t_opr_bih_registerdetail b,
                                       t_bse_deptdesc c,
                                       t_bse_bed d
                                 WHERE a.registerid_chr = b.registerid_chr(+)
                                   AND a.areaid_chr = c.deptid_chr(+)
                                   AND a.bedid_chr = d.bedid_chr
                                   AND a.registerid_chr = '<入院登记ID>' ";

        /// <summary>
        /// Oracle query for a registration's long-term orders: executetype_int 1 and status_int 1,
        /// 2, 3, 5 or 6, with the register id bound to the '?' parameter. Rows are sorted by
        /// recipeno_int, then parentid_chr descending, then start time, which keeps a
        /// prescription's orders next to each other; the drawing code groups rows by comparing
        /// RECIPENO with the previous and next row. Both the start nurse and the stop nurse come
        /// from the assessor columns. The drawing code also reads orderid, isprint, printorderdat
        /// and status_int, which this list does not select, so any table passed in must carry them.
        /// </summary>
        const string c_strGetContentSql = @"
				SELECT  creator_chr startdoctor, 
                        assessorforexec_chr startnurse,
						assessorforexec_chr assessorpost,
						assessorforexec_dat assessorposttime,
						assessorforstop_chr assessorstop,
						assessorforstop_dat assessorstoptime, 
                        RECIPENO2_INT recipeno,
						name_vchr ordername, 
						decode(dosage_dec,null,'',0,'',dosage_dec) dosage,
						decode(dosage_dec,null,'',0,'',dosageunit_chr) dosageunit,
						dosetypename_chr dosetypename, 
                        execfreqname_chr execfreqname,
						REMARK_VCHR entrust, 
                        STARTDATE_DAT starttime, 
                        FINISHDATE_DAT endtime,
						stoper_chr enddoctor, 
                        assessorforstop_chr endnurse,  
                        recipeno_int,
                        a.CONFIRMER_VCHR,
                        c.USAGEVIEWTYPE,
                        c.DOSAGEVIEWTYPE,
                        c.FEQVIEWTYPE,
                        c.QTYVIEWTYPE_INT
                        
					FROM t_opr_bih_order a,
                         t_bse_bih_orderdic b,
                         t_aid_bih_ordercate c
				WHERE a.orderdicid_chr = b.orderdicid_chr(+)  AND
                      b.ordercateid_chr = c.ordercateid_chr(+) AND
					  a.executetype_int = '1' AND
					  a.status_int IN (1, 2, 3, 5, 6) AND
                      a.registerid_chr = ? and b.deleted_int(+) = 0
				ORDER BY a.recipeno_int, parentid_chr DESC, starttime";
        #endregion const

        #region Data Member
        /// <summary>
        /// Fonts are created once in the constructor. m_fntBoldTitle prints the hjalriria name and
        /// m_fntLargeTitle the sheet name, and the heights of both are measured again on every page
        /// to place the table and the first row.
        /// </summary>
        private Font m_fntBoldTitle;
        private Font m_fntLargeTitle;
        /// <summary>
        /// Font for the nurse, start-doctor and stop-signer names in the non-ESDong layout.
        /// </summary>
        private Font m_fntSmallNameTitle;
        private Font m_fntSmallTitle;
        /// <summary>
        /// m_fntTimeContent (8 pt) draws the row dates and times; m_fntTimeTitle (9 pt) draws the
        /// date, time and signer captions in the headers.
        /// </summary>
        private Font m_fntTimeContent;
        private Font m_fntTimeTitle;

        /// <summary>
        /// Order text and the ESDong signer names. Wrapped ESDong order text uses a copy half a
        /// point smaller.
        /// </summary>
        private Font m_fntSmallContent;

        /// <summary>
        /// Order rows for the sheet, read by position through m_intIndex. Every entry method
        /// replaces it. A null or empty table makes m_mthPrintContent return 0, so only the header
        /// of the one-argument overload is drawn.
        /// </summary>
        private DataTable m_dtData;
        /// <summary>
        /// Patient header data. Values are drawn only when it holds exactly one row, so null or
        /// several rows leave the header fields blank.
        /// </summary>
        private DataTable m_dtPatient = null;

        /// <summary>
        /// Value of system setting 9002, read in the constructor. "1" prints ORDERNAME as the order
        /// text. "2" prints mednormalname_vchr and falls back to ORDERNAME plus " (商品名)" when that
        /// is empty. With any other value the order text stays empty, because the loops never
        /// assign it.
        /// </summary>
        private string flag = "";
        /// <summary>
        /// Total for the RenMinYiYuan "page n of m" footer; only set for that hjalriria.
        /// </summary>
        private double dblAllPageCount = 0;
        /// <summary>
        /// Rows per page assumed only for the RenMinYiYuan page total: 61 rows give Math.Ceiling(61
        /// / 30.0) = 3.
        /// </summary>
        private int intPageOrders = 30;
        /// <summary>
        /// When set, a job yields one page: PrintGrid draws the blank ruled grid and its header,
        /// reads no order rows, moves no cursor and ends with HasMorePages false.
        /// </summary>
        private bool m_printGridOnly;
        /// <summary>
        /// Suppresses the titles, captions, frame, page text and rule lines, while row contents and
        /// patient values are still drawn. It is read and written through PrintContentOnly.
        /// </summary>
        private bool m_printContentOnly;
        private bool m_blnIsNewPage = true;
        /// <summary>
        /// Registration id kept by m_mthPrint and m_mthBeginPrint. Both return without storing it
        /// when it is null or empty.
        /// </summary>
        private string m_strRegisterID = "";

        /// <summary>
        /// Page number written into the footer box and into the RenMinYiYuan page line. It starts
        /// at 1, goes up by one at each page break inside m_mthPrintContent and is reset by the
        /// end-print handler. The rule-line checks also compare it with the dialog's
        /// m_intContinuePage.
        /// </summary>
        private int m_intNowRow = 1;
        /// <summary>
        /// Y of the table's bottom frame line and the limit for rows: when a row's next y passes
        /// it, a page break follows. It is 1096 by default, 1066 for RenMinYiYuan, and 976 once
        /// m_BlnPrintSign has been set to true.
        /// </summary>
        private int c_intBottom = 1096;
        /// <summary>
        /// Index of the next order row to draw. The row loops start from it and leave it past the
        /// last row drawn, so the next page event resumes there. IsShowLeft and DrawGorupRelation
        /// read rows through this field rather than through their index argument, so callers must
        /// pass the current value.
        /// </summary>
        private int m_intIndex = 0;
        /// <summary>
        /// Count of page events in the current job, incremented before each page is drawn. It is
        /// stored in OrderPrintRecord.intPages, decides odd or even selection and is compared with
        /// the dialog's m_intContinuePage for the frame lines.
        /// </summary>
        private int m_intPage = 0;
        private Brush m_bruName = Brushes.Black;
        /// <summary>
        /// When true, "以下为空" is written centred below the last order row, both on the final page
        /// and before a paper-feed break.
        /// </summary>
        private bool m_blnOutHjalriria = false;
        /// <summary>
        /// Draws two signature prompts 160 and 130 units above the page bottom. m_mthPrintContent
        /// and m_mthPrintContentGrid force it to false when parameter 4079 is 0, 2 or 3.
        /// </summary>
        private bool m_blnPrintSign = false;
        /// <summary>
        /// Hjalriria name from GetHjalririaTitle. It is captured once in the constructor and
        /// centred at the top of every page.
        /// </summary>
        private string printTitle;

        /// <summary>
        /// Chooses where the footer page number goes. 1 puts it at x 705, 2 at 405 and 3 at 393,
        /// all at y 1100. Any other value puts it at x 705 and y m_intTopMargin * 75 / 50, which is
        /// 75 for a margin of 50. Each page sets it to 1 when parameter 4079 is 0 and to 3 when it
        /// is 2 or 3, and the Normal version then forces 2; otherwise the caller's value stays.
        /// </summary>
        public int m_intPosition = 0;

        /// <summary>
        /// 医嘱打印记录，该记录是用来判断患者在首页打印时，未在本次打印中判断的继续打印情况
        /// </summary>
        public Dictionary<int,OrderPrintRecord> dicOrderPrintRecrod = new Dictionary<int, OrderPrintRecord>();

        /// <summary>
        /// Width of the order content area. Content rectangles are m_intNameWidth + 1000 wide, and
        /// intTmp moves right by m_intNameWidth + 3 after the content.
        /// </summary>
        private int m_intNameWidth = 150;
        private int m_intDosageWidth = 60;
        private int m_intDoseTypeWidth = 60;
        private int m_intExecfreqWidth = 60;
        /// <summary>
        /// Gates the start-doctor names in both layouts. In the non-ESDong layout it also gates the
        /// execution nurse and the stop signer names.
        /// </summary>
        private bool m_blnPrintDocName = true;
        /// <summary>
        /// Y of the hjalriria title. The other positions derive from it with integer arithmetic. A
        /// margin of 50 gives 50 * 11 / 5 + 5 = 115 for the patient line, 50 * 14 / 5 = 140 for the
        /// table top and 50 * 20 / 5 = 200 for the first grid row.
        /// </summary>
        private int m_intTopMargin = 50;
        /// <summary>
        /// X offset of the ESDong line between order content and start doctor. The doctor caption,
        /// frame line and names are placed from it, and single-order text wraps at doctorNameLeft -
        /// 85, which is 355 by default.
        /// </summary>
        private int doctorNameLeft = 440;
        /// <summary>
        /// Dialog assigned by each entry method. The drawing code reads its m_blnContinuePrint,
        /// m_intContinuePage and m_blDoctorOrderPrint, so it must be set before the first page is
        /// drawn, even when printing goes through a PrintDocument.
        /// </summary>
        private frmPrintPreviewDialogPF frmPreview = null;
        /// <summary>
        /// Continue-printing flag pushed by the dialog's m_evtPrintOrderContinue. While it is set,
        /// a page on which isExistsPrintedOrderInCurrentPage finds a printed row gets no page
        /// number, header or rule lines. ESDong rows that were already printed are either skipped
        /// or get only their stop details.
        /// </summary>
        private bool PrintOrderContinue = false;
        private int m_intFormatY = -1;
        /// <summary>
        /// Off-screen 1 × 1 target. Pages left out by odd or even printing are drawn through a
        /// Graphics on this bitmap, so the row cursors still advance past their rows.
        /// </summary>
        private Bitmap m_objBitmapCache = new Bitmap(1, 1);
        /// <summary>
        /// Page arguments around the bitmap's Graphics. They are created on first need with empty
        /// bounds and the real page settings, and reused for every later skipped page.
        /// </summary>
        private PrintPageEventArgs m_eBitmapCase = null;
        #endregion Data Member

        #region Constrcution Method
        /// <summary>
        /// 新建 PhysicianOrder_Long 的一个实例
        /// </summary>
        public PhysicianOrder_Long()
        {
            // Fonts are built once and reused on every page. The size of m_fntSmallNameTitle and
            // the value of c_intBottom depend on the hjalriria and the derive version.
            m_fntBoldTitle = new Font("宋体", 16);
            m_fntLargeTitle = new Font("黑体", 18);
            m_fntSmallTitle = new Font("宋体", 10.5f);

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                m_fntSmallNameTitle = new Font("宋体", 9);
                c_intBottom = 1066;
            }
            else
            {
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
                {
                    m_fntSmallNameTitle = new Font("宋体", 9);
                }
                else
                {
                    m_fntSmallNameTitle = new Font("宋体", 5.5f);
                }
            }

            m_fntTimeTitle = new Font("宋体", 9);
            m_fntTimeContent = new Font("宋体", 8);

            m_fntSmallContent = new Font("宋体", 9);

            // For this hjalriria id the start-doctor column starts 25 units further left (415
            // instead of 440), which also narrows content wrapping to 330.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
            {
                doctorNameLeft = 415;
            }

            // Reads setting 9002 for the current hjalriria id. The content loops compare it with
            // "1" and "2" to choose the order text.
            flag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The title is read once here, so a hjalriria change after construction does not reach
            // the printout.
            printTitle = this.GetHjalririaTitle();
        }
        #endregion Costrction Method

        #region Properties
        /// <summary>
        /// 医嘱名称列宽度
        /// </summary>
        public int m_IntNameWidth
        {
            // Stores the value plus 10: setting 140 gives a content width of 150.
            set { m_intNameWidth = value + 10; }
        }

        public int m_IntDosageWidth
        {
            set { m_intDosageWidth = value; }
        }

        public int m_IntDoseTypeWidth
        {
            set { m_intDoseTypeWidth = value; }
        }

        public int m_IntExecfreqWidth
        {
            set { m_intExecfreqWidth = value; }
        }

        public bool m_BlnPrintDocName
        {
            set { m_blnPrintDocName = value; }
        }

        public bool PrintGridOnly
        {
            set { m_printGridOnly = value; }
        }

        public bool PrintContentOnly
        {
            get
            { return m_printContentOnly; }
            set
            { m_printContentOnly = value; }
        }

        /// <summary>
        /// 除了医嘱信息外元素与上边界的间距
        /// </summary>
        public int m_IntTopMargin
        {
            // Positions are recomputed from this margin on every page, so a change takes effect
            // from the next page drawn.
            set { m_intTopMargin = value; }
        }

        /// <summary>
        /// 是否出院病人
        /// </summary>
        public bool m_BlnOutHjalriria
        {
            set { m_blnOutHjalriria = value; }
        }

        /// <summary>
        /// 是否含有签名
        /// </summary>
        public bool m_BlnPrintSign
        {
            set
            {
                m_blnPrintSign = value;
                // Only a true value moves the bottom line up to 976. Setting false afterwards
                // leaves c_intBottom where it was.
                if (value)
                {
                    c_intBottom = 976;
                }
            }
        }
        #endregion Properties

        #region Event Process
        /// <summary>
        /// Resets the page cursors when a job ends, so the same instance can print again, for
        /// example a preview followed by printing. m_dtData and dicOrderPrintRecrod are kept. A
        /// second pass therefore finds its row indices already recorded and adds nothing new.
        /// </summary>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_intNowRow = 1;
            m_intIndex = 0;
            m_intPage = 0;
        }

        /// <summary>
        /// 处理页面输出
        /// </summary>
        /// <param name="sender">触发事件目标对象</param>
        /// <param name="e">事件参数</param>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Clearing first gives every page a white background, even when none of the branches
            // below draws anything.
            e.Graphics.Clear(Color.White);

            // In the Normal version all paging goes through the odd/even handler, which takes the
            // print type from the preview dialog; a print document sender prints every page. With
            // any other sender, such as the null passed by m_mthPrintPage, nothing is drawn after
            // the page is cleared.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
            {
                // The dialog passes itself as sender. Its M_intPrintType selects all, odd or even
                // pages, as decoded by IsPrintPage__OddEvenSupport.
                if(sender is frmPrintPreviewDialogPF)
                {
                    frmPrintPreviewDialogPF frmPreview = sender as frmPrintPreviewDialogPF;
                    e.HasMorePages = PrintPage_OddEvenSupport(e,frmPreview.M_intPrintType);      
                }
                else if (sender is PrintDocument)
                {
                    // A direct PrintDocument job has no print-type choice, so type 0 prints every
                    // page.
                    e.HasMorePages = PrintPage_OddEvenSupport(e, 0);
                }
            }
            else
            {
                // Grid-only printing: PrintGrid ends with HasMorePages false, so the job has a
                // single page.
                if (m_printGridOnly)
                {
                    this.PrintGrid(e);
                }
                else
                {
                    // Counting the page before drawing makes the first page 1 when records are
                    // stamped with intPages.
                    m_intPage++;
                    // Returns 0 when there are no rows; otherwise it returns the y just below the
                    // last row or filler line drawn.
                    int y = m_mthPrintContent(e);
                     
                     // This check runs after the page's rows were recorded, so it also sees the
                     // isprint values of the rows just drawn. A continued page that holds any
                     // printed row gets no header or frame.
                     if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                     {
                        // When no row was drawn, the one-argument header draws the start and stop
                        // layout whatever the hjalriria. Otherwise the layout-specific overload is
                        // used.
                        if (y == 0)
                        {
                            m_mthPrintTitleInfo(e);
                        }
                        else
                        {
                            m_mthPrintTitleInfo(e, y - 10);
                        }
                     }
                }
            }
        }
        /// <summary>
        /// 判断当前页是否有已打印的医嘱
        /// </summary>
        /// <param name="p_intPage"></param>
        /// <returns></returns>
        private bool isExistsPrintedOrderInCurrentPage(int p_intPage)
        {
            // True when any record stamped with this page has isPrint "1". Records are added as
            // rows are drawn and never removed. On a first pass the answer can therefore change
            // partway through a page, and on a repeat pass it reflects everything drawn before.
            bool result = false;
            if (dicOrderPrintRecrod != null && dicOrderPrintRecrod.Count > 0)
            {
                if (dicOrderPrintRecrod.Values.Where(o => o.intPages == p_intPage && o.isPrint == "1").ToList().Count > 0)
                {
                    result = true;   
                }
            }
            return result; 
        }
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
        }
        #endregion Event Process

        #region Public Interface
        /// <summary>
        /// Header for a page without order rows: hjalriria title, sheet name, patient line, the
        /// start and stop column captions and the frame. In the Normal version the signer captions
        /// switch to the shorter doctor and nurse words.
        /// </summary>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            string strBegin = "开医嘱者";
            string strAfter = "过医嘱者";
            string strStop = "停医嘱者";
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
            {
                strBegin = "  医生";
                strAfter = "  护士";
                strStop = "  医生";
            }
            float intTop = Convert.ToInt32(m_intTopMargin * 11 / 5) + 5;
            int intLeft = 30;
            int intRight = 800;
            float intTitle2 = Convert.ToInt32(m_intTopMargin * 14 / 5);
            PrintPageEventArgs ee = e;
            float x = ee.PageBounds.Width;
            SizeF size = ee.Graphics.MeasureString(printTitle, m_fntBoldTitle);
            // Centres the title. On a page 850 wide with text 300 wide, x = (850 - 300) / 2 = 275.
            x = (ee.PageBounds.Width - size.Width) / 2;
            // The hjalriria title and the subtitle sit 20 units higher for RenMinYiYuan.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, x, m_intTopMargin - 20);
            }
            else
            {
                e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, x, m_intTopMargin);
            }
            // The sheet name goes directly under the title. Its bottom plus 10 becomes the patient
            // line, and 25 below that is the table top intTitle2.
            float nextTop = (m_intTopMargin + size.Height);
            size = ee.Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
            x = (ee.PageBounds.Width - size.Width) / 2;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black, x, nextTop - 20);
            }
            else
            {
                e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black, x, nextTop);
            }
            intTop = (nextTop + size.Height + 10);
            intTitle2 = (intTop + 25);
            // Full-width spaces in the label string leave gaps that the patient values fill at the
            // fixed x positions 100, 233, 291, 400, 560 and 700. The second string draws dotted
            // underlines 10 units lower.
            e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　      住院号　　　　　　", m_fntSmallTitle, Brushes.Black, 55, intTop);
            e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈┈          ┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black, 55, intTop + 10);
            DataTable dt = new DataTable();
            string strSql = c_strGetTitlesSql.Replace("<入院登记ID>", m_strRegisterID);
            if (m_dtPatient == null)
            {
            }
            else
            {
                dt = m_dtPatient;
            }
            // Patient values need exactly one row; zero or several rows leave the labelled gaps
            // empty.
            if (dt != null && dt.Rows.Count == 1)
            {
                e.Graphics.DrawString(dt.Rows[0]["PATIENTNAME"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 100, intTop);
                e.Graphics.DrawString(dt.Rows[0]["PATIENTSEX"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 233, intTop);
                e.Graphics.DrawString(dt.Rows[0]["PATIENTAGE"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 291, intTop);
                e.Graphics.DrawString(dt.Rows[0]["CURRENTAREANAME"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 400, intTop);
                e.Graphics.DrawString(dt.Rows[0]["CURRENTBEDNO"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 560, intTop);
                e.Graphics.DrawString(dt.Rows[0]["INPATIENTID"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 700, intTop);
            }
            // The caption band is 50 high. Group captions sit at intTitle2 + 3, sub-captions at +
            // 28, and the content caption spans both rows at + 18 in a 14 pt font.
            e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intLeft + 20, intTitle2 + 3);
            e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft, intTitle2 + 28);
            e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 45, intTitle2 + 28);
            e.Graphics.DrawString(strBegin, m_fntTimeTitle, Brushes.Black, intLeft + 87, intTitle2 + 28);
            e.Graphics.DrawString(strAfter, m_fntTimeTitle, Brushes.Black, intLeft + 139, intTitle2 + 28);
            e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeft + 300, intTitle2 + 18);
            e.Graphics.DrawString(" 停   医   嘱", m_fntSmallTitle, Brushes.Black, intLeft + 620, intTitle2 + 3);
            e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft + 585, intTitle2 + 28);
            e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 632, intTitle2 + 28);
            e.Graphics.DrawString(strStop, m_fntTimeTitle, Brushes.Black, intLeft + 661, intTitle2 + 28);
            e.Graphics.DrawString(strAfter, m_fntTimeTitle, Brushes.Black, intLeft + 716, intTitle2 + 28);

            // Frame lines are drawn when continue printing is off, or when it is on and this page
            // is beyond the dialog's m_intContinuePage. Pages up to that number get captions but
            // no frame. The start columns split at 42, 85 and 137 up to 190, and the stop columns
            // begin at 585 and split at 630, 660 and 715.
            if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
            {
                e.Graphics.DrawLine(Pens.Black, intLeft + 715, intTitle2 + 25, intLeft + 715, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 660, intTitle2 + 25, intLeft + 660, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 630, intTitle2 + 25, intLeft + 630, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2 + 25, intRight, intTitle2 + 25);
                e.Graphics.DrawLine(Pens.Black, intLeft + 137, intTitle2 + 25, intLeft + 137, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 85, intTitle2 + 25, intLeft + 85, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 42, intTitle2 + 25, intLeft + 42, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 25, intLeft + 190, intTitle2 + 25);
                e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intRight, intTitle2);
                e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 50, intRight, intTitle2 + 50);                
                e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intRight, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 190, intTitle2, intLeft + 190, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2, intLeft + 585, c_intBottom);
            }
            else if (!frmPreview.m_blnContinuePrint)
            {
                e.Graphics.DrawLine(Pens.Black, intLeft + 715, intTitle2 + 25, intLeft + 715, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 660, intTitle2 + 25, intLeft + 660, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 630, intTitle2 + 25, intLeft + 630, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2 + 25, intRight, intTitle2 + 25);
                e.Graphics.DrawLine(Pens.Black, intLeft + 137, intTitle2 + 25, intLeft + 137, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 85, intTitle2 + 25, intLeft + 85, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 42, intTitle2 + 25, intLeft + 42, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 25, intLeft + 190, intTitle2 + 25);
                e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intRight, intTitle2);
                e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 50, intRight, intTitle2 + 50);
                e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intRight, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 190, intTitle2, intLeft + 190, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2, intLeft + 585, c_intBottom);
            }
        }

        /// <summary>
        /// Header used after rows were drawn. ESDong gets its own columns: start, content, doctor,
        /// execution and stop. Other hjalririas keep the start, content and stop layout. With
        /// m_printContentOnly the titles, captions and frame are left out, but the patient values
        /// are still drawn.
        /// </summary>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e, int intButtom)
        {
            string strBegin = "开医嘱者";
            string strAfter = "过医嘱者";
            string strStop = "停医嘱者";
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
            {
                strBegin = "  医生";
                strAfter = "  护士";
                strStop = "  医生";
            }

            // ESDong column bands: start date and time up to 85, content up to doctorNameLeft,
            // doctor up to 490, execution date, time and nurse up to 605, then stop date, time,
            // doctor and nurse to the right edge.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ESDong)
            {
                // These starting values only survive when m_printContentOnly skips the measured
                // titles. With a margin of 50, the patient values then go to y 115 and the table
                // top stays at 140.
                float intTop = Convert.ToInt32(m_intTopMargin * 11 / 5) + 5;
                int intLeft = 30;
                int intRight = 800;
                float intTitle2;

                // Parameter 4079 at 2 or 3 takes the left edge from the HardMarginLeft of
                // clsPhyPointSize, as m_mthPrintContent does, so the header frame and the rows
                // start from the same x.
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"  
                    || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                {
                    clsPhyPointSize chyPointSize=new clsPhyPointSize(e);
                        
                    intLeft = chyPointSize.HardMarginLeft;
                }

                intTitle2 = Convert.ToInt32(m_intTopMargin * 14 / 5);
                PrintPageEventArgs ee = e;
                if (!m_printContentOnly)
                {
                    float x = ee.PageBounds.Width;
                    SizeF size = ee.Graphics.MeasureString(printTitle, m_fntBoldTitle);
                    x = (ee.PageBounds.Width - size.Width) / 2;

                    e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, x, m_intTopMargin);


                    float nextTop = (m_intTopMargin + size.Height);
                    size = ee.Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
                    x = (ee.PageBounds.Width - size.Width) / 2;
                    e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black, x, nextTop);
                    intTop = nextTop + size.Height + 10;
                    intTitle2 = (intTop + 25);
                    // The 2 and 3 settings shift the label and underline strings 5 units left,
                    // matching the hard-margin edge.
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2" 
                        || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                    {
                        e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　      住院号　　　　　　", m_fntSmallTitle, Brushes.Black, 50, intTop);
                        e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈┈          ┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black, 50, intTop + 10);
                    }
                    else
                    {
                        e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　      住院号　　　　　　", m_fntSmallTitle, Brushes.Black, 55, intTop);
                        e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈┈          ┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black, 55, intTop + 10);
                    }

                }

                DataTable dt = new DataTable();
                string strSql = c_strGetTitlesSql.Replace("<入院登记ID>", m_strRegisterID);
                if (m_dtPatient == null)
                {
                }
                else
                {
                    dt = m_dtPatient;
                }
                // Patient values are drawn even in content-only mode, at whichever intTop is in
                // force.
                if (dt != null && dt.Rows.Count == 1)
                {
                    e.Graphics.DrawString(dt.Rows[0]["PATIENTNAME"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 100, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["PATIENTSEX"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 233, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["PATIENTAGE"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 291, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["CURRENTAREANAME"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 400, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["CURRENTBEDNO"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 560, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["INPATIENTID"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 700, intTop);
                }

                if (!m_printContentOnly)
                {
                    e.Graphics.DrawString(" 起  始", m_fntSmallTitle, Brushes.Black, intLeft + 10, intTitle2 + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft + 7, intTitle2 + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 49, intTitle2 + 28);
                    e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeft + 196, intTitle2 + 18);
                    // The doctor caption is placed from doctorNameLeft, so changing that field
                    // moves the caption, the frame line and the names together.
                    e.Graphics.DrawString("医师", new Font("宋体", 14), Brushes.Black, intLeft + doctorNameLeft, intTitle2 + 18);
                    e.Graphics.DrawString(" 执  行", m_fntSmallTitle, Brushes.Black, intLeft + 515, intTitle2 + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft + 492, intTitle2 + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 526, intTitle2 + 28);
                    e.Graphics.DrawString("护士", m_fntTimeTitle, Brushes.Black, intLeft + 566, intTitle2 + 28);
                    e.Graphics.DrawString(" 停   止", m_fntSmallTitle, Brushes.Black, intLeft + 645, intTitle2 + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft + 607, intTitle2 + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 641, intTitle2 + 28);
                    e.Graphics.DrawString("医师", m_fntTimeTitle, Brushes.Black, intLeft + 684, intTitle2 + 28);
                    e.Graphics.DrawString("护士", m_fntTimeTitle, Brushes.Black, intLeft + 730, intTitle2 + 28);

                    // Same continuation rule as the other header. doctorNameLeft (440, or 415 for
                    // one hjalriria id) is the line between the content and doctor columns.
                    if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                    {
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intRight, intTitle2);
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intLeft, intTitle2);
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 50, intRight, intTitle2 + 50);
                        e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intRight, c_intBottom);                       
                        e.Graphics.DrawLine(Pens.Black, intLeft + 526, intTitle2 + 25, intLeft + 526, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 556, intTitle2 + 25, intLeft + 556, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 490, intTitle2, intLeft + 490, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 605, intTitle2, intLeft + 605, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 45, intTitle2 + 25, intLeft + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 725, intTitle2 + 25, intLeft + 725, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 670, intTitle2 + 25, intLeft + 670, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 640, intTitle2 + 25, intLeft + 640, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2 + 25, intRight, intTitle2 + 25);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 490, intTitle2 + 25, intLeft + 605, intTitle2 + 25);
                        e.Graphics.DrawLine(Pens.Black, intLeft + doctorNameLeft, intTitle2, intLeft + doctorNameLeft, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 85, intTitle2, intLeft + 85, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 25, intLeft + 85, intTitle2 + 25);
                    }
                    else if (!frmPreview.m_blnContinuePrint)
                    {
                        // With 4079 at 2 or 3, the frame closes at intLeft + 765 with its own side
                        // lines over the caption band, instead of running to x 800; the row code
                        // draws matching side lines below the band.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2" 
                            || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                        {
                            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intLeft + 765, intTitle2);
                            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intLeft, intTitle2 + 50);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 765, intTitle2, intLeft + 765, intTitle2 + 50);
                            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 50, intLeft + 765, intTitle2 + 50);
                            e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intLeft + 765, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 526, intTitle2 + 25, intLeft + 526, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 560, intTitle2 + 25, intLeft + 560, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 490, intTitle2, intLeft + 490, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 605, intTitle2, intLeft + 605, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 45, intTitle2 + 25, intLeft + 45, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 725, intTitle2 + 25, intLeft + 725, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 674, intTitle2 + 25, intLeft + 674, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 640, intTitle2 + 25, intLeft + 640, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2 + 25, intLeft + 765, intTitle2 + 25);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 490, intTitle2 + 25, intLeft + 605, intTitle2 + 25);
                            e.Graphics.DrawLine(Pens.Black, intLeft + doctorNameLeft, intTitle2, intLeft + doctorNameLeft, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 85, intTitle2, intLeft + 85, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 25, intLeft + 85, intTitle2 + 25);
                        }
                        else
                        {
                            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intRight, intTitle2);
                            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 50, intRight, intTitle2 + 50);
                            e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intRight, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 526, intTitle2 + 25, intLeft + 526, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 560, intTitle2 + 25, intLeft + 560, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 490, intTitle2, intLeft + 490, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 605, intTitle2, intLeft + 605, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 45, intTitle2 + 25, intLeft + 45, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 725, intTitle2 + 25, intLeft + 725, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 674, intTitle2 + 25, intLeft + 674, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 640, intTitle2 + 25, intLeft + 640, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2 + 25, intRight, intTitle2 + 25);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 490, intTitle2 + 25, intLeft + 605, intTitle2 + 25);
                            e.Graphics.DrawLine(Pens.Black, intLeft + doctorNameLeft, intTitle2, intLeft + doctorNameLeft, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft + 85, intTitle2, intLeft + 85, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 25, intLeft + 85, intTitle2 + 25);
                        }
                    }
                }
            }
            else
            {
                // Layout for hjalririas other than ESDong. Column edges at 45, 85, 137, 190, 585,
                // 620, 655 and 710 from the left edge match the x positions the content routine
                // uses.
                float intTop = Convert.ToInt32(m_intTopMargin * 11 / 5) + 5;
                int intLeft = 30;
                int intRight = 800;
                float intTitle2 = Convert.ToInt32(m_intTopMargin * 14 / 5);
                PrintPageEventArgs ee = e;

                // Content-only printing skips the titles, so intTop and intTitle2 keep the
                // margin-based values computed above, and the patient line uses them.
                if (!m_printContentOnly)
                {
                    float x = ee.PageBounds.Width;
                    SizeF size = ee.Graphics.MeasureString(printTitle, m_fntBoldTitle);
                    x = (ee.PageBounds.Width - size.Width) / 2;
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
                    {
                        e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, x, m_intTopMargin - 20);
                    }
                    else
                    {
                        e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, x, m_intTopMargin);
                    }
                    float nextTop = (m_intTopMargin + size.Height);
                    size = ee.Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
                    x = (ee.PageBounds.Width - size.Width) / 2;
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
                    {
                        e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black, x, nextTop - 20);
                    }
                    else
                    {
                        e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black, x, nextTop);
                    }
                    intTop = nextTop + size.Height + 10;
                    intTitle2 = (intTop + 25);
                    e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　      住院号　　　　　　", m_fntSmallTitle, Brushes.Black, 55, intTop);
                    e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈┈          ┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black, 55, intTop + 10);

                }

                DataTable dt = new DataTable();
                String strSql = c_strGetTitlesSql.Replace("<入院登记ID>", m_strRegisterID);
                if (m_dtPatient == null)
                {
                }
                else
                {
                    dt = m_dtPatient;
                }
                if (dt != null && dt.Rows.Count == 1)
                {
                    e.Graphics.DrawString(dt.Rows[0]["PATIENTNAME"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 100, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["PATIENTSEX"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 233, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["PATIENTAGE"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 291, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["CURRENTAREANAME"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 400, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["CURRENTBEDNO"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 560, intTop);
                    e.Graphics.DrawString(dt.Rows[0]["INPATIENTID"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 700, intTop);
                }

                // These captions put the time at + 52, the stop time at + 621, the stop signer at
                // + 656 and the stop nurse at + 711, a few units off the one-argument header.
                if (!m_printContentOnly)
                {
                    e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intLeft + 20, intTitle2 + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft, intTitle2 + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 52, intTitle2 + 28);
                    e.Graphics.DrawString(strBegin, m_fntTimeTitle, Brushes.Black, intLeft + 87, intTitle2 + 28);
                    e.Graphics.DrawString(strAfter, m_fntTimeTitle, Brushes.Black, intLeft + 139, intTitle2 + 28);
                    e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeft + 300, intTitle2 + 18);
                    e.Graphics.DrawString(" 停   医   嘱", m_fntSmallTitle, Brushes.Black, intLeft + 620, intTitle2 + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft + 585, intTitle2 + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 621, intTitle2 + 28);
                    e.Graphics.DrawString(strStop, m_fntTimeTitle, Brushes.Black, intLeft + 656, intTitle2 + 28);
                    e.Graphics.DrawString(strAfter, m_fntTimeTitle, Brushes.Black, intLeft + 711, intTitle2 + 28);

                    // Frame lines appear only when continue printing is off, or when this page is
                    // past the dialog's m_intContinuePage.
                    if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                    {
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intRight, intTitle2);
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 50, intRight, intTitle2 + 50);
                        e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intRight, c_intBottom);                        
                        e.Graphics.DrawLine(Pens.Black, intLeft + 190, intTitle2, intLeft + 190, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2, intLeft + 585, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 45, intTitle2 + 25, intLeft + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 710, intTitle2 + 25, intLeft + 710, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 655, intTitle2 + 25, intLeft + 655, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 620, intTitle2 + 25, intLeft + 620, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2 + 25, intRight, intTitle2 + 25);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 137, intTitle2 + 25, intLeft + 137, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 85, intTitle2 + 25, intLeft + 85, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 25, intLeft + 190, intTitle2 + 25);
                    }
                    else if (!frmPreview.m_blnContinuePrint)
                    {
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intRight, intTitle2);
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 50, intRight, intTitle2 + 50);
                        e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intRight, c_intBottom);                        
                        e.Graphics.DrawLine(Pens.Black, intLeft + 190, intTitle2, intLeft + 190, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2, intLeft + 585, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 45, intTitle2 + 25, intLeft + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 710, intTitle2 + 25, intLeft + 710, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 655, intTitle2 + 25, intLeft + 655, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 620, intTitle2 + 25, intLeft + 620, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2 + 25, intRight, intTitle2 + 25);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 137, intTitle2 + 25, intLeft + 137, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft + 85, intTitle2 + 25, intLeft + 85, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 25, intLeft + 190, intTitle2 + 25);
                    }
                }
            }
        }

        /// <summary>
        /// 打印单张医嘱
        /// </summary>
        /// <param name="e"></param>
        public void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Lets a caller that owns its own PrintDocument draw one page with the shared cursors,
            // so repeated calls walk through the rows. frmPreview must already be set by an
            // earlier entry call, because the drawing reads its fields.
            this.frmPreview_m_evtPrintContent(null, e);
        }

        /// <summary>
        /// 打印医嘱记录
        /// </summary>
        /// <param name="p_strRegisterID">登记记录</param>
        /// <param name="dtSource"></param>
        public void m_mthPrint(string p_strRegisterID, DataTable dtSource)
        {
            // The data table is stored before the id check. A null or empty id therefore still
            // replaces m_dtData, but the method returns without showing anything.
            m_dtData = dtSource;
            if (p_strRegisterID == string.Empty || p_strRegisterID == null)
                return;
            m_strRegisterID = p_strRegisterID;

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                if (m_dtData != null && m_dtData.Rows.Count > 0)
                {
                    // RenMinYiYuan page total: 45 rows give Math.Ceiling(45 / 30.0) = 2. With no
                    // rows, dblAllPageCount keeps whatever value it had.
                    dblAllPageCount = Math.Ceiling(double.Parse(m_dtData.Rows.Count.ToString()) / (double)intPageOrders);
                }
            }
            // A new dialog per call, wired to this instance's handlers. The content handler draws
            // pages, the end handler resets the cursors, and the two callbacks report continued
            // printing and the finished records.
            frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            frmPreview.m_evtPrintEndCallBack += new frmPrintPreviewDialogPF.PrintEndCallBack(frmPreview_m_evtPrintEndCallBack);
            frmPreview.m_evtPrintOrderContinue += new frmPrintPreviewDialogPF.PrintOrderContinue(FrmPreview_m_evtPrintOrderContinue);
            // Marks the job as a doctor-order print. On continued pages, the ESDong row rules are
            // drawn only when this is 1 or 2.
            frmPreview.m_blDoctorOrderPrint = 1;
            // The dialog is handed this instance's record dictionary, which the drawing code fills
            // as rows are drawn.
            frmPreview.dicOrderPrintRecrod = dicOrderPrintRecrod;
            // Blocks until the dialog closes; all page drawing happens through its events in the
            // meantime.
            frmPreview.ShowDialog();
        }

        /// <summary>
        /// Stored for the drawing code. The end-print handler does not reset it, so it stays in
        /// force for later jobs on the instance.
        /// </summary>
        private void FrmPreview_m_evtPrintOrderContinue(bool blContinuePrint)
        {
            PrintOrderContinue = blContinuePrint;
        }

        /// <summary>
        /// Preview without a register id. It stores the order and patient tables and the paper-feed
        /// flag. That flag makes operator, transfer and reforming rows start a new page. The rest
        /// matches m_mthPrint.
        /// </summary>
        public void m_mthPrintPriew(DataTable dtPatient, DataTable dtSource, bool IsPaperFeed)
        {
            m_dtData = dtSource;
            m_dtPatient = dtPatient;
            m_IsPaperFeed = IsPaperFeed;

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                if (m_dtData != null && m_dtData.Rows.Count > 0)
                {
                    dblAllPageCount = Math.Ceiling(double.Parse(m_dtData.Rows.Count.ToString()) / (double)intPageOrders);
                }
            }
            frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            frmPreview.m_evtPrintEndCallBack += new frmPrintPreviewDialogPF.PrintEndCallBack(frmPreview_m_evtPrintEndCallBack);
            frmPreview.m_evtPrintOrderContinue += new frmPrintPreviewDialogPF.PrintOrderContinue(FrmPreview_m_evtPrintOrderContinue);
            frmPreview.m_blDoctorOrderPrint = 1;
            frmPreview.dicOrderPrintRecrod = dicOrderPrintRecrod;
            frmPreview.ShowDialog();
        }

        /// <summary>
        /// Collects the order ids whose record has isPrint null or "0", or isStopOrder "1", and
        /// saves them through m_lngSaveOrderPrintStatus. For example, A printed and not stopped is
        /// left out, while B not printed and C printed but stopped are both sent. Nothing is saved
        /// when the dictionary is null or empty.
        /// </summary>
        private void frmPreview_m_evtPrintEndCallBack(bool blContinuePrint, Dictionary<int, OrderPrintRecord> dicPrintInfo)
        {
            if (dicPrintInfo != null && dicPrintInfo.Count >0)
            {
                List<string> lstOrders = dicPrintInfo.Values.AsEnumerable().Where(o => o.isPrint == null || o.isPrint == "0" || o.isStopOrder == "1").Select(o => o.orderId).ToList();
                clsDcl_BIHCommonInfo objBIHCommonInfo = new clsDcl_BIHCommonInfo();
                long a = objBIHCommonInfo.m_lngSaveOrderPrintStatus(lstOrders);
            }  
        }

        /// <summary>
        /// Prints to the default printer without a preview. StandardPrintController sends the pages
        /// without a progress dialog, and a PrintDocument sender makes the Normal version print
        /// every page. frmPreview is still assigned because the drawing code reads its continuation
        /// fields.
        /// </summary>
        public void m_mthPrint(DataTable dtPatient, DataTable dtSource)
        {
            m_dtData = dtSource;
            m_dtPatient = dtPatient;

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                if (m_dtData != null && m_dtData.Rows.Count > 0)
                {
                    dblAllPageCount = Math.Ceiling(double.Parse(m_dtData.Rows.Count.ToString()) / (double)intPageOrders);
                }
            }
            try
            {
                frmPreview = new frmPrintPreviewDialogPF();
                PrintDocument m_printDocument = new PrintDocument();
                m_printDocument.PrintController = new StandardPrintController();
                m_printDocument.PrintPage += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
                m_printDocument.EndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
                m_printDocument.Print();
            }
            catch
            {
                MessageBox.Show("打印失败!");
            }
        }
      
        public void m_mPrint(DataTable dtPatient, DataTable dtSource)
        {
            m_dtData = dtSource;
            m_dtPatient = dtPatient;

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                if (m_dtData != null && m_dtData.Rows.Count > 0)
                {
                    dblAllPageCount = Math.Ceiling(double.Parse(m_dtData.Rows.Count.ToString()) / (double)intPageOrders);
                }
            }

            try
            {
                frmPreview = new frmPrintPreviewDialogPF();
                PrintDocument m_printDocument = new PrintDocument();
                m_printDocument.PrintController = new StandardPrintController();
                m_printDocument.PrintPage += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
                m_printDocument.EndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            }
            catch
            {
                MessageBox.Show("打印失败!");
            }
        }

        /// <summary>
        /// Only records the register id; null or empty leaves the previous id in place.
        /// </summary>
        public void m_mthBeginPrint(string p_strRegisterID)
        {
            if (p_strRegisterID == string.Empty || p_strRegisterID == null)
                return;
            m_strRegisterID = p_strRegisterID;
        }
        #endregion

        #region Assist Function
        private string m_mthDosageUnit(string p_strDosageUnit)
        {
            if (p_strDosageUnit == null) return "";

            return p_strDosageUnit.Trim() != "" ? p_strDosageUnit.Trim() : "";
        }

        /// <summary>
        /// True when the row's qtyviewtype_int is "1"; for RenMinYiYuan, "7" also counts. An index
        /// outside the table, or a missing column caught by the try, gives false. Rows for which
        /// this, IsAfterTransfer or IsReformingOrder is true are drawn as separator rows, without
        /// stop details or a bracket.
        /// </summary>
        private bool IsAfterOperator(DataTable dtbValues, int index)
        {
            bool blnAfterOperator = true;
            if (index < 0)
            {
                //当指示的行号小于0时则返回否
                return false;
            }
            //当指示的行号大于数据表的最大行号时，返回否
            else if (index > (dtbValues.Rows.Count - 1))
            {
                return false;
            }
            else
            {
                try
                {
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
                    {
                        blnAfterOperator = (dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "1" || dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "7");
                    }
                    else
                    {
                        blnAfterOperator = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "1" ? true : false;
                    }
                }
                catch (Exception)
                {
                    blnAfterOperator = false;
                }
                return blnAfterOperator;
            }
        }

        /// <summary>
        /// Same bounds and failure handling, testing qtyviewtype_int for "6".
        /// </summary>
        private bool IsReformingOrder(DataTable dtbValues, int index)
        {
            bool blnAfterOperator = true;
            if (index < 0)
            {
                //当指示的行号小于0时则返回否
                return false;
            }
            //当指示的行号大于数据表的最大行号时，返回否
            else if (index > (dtbValues.Rows.Count - 1))
            {
                return false;
            }
            else
            {
                try
                {
                    blnAfterOperator = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "6" ? true : false;
                }
                catch (Exception)
                {
                    blnAfterOperator = false;
                }
                return blnAfterOperator;
            }
        }

        /// <summary>
        /// Same bounds and failure handling, testing qtyviewtype_int for "2".
        /// </summary>
        private bool IsAfterTransfer(DataTable dtbValues, int index)
        {
            bool blnAfterOperator = true;
            if (index < 0)
            {
                //当指示的行号小于0时则返回否
                return false;
            }
            //当指示的行号大于数据表的最大行号时，返回否
            else if (index > (dtbValues.Rows.Count - 1))
            {
                return false;
            }
            else
            {
                try
                {
                    blnAfterOperator = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "2" ? true : false;
                }
                catch (Exception)
                {
                    blnAfterOperator = false;
                }
                return blnAfterOperator;
            }
        }

        /// <summary>
        /// Decides whether the start doctor is shown. It returns true when the doctor differs from
        /// either neighbour or the row is the first or last on its page. It also returns true when
        /// a neighbour is an operator or transfer row. It returns false for an operator or transfer
        /// row with no such neighbour, or when the row or a neighbour is a reforming row. Every
        /// other row gets true; for example, three rows by one doctor in the middle of a page give
        /// true.
        /// </summary>
        private bool IsShowLeft(DataTable dtbValues, int index,int intEnd,int intBegin)
        {
            string current = dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim();
            string pretime = String.Empty;
            string nexttime = String.Empty;

            string currDoctor = dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
            string preDoctor = string.Empty;
            string neDoctor = string.Empty;

            // At the first or last table row the missing neighbour stays empty, so a non-empty
            // doctor counts as different and the method returns true.
            if (index > 0)
            {
                pretime = dtbValues.Rows[m_intIndex - 1]["STARTTIME"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                nexttime = dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString().Trim();
            }
            if (index > 0)
            {
                preDoctor = dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                neDoctor = dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString().Trim();
            }

          if ((currDoctor != preDoctor) || (currDoctor != neDoctor) || intEnd == 1 || intBegin == 1)
          {
                return true;
          }
            //操作之后左侧应该有时间，不管前面的时间是什么
            else if (IsAfterOperator(dtbValues, index - 1))
            {
                return true;
            }
            //操作之后左侧应该有时间，不管前面的时间是什么
            else if (IsAfterOperator(dtbValues, index + 1))
            {
                return true;
            }
            //操作点应该别虚线所包围
            else if (IsAfterOperator(dtbValues, index))
            {
                return false;
            }
           
            //转科之后左侧应该有时间，不管前面的时间是什么
            else if (IsAfterTransfer(dtbValues, index - 1))
            {
                return true;
            }
            //转科之后左侧应该有时间，不管前面的时间是什么
            else if (IsAfterTransfer(dtbValues, index + 1))
            {
                return true;
            }
            //转科点应该别虚线所包围
            else if (IsAfterTransfer(dtbValues, index))
            {
                return false;
            }

            else if (IsReformingOrder(dtbValues, index))
            {
                return false;
            }
            else if (IsReformingOrder(dtbValues, index - 1))
            {
                return false;
            }
            else if (IsReformingOrder(dtbValues, index + 1))
            {
                return false;
            }
            //开始点要求显示时间
            else if (index == 0 || index == dtbValues.Rows.Count - 1)
            {
                return true;
            }
            //本次的时间与前一次的时间不一致时则显示当前行的时间
            else if (current != pretime)
            {
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Draws the bracket joining a prescription's orders at x intPos, comparing recipeno_int
        /// with the previous and next rows. A group's first row gets a tick from intPos - 5 and a
        /// line down to y + 20, or to y + dub * 20. Middle rows get a line from y - 10 down the
        /// same way. The last row gets a line to y + 10 and a tick back toward intPos - 5, and a
        /// row alone draws nothing. With dub 3, a middle row's line runs from y - 10 to y + 60.
        /// </summary>
        private void DrawGorupRelation(PrintPageEventArgs e, DataTable dtbValues, int intPos, int index, int intY, int dub)
        {
            string strCurrGroup = dtbValues.Rows[m_intIndex]["recipeno_int"].ToString().Trim();
            string strPreGroup = string.Empty;
            string strNextGroup = string.Empty;
            if (index > 0)
            {
                strPreGroup = dtbValues.Rows[m_intIndex - 1]["recipeno_int"].ToString().Trim();
            }
            if (index < (dtbValues.Rows.Count - 1))
            {
                strNextGroup = dtbValues.Rows[m_intIndex + 1]["recipeno_int"].ToString().Trim();
            }
            if (strCurrGroup == strPreGroup)
            {
                if (dub > 1)
                {
                    if (strCurrGroup == strNextGroup)
                    {
                        e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + dub * 20);
                    }
                    else
                    {
                        e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + 10);
                        e.Graphics.DrawLine(Pens.Black, intPos - 5, intY + 15, intPos, intY + 10);
                    }
                }
                else
                {
                    if (strCurrGroup == strNextGroup)
                    {
                        e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + 20);
                    }
                    else
                    {
                        e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + 10);
                        e.Graphics.DrawLine(Pens.Black, intPos - 5, intY + 15, intPos, intY + 10);
                    }
                }
            }
            else
            {
                if (strCurrGroup == strNextGroup)
                {
                    if (dub > 1)
                    {
                        e.Graphics.DrawLine(Pens.Black, intPos - 5, intY, intPos, intY + 5);
                        e.Graphics.DrawLine(Pens.Black, intPos, intY + 5, intPos, intY + dub * 20);
                    }
                    else
                    {
                        e.Graphics.DrawLine(Pens.Black, intPos - 5, intY, intPos, intY + 5);
                        e.Graphics.DrawLine(Pens.Black, intPos, intY + 5, intPos, intY + 20);
                    }
                }
            }
        }

        /// <summary>
        /// 在签名栏绘制与上下行相同的省略标记
        /// </summary>
        private void m_mthDrawSameMark(PrintPageEventArgs e, int intX, int intY)
        {
            // Three stacked "﹕" glyphs at y - 10, y - 2 and y + 5 form a vertical dotted mark that
            // stands in for a repeated name.
            e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX, intY - 10);
            e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX, intY - 2);
            e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX, intY + 5);
        }

        /// <summary>
        /// 取得处方内医嘱名最长者
        /// </summary>
        /// <param name="recipeNo"></param>
        /// <returns></returns>
        private string GetMaxLength(DataTable dtbValues, string recipeNo)
        {
            // Collects the order names of every row with this RECIPENO through a full table scan,
            // so each call is one pass over the table.
            List<string> lstRecipe = new List<string>();
            for (int i = 0; i < dtbValues.Rows.Count; i++)
            {
                if (dtbValues.Rows[i]["RECIPENO"].ToString().Trim() == recipeNo)
                {
                    lstRecipe.Add(dtbValues.Rows[i]["OrderName"].ToString().Trim());
                }
            }
            // A prescription with fewer than two orders returns empty. Callers then draw no
            // bracket and print content and dosage together.
            if (lstRecipe.Count < 2)
            {
                return string.Empty;
            }

            int intLength = 0;
            string strOrderName = string.Empty;
            // Keeps the first longest name by character count: names of 5, 8 and 8 characters
            // return the first 8-character one.
            for (int i = 0; i < lstRecipe.Count; i++)
            {
                if (lstRecipe[i].Length > intLength)
                {
                    intLength = lstRecipe[i].Length;
                    strOrderName = lstRecipe[i];
                }
            }
            return strOrderName;
        }
        /// <summary>
        /// Parses a time and cuts it to the minute; an empty or unreadable value gives DateTime.MinValue.
        /// </summary>
        private DateTime m_dtmParseToMinute(string p_strTime)
        {
            DateTime dtmTime;
            if (!DateTime.TryParse(p_strTime, out dtmTime))
            {
                return DateTime.MinValue;
            }
            // Round-tripping through the minute format drops the seconds: 08:30:45 becomes
            // 08:30:00.
            return DateTime.Parse(dtmTime.ToString("yyyy-MM-dd HH:mm"));
        }
        #endregion

        #region IDisposable Member
        /// <summary>
        /// Call after the last print job. It disposes the title and time fonts, drops the cached
        /// page arguments and disposes the bitmap they draw on.
        /// </summary>
        public void Dispose()
        {
            m_fntLargeTitle.Dispose();
            m_fntSmallTitle.Dispose();
            m_fntTimeTitle.Dispose();
            m_fntTimeContent.Dispose();

            m_fntBoldTitle.Dispose();
            if (m_eBitmapCase != null)
            {
                m_eBitmapCase = null;
            }
            if (m_objBitmapCache != null)
            {
                m_objBitmapCache.Dispose();
                m_objBitmapCache = null;
            }
        }

        #endregion

        #region Print
        /// <summary>
        ///     输出页面内容
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private int m_mthPrintContent(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws one page of order rows and returns the y below the last row, or 0 when
            // m_dtData is null or empty. Before the rows it draws the footer page number and the
            // optional signature prompts. Rows start at m_intIndex. When a row pushes the y past
            // c_intBottom and rows remain, it advances m_intIndex, raises m_intNowRow, sets
            // HasMorePages and returns. After the final row it adds filler rules, sets
            // HasMorePages false and clears m_intIsPaperFeed.
            int intMarginLeft = 30;
            // Parameter 4079 at 2 or 3 takes the left edge from the printer's hard margin, the
            // same source the ESDong header uses.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"  
                || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
            {
                clsPhyPointSize chyPointSize = new clsPhyPointSize(e);

                intMarginLeft = chyPointSize.HardMarginLeft;
            }

            // The first row's y is the margin plus the title height plus the sheet-name height
            // plus 96. A margin of 50 with heights 22 and 25 gives 193. The same expression is
            // evaluated again later to detect the first row of a page.
            SizeF szTemp = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);
            float y = m_intTopMargin + szTemp.Height;
            szTemp = e.Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
            int intTop = Convert.ToInt32(y + szTemp.Height + 96);
            // Row pitch, normally 30. The non-ESDong loop resets it for each row and, for wrapped
            // text, sets it to intHeight * 20, so two lines give 40.
            int intHEIGHT = 30;
            // Wrapped line count of the current order text, passed to DrawGorupRelation as dub.
            // Only the non-ZhongXin text paths reassign it, so its last value carries over to
            // later rows that do not set it.
            int intHeight = 1;
            int intRight = 800;
            // Parameter 4079 picks the footer layout on each page and turns off the signature
            // prompts for 0, 2 and 3. The Normal version then forces position 2.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")
            {
                m_intPosition = 1;
                m_blnPrintSign = false;
            }
            else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2" 
                  || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
            {

                m_intPosition = 3;
                m_blnPrintSign = false;
            }
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
            {
                m_intPosition = 2;
            }
            // RenMinYiYuan writes its own page line. The boxed page number is therefore drawn only
            // for other hjalririas, and not on a continued page that already holds printed rows.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.RenMinYiYuan)
            {
                if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
	            {
                    if (m_intPosition == 1)
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, 1100);
                    }
                    else if (m_intPosition == 2)
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 405, 1100);
                    }
                    else if (m_intPosition == 3)
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 393, 1100);
                    }
                    else
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, Convert.ToInt32(m_intTopMargin * 75 / 50));
                    }
	            }

            }
            // The page box text leaves a gap for the number drawn above. Position 1 puts the box
            // at 670 and the number at 705, and position 2 puts them at 370 and 405.
            if (!m_printContentOnly)
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.RenMinYiYuan)
                {
                    if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                    {
                        if (m_intPosition == 1)
                        {
                            e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, 1100);
                        }
                        else if (m_intPosition == 2)
                        {
                            e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 370, 1100);
                        }
                        else if (m_intPosition == 3)
                        {
                            e.Graphics.DrawString("第   页", m_fntSmallTitle, Brushes.Black, 370, 1100);
                        }
                        else
                        {
                            e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, Convert.ToInt32(m_intTopMargin * 75 / 50));
                        }
                    }
                }
            }
            Font fntTmp = new Font("宋体", 11.5f);
            PrintPageEventArgs ee = e;

            // The signature prompts sit 160 and 130 units above the page's bottom edge, measured
            // from PageBounds rather than from c_intBottom.
            if (m_blnPrintSign)
            {
                e.Graphics.DrawString("如经核实上述情况属实，请签名。", fntTmp, Brushes.Black, 30, ee.PageBounds.Bottom- 160);
                e.Graphics.DrawString("主管医师签名：________________                                责任护士签名：________________", fntTmp, Brushes.Black, 30, ee.PageBounds.Bottom - 130);
            }

            DataTable dtbValues = new DataTable();
            dtbValues = m_dtData;
            // No data: HasMorePages is set false and 0 is returned, so the caller draws the
            // one-argument header.
            if (dtbValues == null)
            {
                e.HasMorePages = false;
                return 0;
            }
            if (!(dtbValues.Rows.Count > 0))
            {
                e.HasMorePages = false;
                return 0;
            }

            // LineLimit lays out only lines that fit the rectangle completely, so a 25-high box
            // shows just the lines that fit whole.
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            // 7 pt font for signer names longer than four characters, which are split onto two
            // lines.
            Font fntSmall = new Font("宋体", 7);
            // ESDong layout: start date and time, content, start doctor, execution date, time and
            // nurse, then stop date, time, doctor and nurse. All other hjalririas take the branch
            // further down.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ESDong)
            {
                // content2 lives outside the loop, so with a setting 9002 other than 1 or 2 it
                // stays empty for every row.
                string content2 = "";
                int count = dtbValues.Rows.Count;
                // The loop resumes at m_intIndex. Each exit that starts a new page increments it
                // by hand, because the loop's own increment does not run on return.
                for (; m_intIndex < dtbValues.Rows.Count; m_intIndex++)
                {
                    if (flag == "1")
                    {
                        content2 = dtbValues.Rows[m_intIndex]["ORDERNAME"].ToString().Trim();
                    }
                    if (flag == "2")
                    {
                        content2 = dtbValues.Rows[m_intIndex]["mednormalname_vchr"].ToString().Trim();
                        if (content2 == "")
                        {
                            content2 = dtbValues.Rows[m_intIndex]["ORDERNAME"].ToString().Trim() + " (商品名)";
                        }
                    }
                    string sRecipeNo = dtbValues.Rows[m_intIndex]["RECIPENO"].ToString().Trim();
                    string sDosage = dtbValues.Rows[m_intIndex]["dosage"].ToString().Trim();
                    string nurse = dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim();
                    string stopDate = string.Empty;
                    string stopTime = string.Empty;
                    string doc = dtbValues.Rows[m_intIndex]["enddoctor"].ToString().Trim();
                    string stopNurse = dtbValues.Rows[m_intIndex]["endnurse"].ToString().Trim();
                    int intEnd = 0;
                    int intBegin = 0;
                    // intEnd marks a row whose next pitch crosses the bottom, and intBegin marks
                    // the first row of a page. Either one forces names instead of the ".."
                    // same-as-neighbour mark, so names show at the top and bottom of every page.
                    if (intTop + intHEIGHT > c_intBottom)
                    {
                        intEnd = 1;
                    }
                    if (intTop == Convert.ToInt32(y + szTemp.Height + 96))
                    {
                        intBegin = 1;
                    }
                    // Order content starts 86 units right of the left edge, after the start date
                    // and time columns.
                    int intTmp = intMarginLeft + 86; //86边距
                    // On a continued print, a row is not redrawn when the record at its index has
                    // the same orderId and isPrint "1". A row that was not stopped only has its
                    // space skipped; a stopped row gets just its stop date, time and signers.
                    // Comparing orderId ensures the record at this index belongs to the same
                    // order.
                    if (PrintOrderContinue && isExistsPrintedOrderInCurrentPage(m_intPage))
                    {
                        if (dicOrderPrintRecrod.ContainsKey(m_intIndex))
                        {
                            OrderPrintRecord objOrderPrintRecord = dicOrderPrintRecrod[m_intIndex];
                            if (objOrderPrintRecord.orderId == dtbValues.Rows[m_intIndex]["orderid"].ToString().Trim())
                            {
                                if (objOrderPrintRecord.isPrint == "1")//打印过
                                {
                                    if (objOrderPrintRecord.isStopOrder == "0")//打印过的且本次打印未停止的医嘱直接不做处理
                                    {
                                        // Skipping still advances one pitch, so later rows keep
                                        // their line positions, and the page-break test is the
                                        // same as for a drawn row.
                                        intTop += intHEIGHT;
                                        m_blnIsNewPage = false;
                                        if (intTop > c_intBottom && m_intIndex < dtbValues.Rows.Count - 1)
                                        {
                                            m_intIndex++;
                                            m_blnIsNewPage = true;
                                            e.HasMorePages = true;
                                            m_intNowRow++;
                                            return intTop;
                                        }
                                        continue;
                                    }
                                    else//已停止的医嘱进入逻辑打印
                                    {
                                        // The stop time is split into "yyyy-MM-dd" and "HH:mm"; a
                                        // MinValue result leaves both empty.
                                        DateTime tmpTime = DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim());
                                        if (tmpTime != DateTime.MinValue)
                                        {
                                            stopDate = tmpTime.ToString("yyyy-MM-dd");
                                            stopTime = tmpTime.ToString("HH:mm");
                                        }

                                        // Parameter 4079 at 2 leaves the stop signer cells blank,
                                        // 3 prints names or "..", and any other value splits long
                                        // names.
                                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
                                        {
                                            e.Graphics.DrawString("", m_fntSmallContent, m_bruName, intMarginLeft + 672, intTop + 9); //停医嘱医师
                                            e.Graphics.DrawString("", m_fntSmallContent, m_bruName, intMarginLeft + 726, intTop + 9); //停医嘱护士
                                        }
                                        else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                                        {
                                            if (!String.IsNullOrEmpty(doc)) //停医嘱医师
                                            {
                                                // ".." replaces the name when the previous and next
                                                // rows share this row's stop minute and signer and
                                                // the row is not at a page edge. If rows 4, 5 and 6
                                                // were stopped at 10:05 by one doctor, they show a
                                                // name, "..", and a name.
                                                if (intEnd == 0 && intBegin == 0 && m_intIndex > 0 
                                                    && m_dtmParseToMinute(dtbValues.Rows[m_intIndex - 1]["endtime"].ToString().Trim()) 
                                                    == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                                    && dtbValues.Rows[m_intIndex - 1]["enddoctor"].ToString().Trim() == dtbValues.Rows[m_intIndex]["enddoctor"].ToString().Trim()) 
                                                {
                                                    if ((m_intIndex + 1) < dtbValues.Rows.Count && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                                        == m_dtmParseToMinute(dtbValues.Rows[m_intIndex + 1]["endtime"].ToString().Trim()) 
                                                        && dtbValues.Rows[m_intIndex]["enddoctor"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["enddoctor"].ToString().Trim()) //停医嘱医师
                                                    {
                                                        e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intMarginLeft + 692, intTop - 4);
                                                    }
                                                    else
                                                    {
                                                        e.Graphics.DrawString(doc, m_fntSmallContent, m_bruName, intMarginLeft + 680, intTop - 9);

                                                    }
                                                }
                                                else
                                                {
                                                    e.Graphics.DrawString(doc, m_fntSmallContent, m_bruName, intMarginLeft + 680, intTop - 9);

                                                }
                                            }
                                            if (!String.IsNullOrEmpty(stopNurse)) //停医嘱护士
                                            {
                                                if (intEnd == 0 && intBegin == 0 && m_intIndex > 0 
                                                    && m_dtmParseToMinute(dtbValues.Rows[m_intIndex - 1]["endtime"].ToString().Trim()) 
                                                    == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                                    && dtbValues.Rows[m_intIndex - 1]["endnurse"].ToString().Trim() == dtbValues.Rows[m_intIndex]["endnurse"].ToString().Trim())
                                                {
                                                    if ((m_intIndex + 1) < dtbValues.Rows.Count 
                                                        && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                                        == m_dtmParseToMinute(dtbValues.Rows[m_intIndex + 1]["endtime"].ToString().Trim()) 
                                                        && dtbValues.Rows[m_intIndex]["endnurse"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["endnurse"].ToString().Trim()) 
                                                    {
                                                        e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intMarginLeft + 738, intTop - 4);
                                                    }
                                                    else
                                                    {
                                                        e.Graphics.DrawString(stopNurse, m_fntSmallContent, m_bruName, intMarginLeft + 726, intTop - 9);
                                                    }
                                                }
                                                else
                                                {
                                                    e.Graphics.DrawString(stopNurse, m_fntSmallContent, m_bruName, intMarginLeft + 726, intTop - 9);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Names over four characters are split after the first
                                            // '/', or else after the fifth character, and drawn in
                                            // 7 pt. "ABCDEFG" becomes "ABCDE" and "FG"; "AB/CDE"
                                            // becomes "AB/" and "CDE". Shorter names use the 9 pt
                                            // font, 13 units lower.
                                            string nTemp2 = string.Empty;
                                            int len = -1;
                                            if (doc.Length > 4) //停医嘱医师
                                            {
                                                nTemp2 = doc;
                                                len = nTemp2.IndexOf('/');
                                                if (len > -1)
                                                    nTemp2 = nTemp2.Insert(len + 1, "\n");
                                                else
                                                    nTemp2 = nTemp2.Insert(5, "\n");

                                                e.Graphics.DrawString(nTemp2, fntSmall, m_bruName, intMarginLeft + 672, intTop - 4);
                                            }
                                            else
                                                e.Graphics.DrawString(doc, m_fntSmallContent, m_bruName, intMarginLeft + 672, intTop + 9);
                                            if (stopNurse.Length > 4) //停医嘱护士
                                            {
                                                nTemp2 = stopNurse;
                                                len = nTemp2.IndexOf('/');
                                                if (len > -1)
                                                    nTemp2 = nTemp2.Insert(len + 1, "\n");
                                                else
                                                    nTemp2 = nTemp2.Insert(5, "\n");

                                                e.Graphics.DrawString(nTemp2, fntSmall, m_bruName, intMarginLeft + 726, intTop - 4);
                                            }
                                            else
                                                e.Graphics.DrawString(stopNurse, m_fntSmallContent, m_bruName, intMarginLeft + 726, intTop + 9);
                                        }                                      

                                        // The stop date is centred in a 40-wide box starting 602
                                        // right of the edge, and the stop time follows at 640.
                                        StringFormat format3 = new StringFormat();
                                        format3.Alignment = StringAlignment.Center;
                                        format3.LineAlignment = StringAlignment.Center;
                                        RectangleF stopD = new RectangleF(new Point(intMarginLeft + 602, intTop - 9), new Size(40, intHEIGHT));
                                        e.Graphics.DrawString(stopDate, m_fntTimeContent, Brushes.Black, stopD, format3);
                                        e.Graphics.DrawString(stopTime, m_fntTimeContent, Brushes.Black, intMarginLeft + 640, intTop); //停医嘱时间
                                        intTop += intHEIGHT;
                                        m_blnIsNewPage = false;
                                        if (intTop > (c_intBottom) && m_intIndex < dtbValues.Rows.Count - 1)
                                        {
                                            m_intIndex++;
                                            m_blnIsNewPage = true;
                                            e.HasMorePages = true;
                                            m_intNowRow++;
                                            return intTop;
                                        }
                                        continue;
                                    }
                                }
                            }
                        }
                    }

                    // Ordinary rows get stop details, start time, bracket and content. Operator,
                    // transfer and reforming rows take the separator branch below.
                    if (!IsAfterOperator(dtbValues, m_intIndex)
                    && !IsAfterTransfer(dtbValues, m_intIndex)
                    && !IsReformingOrder(dtbValues, m_intIndex))
                    {
                        #region 打印医嘱停止信息
                        try
                        {
                            // Parse failures are swallowed, so an order with an empty stop time
                            // leaves its stop cells blank.
                            DateTime tmpTime = DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim());
                            if (tmpTime != DateTime.MinValue)
                            {
                                stopDate = tmpTime.ToString("yyyy-MM-dd");
                                stopTime = tmpTime.ToString("HH:mm");
                            }
                        }
                        catch
                        {
                        }

                        // Same 4079 rules for the stop signers as on the continued-print path
                        // above.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
                        {
                            e.Graphics.DrawString("", m_fntSmallContent, m_bruName, intMarginLeft + 672, intTop + 9);  //停医嘱医师
                            e.Graphics.DrawString("", m_fntSmallContent, m_bruName, intMarginLeft + 726, intTop + 9);   //停医嘱护士
                        }
                        else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                        {
                            if (!String.IsNullOrEmpty(doc)) //停医嘱医师
                            {
                                if (intEnd == 0 && intBegin == 0 && m_intIndex > 0 
                                    && m_dtmParseToMinute(dtbValues.Rows[m_intIndex - 1]["endtime"].ToString().Trim()) 
                                    == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                    && dtbValues.Rows[m_intIndex - 1]["enddoctor"].ToString().Trim() == dtbValues.Rows[m_intIndex]["enddoctor"].ToString().Trim()) //停医嘱医师
                                {
                                    if ((m_intIndex + 1) < dtbValues.Rows.Count && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                        == m_dtmParseToMinute(dtbValues.Rows[m_intIndex + 1]["endtime"].ToString().Trim()) 
                                        && dtbValues.Rows[m_intIndex]["enddoctor"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["enddoctor"].ToString().Trim())//停医嘱医师
                                        e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intMarginLeft + 692, intTop - 4);
                                    else
                                        e.Graphics.DrawString(doc, m_fntSmallContent, m_bruName, intMarginLeft + 680, intTop - 9);
                                }
                                else
                                    e.Graphics.DrawString(doc, m_fntSmallContent, m_bruName, intMarginLeft + 680, intTop - 9);
                            }
                            if (!String.IsNullOrEmpty(stopNurse)) //停医嘱护士
                            {
                                if (intEnd == 0 && intBegin == 0 && m_intIndex > 0 
                                    && m_dtmParseToMinute(dtbValues.Rows[m_intIndex - 1]["endtime"].ToString().Trim()) 
                                    == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                    && dtbValues.Rows[m_intIndex - 1]["endnurse"].ToString().Trim() == dtbValues.Rows[m_intIndex]["endnurse"].ToString().Trim())
                                {
                                    if ((m_intIndex + 1) < dtbValues.Rows.Count 
                                        && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                        == m_dtmParseToMinute(dtbValues.Rows[m_intIndex + 1]["endtime"].ToString().Trim()) 
                                        && dtbValues.Rows[m_intIndex]["endnurse"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["endnurse"].ToString().Trim())
                                        e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intMarginLeft + 738, intTop - 4);
                                    else
                                        e.Graphics.DrawString(stopNurse, m_fntSmallContent, m_bruName, intMarginLeft + 726, intTop - 9);
                                }
                                else
                                    e.Graphics.DrawString(stopNurse, m_fntSmallContent, m_bruName, intMarginLeft + 726, intTop - 9);
                            }
                        }
                        else
                        {
                            string nTemp2 = string.Empty;
                            int len = -1;
                            if (doc.Length > 4) //停医嘱医师
                            {
                                nTemp2 = doc;
                                len = nTemp2.IndexOf('/');
                                if (len > -1)
                                    nTemp2 = nTemp2.Insert(len + 1, "\n");
                                else
                                    nTemp2 = nTemp2.Insert(5, "\n");

                                e.Graphics.DrawString(nTemp2, fntSmall, m_bruName, intMarginLeft + 672, intTop - 4);
                            }
                            else
                                e.Graphics.DrawString(doc, m_fntSmallContent, m_bruName, intMarginLeft + 672, intTop + 9);
                            if (stopNurse.Length > 4) //停医嘱护士
                            {
                                nTemp2 = stopNurse;
                                len = nTemp2.IndexOf('/');
                                if (len > -1)
                                    nTemp2 = nTemp2.Insert(len + 1, "\n");
                                else
                                    nTemp2 = nTemp2.Insert(5, "\n");

                                e.Graphics.DrawString(nTemp2, fntSmall, m_bruName, intMarginLeft + 726, intTop - 4);
                            }
                            else
                                e.Graphics.DrawString(stopNurse, m_fntSmallContent, m_bruName, intMarginLeft + 726, intTop + 9);
                        }
                        StringFormat format4 = new StringFormat();
                        format4.Alignment = StringAlignment.Center;
                        format4.LineAlignment = StringAlignment.Center;
                        RectangleF stop = new RectangleF(new Point(intMarginLeft + 602, intTop - 9), new Size(40, intHEIGHT));
                        e.Graphics.DrawString(stopDate, m_fntTimeContent, Brushes.Black, stop, format4);
                        e.Graphics.DrawString(stopTime, m_fntTimeContent, Brushes.Black, intMarginLeft + 640, intTop); //停医嘱时间

                        try
                        {
                            StringFormat format2 = new StringFormat();
                            format2.Alignment = StringAlignment.Center;
                            format2.LineAlignment = StringAlignment.Center;
                            RectangleF rect2 = new RectangleF(new Point(intMarginLeft, intTop - 9), new Size(40, intHEIGHT));
                            // The start date goes in a 40-wide centred box and the short time 48
                            // units right of the edge. A STARTTIME that cannot be converted leaves
                            // both blank.
                            e.Graphics.DrawString(Convert.ToDateTime(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yyyy-MM-dd"), m_fntTimeContent, Brushes.Black, rect2, format2);
                            e.Graphics.DrawString(Convert.ToDateTime(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(), m_fntTimeContent, Brushes.Black, intMarginLeft + 48, intTop);
                        }
                        catch
                        {
                        }

                        // With parameter 4079 at 2 or 3, side lines running from just above the
                        // row to c_intBottom close the narrower frame. The loop body only acts on
                        // its last column, so they are drawn once per row.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"  
                            || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                        {
                            if (m_printContentOnly)
                            {
                            }
                            else
                            {
                                int length = dtbValues.Rows[m_intIndex].ItemArray.Length;
        
                                for (int j = 0; j < length; j++)
                                {
                                    if (j == length - 1)
                                    {
                                        if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                                        {
                                            e.Graphics.DrawLine(Pens.Black, intMarginLeft, intTop - 12, intMarginLeft, c_intBottom);
                                            e.Graphics.DrawLine(Pens.Black, intMarginLeft + 765, intTop - 12, intMarginLeft + 765, c_intBottom);
                                        }
                                    }
                                }
                            }
                        }

                        #endregion 打印医嘱停止信息

                        #region 组折线
                        // The bracket x is the longest grouped name's width plus the edge plus
                        // 100: a width of 150 with an edge of 30 gives 280.
                        string maxLengthString = GetMaxLength(dtbValues, sRecipeNo);
                        int intMaxLength = 0;
                        if (maxLengthString != string.Empty)
                        {
                            intMaxLength = (int)e.Graphics.MeasureString(maxLengthString, m_fntSmallTitle).Width + intMarginLeft + 100;
                            DrawGorupRelation(e, dtbValues, intMaxLength, m_intIndex, intTop, intHeight);
                        }
                        #endregion 组折线

                        if (m_intIndex > 0 && dtbValues.Rows[m_intIndex - 1]["RECIPENO"].ToString().Trim() == sRecipeNo)
                        {
                            e.Graphics.DrawString("    " + content2, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp, intTop, m_intNameWidth + 1000, 25), format);
                            //停医嘱划线
                            if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                            {
                                SizeF size = e.Graphics.MeasureString("    " + content2, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(size.Width ) + 2, intTop + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(size.Width) + 2, intTop + 8));
                            }
                        }
                        else
                        {
                            // Single-order rows print content and dosage together, and wrap when
                            // wider than doctorNameLeft - 85, which is 355 by default.
                            if (maxLengthString == string.Empty)
                            {
                                int intWidth = doctorNameLeft - 85;
                                string tmpStr = "  " + content2 + "   " + sDosage;
                                SizeF ssz = e.Graphics.MeasureString(tmpStr, m_fntSmallContent);

                                if (ssz.Width > intWidth)//医嘱内容判断
                                {
                                    string tmp1 = tmpStr.Remove(4);
                                    string tmp2 = tmpStr.Remove(0, 5);
                                    List<string> left = new List<string>();

                                    double hg = Math.Ceiling(ssz.Width / Convert.ToDouble(intWidth)) + 1D;
                                    string tmp = tmpStr;
                                    // The wrap looks for the longest prefix narrower than the
                                    // limit, starting by dropping one trailing character. The
                                    // rest, indented two spaces, becomes the next line. If the
                                    // rest is still too wide, the prefix is kept and the search
                                    // restarts on the rest.
                                    for (int t = 0; t < tmp.Length; t++)
                                    {
                                        string subtemp = tmp.Remove(tmp.Length - 1 - t);
                                        ssz = e.Graphics.MeasureString(subtemp, m_fntSmallContent);
                                        if (ssz.Width < intWidth)
                                        {
                                            tmp1 = subtemp;
                                            tmp2 = "  " + tmp.Remove(0, tmp1.Length);
                                            if ((e.Graphics.MeasureString(tmp2, m_fntSmallContent)).Width > intWidth)
                                            {
                                                //找到合适的就增加到集合
                                                left.Add(tmp1);
                                                tmp = tmp2;
                                                t = 0;
                                                continue;
                                            }
                                            else
                                            {
                                                left.Add(tmp1);
                                                left.Add(tmp2);
                                                break;
                                            }
                                        }
                                    }
                                    // Wrapped text uses a font half a point smaller, 8.5 pt from
                                    // 9.
                                    Font drugContnetSmall = new Font(m_fntSmallContent.FontFamily, (float)m_fntSmallContent.Size - 0.5f);
                                    ssz = e.Graphics.MeasureString(tmp1, drugContnetSmall);
                                    // Two lines are drawn at intTop - 9 and one line height lower.
                                    // With more than two lines, intTop moves down by (lines - 2) ×
                                    // height + 3: three lines of height 13 add 16, so the
                                    // following row starts lower.
                                    if (tmp2.Trim() != "" && left.Count == 2)
                                    {
                                        e.Graphics.DrawString(tmp1, drugContnetSmall, Brushes.Black, new RectangleF(intTmp, intTop - 9, m_intNameWidth + 1000, 25), format);
                                        e.Graphics.DrawString(tmp2, drugContnetSmall, Brushes.Black, new RectangleF(intTmp, ssz.Height + intTop - 9, m_intNameWidth + 1000, 25), format);
                                    }
                                    else if (left.Count > 2)
                                    {
                                        for (int t = 0; t < left.Count; t++)
                                        {
                                            e.Graphics.DrawString(left[t], drugContnetSmall, Brushes.Black, new RectangleF(intTmp, intTop + t * ssz.Height - 9, m_intNameWidth + 1000, 25), format);

                                        }
                                        intTop += Convert.ToInt16(Convert.ToDouble(left.Count - 2) * ssz.Height + 3);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("  " + content2 + "   " + sDosage, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp, intTop, m_intNameWidth + 1000, 25), format);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawString("  " + content2 + "   " + sDosage, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp, intTop, m_intNameWidth + 1000, 25), format);
                                }

                                // The strike-through length is measured on the unwrapped text in
                                // the 9 pt font.
                                if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1") //停医嘱划线
                                {
                                    SizeF size = e.Graphics.MeasureString("  " + content2 + "   " + sDosage, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(size.Width) + 2, intTop + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(size.Width) + 2, intTop + 8));
                                }
                            }
                            else
                            {
                                // First row of a grouped prescription: the name prints alone, and
                                // the dosage goes right of the bracket in a box 603 - bracket -
                                // 150 wide, or 100 wide when that would be negative. A bracket at
                                // 330 gives 123.
                                e.Graphics.DrawString("  " + content2, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp, intTop, m_intNameWidth + 1000, 25), format);
                                float maxwidth = 603 - intMaxLength - 150;
                                if (maxwidth < 0)
                                {
                                    maxwidth = 100;
                                }
                                e.Graphics.DrawString(sDosage, m_fntSmallContent, Brushes.Black, new RectangleF(intMaxLength + 10, intTop, maxwidth, 100), format);

                                if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                {
                                    SizeF size = e.Graphics.MeasureString("  " + content2 + sDosage, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(size.Width) + 2, intTop + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(size.Width) + 2, intTop + 8));
                                }

                            }
                        }
                    }
                    else
                    {
                        #region 打印医嘱停止操作信息
                        // With paper feed on, a separator row starts a new page. m_intIndex is
                        // left unchanged and m_intIsPaperFeed stores it, so the next page event
                        // draws the same row without breaking again. A separator at index 0 never
                        // forces a break, because m_intIsPaperFeed starts at 0.
                        if (m_IsPaperFeed && (m_intIsPaperFeed != m_intIndex))
                        {
                            m_blnIsNewPage = true;
                            e.HasMorePages = true;
                            m_intNowRow++;
                            m_intIsPaperFeed = m_intIndex;
                            if (m_blnOutHjalriria)
                            {
                                string strLast = "以下为空";
                                SizeF szTmp = e.Graphics.MeasureString(strLast, fntTmp);
                                int xTmp = intMarginLeft + (int)(ee.PageBounds.Width * 0.5 - szTmp.Width);
                                e.Graphics.DrawString(strLast, fntTmp, m_bruName, xTmp, intTop);
                            }

                            #region 打印表格线
                            if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                            {
                                // Filler rules run to the bottom every 30 units: with intTop 900
                                // and a bottom of 1096, (1096 - 900) / 30 = 6 lines.
                                int conTmp = (c_intBottom - intTop) / intHEIGHT;
                                if (conTmp > 0 && !m_printContentOnly)
                                {
                                    do
                                    {
                                        e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                                        intTop += intHEIGHT;
                                        conTmp--;
                                    } while (conTmp > 0);
                                }
                            }
                            else if (!frmPreview.m_blnContinuePrint)
                            {
                                int conTmp = (c_intBottom - intTop) / intHEIGHT;
                                if (conTmp > 0 && !m_printContentOnly)
                                {
                                    do
                                    {
                                        e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                                        intTop += intHEIGHT;
                                        conTmp--;
                                    } while (conTmp > 0);
                                }
                            }
                            #endregion 打印表格线

                            return intTop;
                        }

                        // The separator text starts twice its own width right of the content
                        // column, in the 10.5 pt font; text 60 wide starts 120 in.
                        SizeF tmpsize2 = e.Graphics.MeasureString(content2, m_fntSmallTitle);
                        PointF ptName = new PointF(intTmp + 2 * tmpsize2.Width, intTop);
                        SizeF szName = new SizeF(m_intNameWidth + 1000 - 2 * tmpsize2.Width, 25f);
                        RectangleF rtName = new RectangleF(ptName, szName);
                        e.Graphics.DrawString(content2, m_fntSmallTitle, Brushes.Black, rtName, format);
                        #endregion 打印医嘱停止操作信息

                        // A rule 4 units above the separator sets it apart. With parameter 4079 at
                        // 2 or 3 the rule stops at + 765 and short side lines are added.
                        if (!m_printContentOnly)
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"  
                                    || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop - 4), new Point(intMarginLeft + 765, intTop - 4));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop - 14), new Point(intMarginLeft, intTop + 36));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft + 765, intTop - 14), new Point(intMarginLeft + 765, intTop + 36));
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop - 4), new Point(intRight, intTop - 4));
                                }
                            }
                        }
                    }
                    intTmp += m_intNameWidth + 3;

                    #region 打印医嘱医师
                    // Start doctor: parameter 4079 at 2 leaves it blank, 3 prints the name or ".."
                    // when both neighbours share the minute and doctor, and any other value splits
                    // long names.
                    if (m_blnPrintDocName)
                    {
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
                        {
                            e.Graphics.DrawString("", m_fntSmallContent, m_bruName, intMarginLeft + doctorNameLeft, intTop + 9);
                        }
                        else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                        {
                            if (!String.IsNullOrEmpty(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim()))
                            {
                                // For this hjalriria id the doctor name is right-aligned in a box
                                // ending at x 490. With a left edge of 30 and doctorNameLeft 415,
                                // the box starts at 450 and is 40 wide. The ".." is moved 9 units
                                // further left.
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
                                {
                                    StringFormat  stringForma = new StringFormat() { Alignment = StringAlignment.Far };
                                    RectangleF rect = new RectangleF(intMarginLeft + doctorNameLeft+5, intTop - 9 , 490 - (intMarginLeft + doctorNameLeft + 5 ), intHEIGHT - 9);

                                    // The start times of the neighbours are compared to the
                                    // minute, by formatting each value to minutes and parsing it
                                    // again.
                                    if (intEnd == 0 && intBegin == 0 && m_intIndex > 0 
                                        && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex - 1]["STARTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm")) 
                                        == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm")) 
                                        && dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim() == dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim())
                                    {
                                        if ((m_intIndex + 1) < dtbValues.Rows.Count 
                                            && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm")) 
                                            == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm")) 
                                            && dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString().Trim())
                                        {

                                                rect.Width = rect.Width - 9;
                                                e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, rect, stringForma);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallContent, m_bruName, rect, stringForma);
                                        }
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallContent, m_bruName, rect, stringForma);
                                    }

                                }
                                else
                                {
                                    if (intEnd == 0 && intBegin == 0 && m_intIndex > 0 
                                        && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex - 1]["STARTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm")) 
                                        == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm")) 
                                        && dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim() == dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim())
                                    {
                                        if ((m_intIndex + 1) < dtbValues.Rows.Count 
                                            && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm")) 
                                            == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm")) 
                                            && dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString().Trim())
                                        {
                                            e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intMarginLeft + doctorNameLeft + 7, intTop - 4);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallContent, m_bruName, intMarginLeft + doctorNameLeft + 5, intTop - 9);
                                        }
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallContent, m_bruName, intMarginLeft + doctorNameLeft + 5, intTop - 9);
                                    }
                                }
                            }
                        } 
                        else
                        {
                            // Same split as for the stop signers: over four characters, break
                            // after the first '/' or the fifth character and use 7 pt.
                            if (dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim().Length > 4)
                            {
                                string txtTemp = dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
                                int len = txtTemp.IndexOf('/');
                                if (len > -1)
                                    txtTemp = txtTemp.Insert(len + 1, "\n");
                                else
                                    txtTemp = txtTemp.Insert(5, "\n");

                                e.Graphics.DrawString(txtTemp, fntSmall, m_bruName, intMarginLeft + doctorNameLeft, intTop - 4);
                            }
                            else
                                e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallContent, m_bruName, intMarginLeft + doctorNameLeft, intTop + 9);
                        }  
                    }
                    #endregion 打印医嘱医师

                    #region 打印医嘱执行信息
                    // The execution cells come from the StartDate column as "MM-dd" and "HH:mm". A
                    // parse failure leaves both null.
                    string nTmp1 = null;
                    string nTmp2 = null;
                    try
                    {
                        DateTime tmpTime = DateTime.Parse(dtbValues.Rows[m_intIndex]["StartDate"].ToString().Trim());
                        if (tmpTime != DateTime.MinValue)
                        {
                            nTmp1 = tmpTime.ToString("MM-dd");
                            nTmp2 = tmpTime.ToString("HH:mm");
                        }
                    }
                    catch
                    {

                    }
                    // The execution nurse follows the same 4079 rules as the start doctor, with
                    // ".." at + 573 and names at + 559.
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
                    {
                        e.Graphics.DrawString("", m_fntSmallContent, m_bruName, intMarginLeft + 559, intTop + 9); //执行护士
                    }
                    else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                    {
                        if (!String.IsNullOrEmpty(dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim())) //执行护士
                        {
                            if (intEnd == 0 && intBegin == 0 && m_intIndex > 0 
                                && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex - 1]["STARTTIME"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                && dtbValues.Rows[m_intIndex - 1]["startnurse"].ToString().Trim() == dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim()) 
                            {
                                if ((m_intIndex + 1) < dtbValues.Rows.Count 
                                    && DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                    == DateTime.Parse(DateTime.Parse(dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm")) 
                                    && dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["startnurse"].ToString().Trim()) 
                                {
                                    e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intMarginLeft + 573, intTop - 4);
                                }
                                else
                                    e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim(), m_fntSmallContent, m_bruName, intMarginLeft + 559, intTop - 9);
                            }
                            else
                                e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim(), m_fntSmallContent, m_bruName, intMarginLeft + 559, intTop - 9);
                        }
                    }
                    else
                    {
                        if (dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim().Length > 4)
                        {
                            string txtTemp = dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim();
                            int len = txtTemp.IndexOf('/');
                            if (len > -1)
                                txtTemp = txtTemp.Insert(len + 1, "\n");
                            else
                                txtTemp = txtTemp.Insert(5, "\n");

                            e.Graphics.DrawString(txtTemp, fntSmall, m_bruName, intMarginLeft + 559, intTop - 4);
                        }
                        else
                            e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim(), m_fntSmallContent, m_bruName, intMarginLeft + 559, intTop + 9);
                    }
                    // The execution date sits at + 490 and the time at + 526, inside the execution
                    // band that ends at 605.
                    e.Graphics.DrawString(nTmp1, m_fntTimeContent, m_bruName, intMarginLeft + 490, intTop);//执行医嘱日期
                    e.Graphics.DrawString(nTmp2, m_fntTimeContent, m_bruName, intMarginLeft + 526, intTop);//执行医嘱时间
                    #endregion 打印医嘱执行信息

                    #region 打印表格线
                    // Row rule 20 below the row's y. On continued printing, while
                    // m_intContinuePage is at least m_intNowRow, it is drawn only when
                    // m_blDoctorOrderPrint is 1 or 2. Otherwise it is drawn; for 4079 values other
                    // than 2 or 3, only while still above c_intBottom.
                    if (!m_printContentOnly)
                    {
                        if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                        {
                            if (frmPreview.m_blnContinuePrint && !(frmPreview.m_intContinuePage < m_intNowRow))
                            {
                                if (frmPreview.m_blDoctorOrderPrint == 1 || frmPreview.m_blDoctorOrderPrint == 2)
                                {
                                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"  
                                        || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                                    {
                                        e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intMarginLeft + 765, intTop + intHEIGHT - 10));
                                    }
                                    else
                                        e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                                }
                            }
                            else
                            {
                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"  
                                    || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intMarginLeft + 765, intTop + intHEIGHT - 10));
                                }
                                else if (intTop + intHEIGHT < c_intBottom)
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                            }

                        }

                        m_intFormatY += intTop + intHEIGHT - 10;

                    }
                    #endregion

                    // Each row index gets one record, on its first drawing. isStopOrder is "1"
                    // unless the stop time is before printorderdat: stopped at 10:00 and printed
                    // at 11:00 gives "0". An empty stop time parses to MinValue, so it gives "0"
                    // whenever a print time exists, and an empty printorderdat keeps "1".
                    if (!dicOrderPrintRecrod.ContainsKey(m_intIndex))
                    {

                        DateTime tmpTime;
                        DateTime.TryParse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim(), out tmpTime);
                        int isStopOrder = 1;                        
                        string printTime = dtbValues.Rows[m_intIndex]["printorderdat"].ToString();
                        if (!string.IsNullOrWhiteSpace(printTime))
                        {
                            if (tmpTime < DateTime.Parse(printTime))
                            {
                                isStopOrder = 0;
                            }                  
                        }
                        // intYPos keeps the row's top, 13 above its text y, and intPages the page
                        // on which it was drawn.
                        dicOrderPrintRecrod.Add(m_intIndex, new OrderPrintRecord() { orderId = dtbValues.Rows[m_intIndex]["orderid"].ToString().Trim(), isPrint = dtbValues.Rows[m_intIndex]["isprint"].ToString().Trim(), orderName = content2, intYPos = intTop - 13, intPages = m_intPage, isStopOrder = isStopOrder.ToString() });
                    }
                    // Advance one pitch. If that passes c_intBottom and rows remain, move
                    // m_intIndex on and break the page. A last row past the bottom just ends the
                    // loop, and the filler count below is then not positive.
                    intTop += intHEIGHT;
                    m_blnIsNewPage = false;
                    if (intTop > (c_intBottom) && m_intIndex < dtbValues.Rows.Count - 1)
                    {
                        m_intIndex++;
                        m_blnIsNewPage = true;
                        e.HasMorePages = true;
                        m_intNowRow++;
                        return intTop;
                    }
                }
                // After the final row: the optional "以下为空" marker and filler rules down to the
                // bottom, using the same frame rule as the header.
                if (m_blnOutHjalriria)
                {
                    string strLast = "以下为空";
                    SizeF szTmp = e.Graphics.MeasureString(strLast, fntTmp);
                    int xTmp = intMarginLeft + (int)(ee.PageBounds.Width * 0.5 - szTmp.Width);
                    e.Graphics.DrawString(strLast, fntTmp, m_bruName, xTmp, intTop);
                }

                #region 打印表格线
                if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                {
                    int conTmp = (c_intBottom - intTop) / intHEIGHT;
                    if (conTmp > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"  
                                    || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intMarginLeft + 765, intTop + intHEIGHT - 10));
                                }
                                else
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                            }

                            intTop += intHEIGHT;
                            conTmp--;
                        }
                        while (conTmp > 0);
                    }
                }
                else if (!frmPreview.m_blnContinuePrint)
                {
                    int conTmp = (c_intBottom - intTop) / intHEIGHT;
                    if (conTmp > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2" 
                                    || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intMarginLeft + 765, intTop + intHEIGHT - 10));
                                }
                                else
                                    e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                            }

                            intTop += intHEIGHT;
                            conTmp--;
                        }
                        while (conTmp > 0);
                    }
                }

                #endregion 打印表格线
            }
            else
            {
                #region 中心原版
                // Layout for every hjalriria except ESDong, with ZhongXin, RenMinYiYuan and Normal
                // variations. Column offsets: start date 0, time 48, start doctor 85, nurse 138,
                // content 185, stop date 586, time 621, stop doctor 656, stop nurse 706 or 711.
                string content2 = "";
                // count bounds the next-row lookups in the signer checks.
                int count = dtbValues.Rows.Count;
                for (; m_intIndex < dtbValues.Rows.Count; m_intIndex++)
                {
                    if (flag == "1")
                    {
                        content2 = dtbValues.Rows[m_intIndex]["ORDERNAME"].ToString().Trim();
                    }
                    if (flag == "2")
                    {
                        content2 = dtbValues.Rows[m_intIndex]["mednormalname_vchr"].ToString().Trim();
                        if (content2 == "")
                        {
                            content2 = dtbValues.Rows[m_intIndex]["ORDERNAME"].ToString().Trim() + " (商品名)";
                        }
                    }
                    string sRecipeNo = dtbValues.Rows[m_intIndex]["RECIPENO"].ToString().Trim();
                    string no = "";
                    // Outside the Normal version, the RECIPENO is prefixed to single-order and
                    // group-leading text: "12" and "Name" print as "  12Name".
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
                    {
                        no = "";
                    }
                    else
                    {
                        no = sRecipeNo;
                    }
                    string dosage = dtbValues.Rows[m_intIndex]["dosage"].ToString().Trim();
                    string nurse = dtbValues.Rows[m_intIndex]["startnurse"].ToString().Trim();
                    string stopDate = string.Empty;
                    string stopTime = string.Empty;
                    string doc = dtbValues.Rows[m_intIndex]["enddoctor"].ToString().Trim();
                    string stopNurse = dtbValues.Rows[m_intIndex]["endnurse"].ToString().Trim();
                    string startdoctor = dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
                    string startTime = dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim();
                    // Content starts 185 right of the edge, after the start date, time, doctor and
                    // nurse columns.
                    int intTmp = intMarginLeft + 185;

                    if (!IsAfterOperator(dtbValues, m_intIndex)
                        && !IsAfterTransfer(dtbValues, m_intIndex)
                        && !IsReformingOrder(dtbValues, m_intIndex))
                    {
                        #region 打印医嘱停止信息
                        try
                        {
                            DateTime tmpTime = DateTime.Parse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim());
                            if (tmpTime != DateTime.MinValue)
                            {
                                stopDate = tmpTime.ToString("yyyy-MM-dd");
                                stopTime = tmpTime.ToString("HH:mm");
                            }
                        }
                        catch
                        {
                        }

                        StringFormat format3 = new StringFormat();
                        format3.Alignment = StringAlignment.Center;
                        format3.LineAlignment = StringAlignment.Center;
                        // The stop date is centred in a 40-wide box at + 586, and the time is
                        // drawn at + 621.
                        RectangleF stop = new RectangleF(new Point(intMarginLeft + 586, intTop - 9), new Size(40, intHEIGHT));
                        e.Graphics.DrawString(stopDate, m_fntTimeContent, Brushes.Black, stop, format3);
                        e.Graphics.DrawString(stopTime, m_fntTimeContent, Brushes.Black, intMarginLeft + 621, intTop); //停医嘱时间
                        #endregion 打印医嘱停止信息

                        #region 打印执行护士及停医嘱签名
                        if (m_blnPrintDocName)
                        {
                            bool blnRenMin = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan;
                            // Names sit on the row's y for RenMinYiYuan and the Normal version,
                            // and 9 lower elsewhere.
                            int intNameTop = (blnRenMin || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal)) ? intTop : intTop + 9;
                            if (m_intIndex > 0)
                            {
                                DataRow drPre = dtbValues.Rows[m_intIndex - 1];
                                DataRow drCur = dtbValues.Rows[m_intIndex];
                                // blnInside excludes the first and last rows of a page, and
                                // blnNeighbourPlain excludes rows next to a separator, so such
                                // rows always show their names.
                                bool blnInside = intTop + intHEIGHT < c_intBottom && intTop != Convert.ToInt32(y + szTemp.Height + 96);
                                bool blnNeighbourPlain = !IsAfterOperator(dtbValues, m_intIndex - 1)
                                    && !IsAfterTransfer(dtbValues, m_intIndex - 1)
                                    && !IsAfterOperator(dtbValues, m_intIndex + 1)
                                    && !IsAfterTransfer(dtbValues, m_intIndex + 1)
                                    && !IsReformingOrder(dtbValues, m_intIndex + 1)
                                    && !IsReformingOrder(dtbValues, m_intIndex - 1);

                                //执行护士
                                bool blnSameNurse;
                                // The nurse is replaced by the dotted mark only when the previous
                                // and next rows have the same non-empty name; RenMinYiYuan also
                                // requires the same executedate_dat on all three rows.
                                if (blnRenMin)
                                {
                                    blnSameNurse = nurse == drPre["startnurse"].ToString().Trim() && nurse != ""
                                        && drCur["executedate_dat"].ToString().Trim() == drPre["executedate_dat"].ToString().Trim()
                                        && m_intIndex + 1 < count && nurse == dtbValues.Rows[m_intIndex + 1]["startnurse"].ToString()
                                        && drCur["executedate_dat"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["executedate_dat"].ToString().Trim()
                                        && blnInside;
                                }
                                else
                                {
                                    blnSameNurse = nurse == drPre["startnurse"].ToString().Trim() && nurse != ""
                                        && m_intIndex + 1 < count && nurse == dtbValues.Rows[m_intIndex + 1]["startnurse"].ToString()
                                        && blnInside;
                                }
                                if (blnSameNurse)
                                    m_mthDrawSameMark(e, intMarginLeft + 155, intTop);
                                else
                                    e.Graphics.DrawString(nurse, m_fntSmallNameTitle, m_bruName, intMarginLeft + 138, intNameTop);

                                //停医嘱医师
                                bool blnSameStopDoctor;
                                // The stop doctor uses the same rule, with endtime for
                                // RenMinYiYuan and with neighbours that must not be separators.
                                if (blnRenMin)
                                {
                                    blnSameStopDoctor = doc == drPre["enddoctor"].ToString().Trim() && doc != ""
                                        && drCur["endtime"].ToString().Trim() == drPre["endtime"].ToString().Trim()
                                        && m_intIndex + 1 < count && doc == dtbValues.Rows[m_intIndex + 1]["enddoctor"].ToString()
                                        && drCur["endtime"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["endtime"].ToString().Trim()
                                        && blnInside && blnNeighbourPlain;
                                }
                                else
                                {
                                    blnSameStopDoctor = doc == drPre["enddoctor"].ToString().Trim() && doc != ""
                                        && m_intIndex + 1 < count && doc == dtbValues.Rows[m_intIndex + 1]["enddoctor"].ToString()
                                        && blnInside && blnNeighbourPlain;
                                }
                                if (blnSameStopDoctor)
                                    m_mthDrawSameMark(e, intMarginLeft + 668, intTop);
                                else
                                    e.Graphics.DrawString(doc, m_fntSmallNameTitle, m_bruName, intMarginLeft + 656, intNameTop);

                                //停医嘱护士
                                bool blnSameStopNurse;
                                // The stop nurse works the same way, with confirm_dat for
                                // RenMinYiYuan. The name goes to + 706 there and + 711 elsewhere.
                                if (blnRenMin)
                                {
                                    blnSameStopNurse = stopNurse == drPre["endnurse"].ToString().Trim() && stopNurse != ""
                                        && drCur["confirm_dat"].ToString().Trim() == drPre["confirm_dat"].ToString().Trim()
                                        && m_intIndex + 1 < count && stopNurse == dtbValues.Rows[m_intIndex + 1]["endnurse"].ToString()
                                        && drCur["confirm_dat"].ToString().Trim() == dtbValues.Rows[m_intIndex + 1]["confirm_dat"].ToString().Trim()
                                        && blnInside && blnNeighbourPlain;
                                }
                                else
                                {
                                    blnSameStopNurse = stopNurse == drPre["endnurse"].ToString().Trim() && stopNurse != ""
                                        && m_intIndex + 1 < count && stopNurse == dtbValues.Rows[m_intIndex + 1]["endnurse"].ToString()
                                        && blnInside && blnNeighbourPlain;
                                }
                                if (blnSameStopNurse)
                                    m_mthDrawSameMark(e, intMarginLeft + 730, intTop);
                                else
                                    e.Graphics.DrawString(stopNurse, m_fntSmallNameTitle, m_bruName, intMarginLeft + (blnRenMin ? 706 : 711), intNameTop);
                            }
                            else
                            {
                                // The first table row prints all three names, with the stop nurse
                                // at + 706.
                                e.Graphics.DrawString(nurse, m_fntSmallNameTitle, m_bruName, intMarginLeft + 138, intNameTop);
                                e.Graphics.DrawString(doc, m_fntSmallNameTitle, m_bruName, intMarginLeft + 656, intNameTop);
                                e.Graphics.DrawString(stopNurse, m_fntSmallNameTitle, m_bruName, intMarginLeft + 706, intNameTop);
                            }
                        }
                        #endregion 打印执行护士及停医嘱签名

                        #region 打印开医嘱日期时间
                        try
                        {
                            int intRowEnd = 0;
                            int intRowBegin = 0;
                            if (intTop + intHEIGHT > c_intBottom)
                            {
                                intRowEnd = 1;
                            }
                            if (intTop == Convert.ToInt32(y + szTemp.Height + 96))
                            {
                                intRowBegin = 1;
                            }
                            // In this branch the hjalriria is never ESDong, so the condition
                            // holds. Every ordinary row prints its start date as a two-digit year
                            // with unpadded month and day, plus the short time.
                            if (IsShowLeft(dtbValues, m_intIndex, intRowEnd, intRowBegin) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ESDong)
                            {
                                e.Graphics.DrawString(DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yy-M-d"), m_fntTimeContent, Brushes.Black, intMarginLeft, intTop);
                                e.Graphics.DrawString(DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(), m_fntTimeContent, Brushes.Black, intMarginLeft + 48, intTop);
                            }
                            else if (!IsAfterOperator(dtbValues, m_intIndex) || !IsReformingOrder(dtbValues, m_intIndex))
                            {
                                Pen penDash = new Pen(Color.Black, 1f);
                                penDash.DashStyle = DashStyle.Dash;
                                e.Graphics.DrawLine(penDash, intMarginLeft + 25, intTop - 10, intMarginLeft + 25, intTop + intHEIGHT - 10);
                                e.Graphics.DrawLine(penDash, intMarginLeft + 60, intTop - 10, intMarginLeft + 60, intTop + intHEIGHT - 10);
                                m_mthDrawSameMark(e, intMarginLeft + 105, intTop);
                            }
                        }
                        catch
                        {
                        }
                        #endregion 打印开医嘱日期时间

                        #region 组折线
                        // Bracket position. ZhongXin uses the measured longest name plus the left
                        // edge plus 220. Other hjalririas cap the name width at 300, so with a left
                        // edge of 30 the bracket is never right of 550. Example: a width of 120
                        // gives 370.
                        string maxLengthString = GetMaxLength(dtbValues, sRecipeNo);
                        int intMaxLength = 0;
                        if (maxLengthString != string.Empty)
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZhongXin)
                            {
                                // ZhongXin places the bracket from the measured name width without
                                // a cap, and draws it here, before the text.
                                intMaxLength = (int)e.Graphics.MeasureString(maxLengthString, m_fntSmallTitle).Width + intMarginLeft + 220;
                                DrawGorupRelation(e, dtbValues, intMaxLength, m_intIndex, intTop, intHeight);
                            }
                            else
                            {
                                intMaxLength = 300 + intMarginLeft + 220;
                                if ((int)e.Graphics.MeasureString(maxLengthString, m_fntSmallTitle).Width < 300)
                                {
                                    intMaxLength = (int)e.Graphics.MeasureString(maxLengthString, m_fntSmallTitle).Width + intMarginLeft + 220;
                                }
                            }
                        }
                        #endregion 组折线

                        // Later orders of a prescription: ZhongXin prints them in the wide box.
                        // Other hjalririas wrap them in a 350-wide box, 25 high per line, with the
                        // line count (width + 350) / 350, so a width of 500 gives 2.
                        if (m_intIndex > 0 && dtbValues.Rows[m_intIndex - 1]["RECIPENO"].ToString().Trim() == sRecipeNo)
                        {
                            string strIndent = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal) ? "  " : "    ";
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZhongXin)
                            {
                                e.Graphics.DrawString(strIndent + content2, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp, intTop, m_intNameWidth + 1000, 25), format);
                                //停医嘱划线
                                if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                {
                                    SizeF size = e.Graphics.MeasureString(strIndent + content2, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(size.Width) + 2, intTop + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(size.Width) + 2, intTop + 8));
                                }

                            }       
                            else
                            {
                                SizeF ssz = e.Graphics.MeasureString(strIndent + content2, m_fntSmallContent);
                                intHeight = Convert.ToInt32(ssz.Width + 350) / 350;

                                string tmp2 = strIndent + content2;
                                e.Graphics.DrawString(tmp2, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp + 5, intTop, 350, 25 * intHeight), format);
                                //停医嘱划线
                                if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(ssz.Width) + 2, intTop + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(ssz.Width) + 2, intTop + 8));
                                }
                            }

                        }
                        else
                        {
                            // ZhongXin in the Normal version bounds single-order text at the stop
                            // column. With an edge of 30 the box is 30 + 585 - 215 = 400 wide.
                            if (maxLengthString == string.Empty)
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZhongXin)
                                {
                                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
                                    {
                                        e.Graphics.DrawString("  " + no + content2 + "   " + dosage, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp, intTop, intMarginLeft + 585 - intTmp, 25), format);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("  " + no + content2 + "   " + dosage, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp, intTop, m_intNameWidth + 1000, 25), format);
                                    }

                                    if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1") //停医嘱划线
                                    {
                                        SizeF size = e.Graphics.MeasureString("  " + no + content2 + "   " + dosage, m_fntSmallContent);
                                        e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(size.Width) + 2, intTop + 3));
                                        e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(size.Width) + 2, intTop + 8));
                                    }
                                }
                                else
                                {
                                    // Other hjalririas wrap in a 350-wide box: a width of 200
                                    // gives (200 + 350) / 350 = 1 line.
                                    SizeF ssz = e.Graphics.MeasureString("  " + no + content2 + "   " + dosage, m_fntSmallContent);
                                    intHeight = Convert.ToInt32(ssz.Width + 350) / 350;

                                    string tmp2 = "  " + no + content2 + "   " + dosage;
                                    e.Graphics.DrawString(tmp2, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp + 5, intTop, 350, 25 * intHeight), format);

                                    if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1") //停医嘱划线
                                    {

                                        e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(ssz.Width) + 2, intTop + 3));
                                        e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(ssz.Width) + 2, intTop + 8));
                                    }

                                }

                            }
                            else
                            {
                                // First row of a grouped ZhongXin prescription: the dosage goes
                                // right of the bracket in a box 603 - bracket wide, never
                                // negative. In the Normal version the box is 25 high per order in
                                // the prescription, so three orders give 75.
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZhongXin)
                                {
                                    e.Graphics.DrawString("  " + no + content2, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp, intTop, m_intNameWidth + 1000, 25), format);

                                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
                                    {
                                        int intMaxRows = m_intGetIdenticalRecipeHaveGroup(dtbValues, sRecipeNo);
                                        e.Graphics.DrawString(dosage, m_fntSmallContent, Brushes.Black, new RectangleF(intMaxLength + 10, intTop, Math.Max(0, 603 - intMaxLength), intMaxRows * 25), format);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(dosage, m_fntSmallContent, Brushes.Black, new RectangleF(intMaxLength + 10, intTop, Math.Max(0, 603 - intMaxLength), 100), format);
                                    }

                                    if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                    {
                                        SizeF size = e.Graphics.MeasureString("  " + no + content2 + dosage, m_fntSmallContent);
                                        e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(size.Width) + 2, intTop + 3));
                                        e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(size.Width) + 2, intTop + 8));
                                    }
                                }
                                else
                                {
                                    // Other hjalririas count the lines from the width of name plus
                                    // dosage, but draw the name alone in the 350 box and the
                                    // dosage right of the bracket.
                                    SizeF ssz = e.Graphics.MeasureString("  " + no + content2 + dosage, m_fntSmallContent);
                                    intHeight = Convert.ToInt32(ssz.Width + 350) / 350;

                                    string tmp2 = "  " + no + content2;
                                    e.Graphics.DrawString(tmp2, m_fntSmallContent, Brushes.Black, new RectangleF(intTmp + 5, intTop, 350, 25 * intHeight), format);

                                    e.Graphics.DrawString(dosage, m_fntSmallContent, Brushes.Black, new RectangleF(intMaxLength + 10, intTop, 603 - intMaxLength, 100), format);

                                    if (dtbValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                    {
                                        e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 3), new Point(intTmp + (int)(ssz.Width) + 2, intTop + 3));
                                        e.Graphics.DrawLine(Pens.Black, new Point(intTmp + 1, intTop + 8), new Point(intTmp + (int)(ssz.Width) + 2, intTop + 8));
                                    }
                                }
                            }
                        }

                        // Non-ZhongXin brackets are drawn after the text, so intHeight already
                        // holds this row's line count when it is passed as dub.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ZhongXin)
                        {
                            if (maxLengthString != string.Empty)
                            {
                                DrawGorupRelation(e, dtbValues, intMaxLength, m_intIndex, intTop, intHeight);
                            }
                        }

                    }
                    else
                    {
                        #region 打印医嘱停止操作信息
                        // Same paper-feed break as in the ESDong layout. On continued pages the
                        // filler rules stop 100 short of the right edge.
                        if (m_IsPaperFeed && (m_intIsPaperFeed != m_intIndex))
                        {
                            m_blnIsNewPage = true;
                            e.HasMorePages = true;
                            m_intNowRow++;
                            m_intIsPaperFeed = m_intIndex;
                            if (m_blnOutHjalriria)
                            {
                                string strLast = "以下为空";
                                SizeF szTmp = e.Graphics.MeasureString(strLast, fntTmp);
                                int xTmp = intMarginLeft + (int)(ee.PageBounds.Width * 0.5 - szTmp.Width);
                                e.Graphics.DrawString(strLast, fntTmp, m_bruName, xTmp, intTop);
                            }

                            #region 打印表格线
                            if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                            {
                                int conTmp = (c_intBottom - intTop) / intHEIGHT;
                                if (conTmp > 0 && !m_printContentOnly)
                                {
                                    do
                                    {
                                        if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                                        {
                                            e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight - 100, intTop + intHEIGHT - 10));
                                        }

                                        intTop += intHEIGHT;
                                        conTmp--;
                                    }
                                    while (conTmp > 0);
                                }
                            }
                            else if (!frmPreview.m_blnContinuePrint)
                            {
                                int conTmp = (c_intBottom - intTop) / intHEIGHT;
                                if (conTmp > 0 && !m_printContentOnly)
                                {
                                    do
                                    {
                                        if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                                        {
                                            e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                                        }

                                        intTop += intHEIGHT;
                                        conTmp--;
                                    }
                                    while (conTmp > 0);
                                }
                            }
                            #endregion 打印表格线

                            return intTop;
                        }


                        // RenMinYiYuan separators still print their start date and time, and the
                        // stop nurse in the nurse column.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
                        {
                            string timeSplit = DateTime.Parse(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yy-M-d");

                            e.Graphics.DrawString(timeSplit, m_fntTimeContent, Brushes.Black, intMarginLeft, intTop);
                            e.Graphics.DrawString(Convert.ToDateTime(dtbValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(), m_fntTimeContent, Brushes.Black, intMarginLeft + 48, intTop);
                            e.Graphics.DrawString(stopNurse, m_fntSmallNameTitle, m_bruName, intMarginLeft + 138, intTop);
                        }

                        // The separator text is indented by twice its own width, as in the ESDong
                        // layout.
                        SizeF tmpsize2 = e.Graphics.MeasureString(content2, m_fntSmallTitle);
                        PointF ptName = new PointF(intTmp + 2 * tmpsize2.Width, intTop);
                        SizeF szName = new SizeF(m_intNameWidth + 1000 - 2 * tmpsize2.Width, 25f);
                        RectangleF rtName = new RectangleF(ptName, szName);
                        e.Graphics.DrawString(content2, m_fntSmallTitle, Brushes.Black, rtName, format);
                        #endregion 打印医嘱停止操作信息

                        if (!m_printContentOnly)
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop - 4), new Point(intRight, intTop - 4));
                            }
                        }
                    }
                    intTmp += m_intNameWidth + 3;
                    #region 打印医嘱医师
                    // Start doctor for non-ESDong rows. On ordinary rows after the first, it
                    // becomes the dotted mark at + 103 when both neighbours have the same doctor
                    // and the same STARTTIME text, the row is inside the page and no neighbour is
                    // a separator. Separator rows, and rows that IsShowLeft rejects, show the name
                    // only for RenMinYiYuan.
                    if (m_blnPrintDocName)
                    {
                        int index1 = 0; int index2 = 0;
                        if (intTop + intHEIGHT > c_intBottom)
                        {
                            index1 = 1;
                        }
                        if (intTop == Convert.ToInt32(y + szTemp.Height + 96))
                        {
                            index2 = 1;
                        }
                        if (IsShowLeft(dtbValues, m_intIndex, index1, index2))
                        {
                            if (!IsAfterOperator(dtbValues, m_intIndex)
                            && !IsAfterTransfer(dtbValues, m_intIndex)
                            && !IsReformingOrder(dtbValues, m_intIndex)
                            )
                            {
                                if (m_intIndex > 0)
                                {
                                    // The ESDong test always passes here. STARTTIME is compared as
                                    // trimmed text, so times that differ only in seconds count as
                                    // different.
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ESDong &&
                                        startdoctor == dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim() && startdoctor != "" && m_intIndex + 1 < count
                                        && startdoctor == dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString() 
                                        && startTime == dtbValues.Rows[m_intIndex - 1]["STARTTIME"].ToString().Trim()
                                        && startTime == dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString().Trim()
                                        && intTop + intHEIGHT < c_intBottom && intTop != Convert.ToInt32(y + szTemp.Height + 96)
                                        && !IsAfterOperator(dtbValues, m_intIndex - 1)
                                        && !IsAfterTransfer(dtbValues, m_intIndex - 1)

                                        && !IsAfterOperator(dtbValues, m_intIndex + 1)
                                        && !IsAfterTransfer(dtbValues, m_intIndex + 1)
                                        && !IsReformingOrder(dtbValues, m_intIndex + 1)
                                        && !IsReformingOrder(dtbValues, m_intIndex - 1))
                                    {
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intMarginLeft + 85 + 18, intTop - 10);
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intMarginLeft + 85 + 18, intTop - 2);
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intMarginLeft + 85 + 18, intTop + 5);
                                    }
                                    else
                                    {
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
                                        {
                                            e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intMarginLeft + 85, intTop);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intMarginLeft + 85, intTop + 9);
                                        }
                                    }
                                }
                                else
                                {
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
                                    {
                                        e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intMarginLeft + 85, intTop);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intMarginLeft + 85, intTop + 9);
                                    }
                                }
                            }
                            else
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
                                {
                                    e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intMarginLeft + 85, intTop);
                                }
                            }
                        }
                        else
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
                            {
                                e.Graphics.DrawString(dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intMarginLeft + 85, intTop);
                            }
                        }
                    }
                    #endregion 打印医嘱医师
                    // The pitch is reset for each row. Outside ZhongXin a row wrapped to intHeight
                    // lines becomes intHeight * 20 high, so three lines give 60.
                    intHEIGHT = 30;

                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ZhongXin)
                    {
                        if (intHeight > 1)
                        {
                            intHEIGHT = intHEIGHT - 30 + intHeight * 20;
                        }
                    }

                    #region 打印表格线
                    // Row rule at intTop + intHEIGHT - 10. It is skipped only on continued
                    // printing while m_intContinuePage is not below m_intNowRow.
                    if (!m_printContentOnly)
                    {
                        if ((!frmPreview.m_blnContinuePrint || frmPreview.m_intContinuePage < m_intNowRow))
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));

                        }
                        m_intFormatY += intTop + intHEIGHT - 10;
                    }
                    #endregion 打印表格线



                    // The record is added on the row's first drawing. Here an empty printorderdat
                    // means the current time, so an order without a stop time, parsed as MinValue,
                    // counts as not stopped ("0").
                    if (!dicOrderPrintRecrod.ContainsKey(m_intIndex))
                    {
                        DateTime tmpTime;
                        DateTime.TryParse(dtbValues.Rows[m_intIndex]["endtime"].ToString().Trim(), out tmpTime);
                        DateTime printTime;
                        string printTimeString = dtbValues.Rows[m_intIndex]["printorderdat"].ToString();
                        if (string.IsNullOrWhiteSpace(printTimeString))
                        {
                            printTime = DateTime.Now;
                        }
                        else
                        {
                            printTime = DateTime.Parse(printTimeString);
                        }
                        int isStopOrder = 1;   
                        
                        if (tmpTime < printTime)
                        {
                            isStopOrder = 0;                            
                        }
                        dicOrderPrintRecrod.Add(m_intIndex, new OrderPrintRecord() { orderId = dtbValues.Rows[m_intIndex]["orderid"].ToString().Trim(), isPrint = dtbValues.Rows[m_intIndex]["isprint"].ToString().Trim(), orderName = content2, intYPos = intTop - 13, intPages = m_intPage, isStopOrder = isStopOrder.ToString() });
                    }
                    intTop += intHEIGHT;
                    m_blnIsNewPage = false;
                    // Page break. m_intNowRow has already been raised, so the RenMinYiYuan footer
                    // prints m_intNowRow - 1: leaving page 1 prints 1 of dblAllPageCount.
                    if (intTop > (c_intBottom) && m_intIndex < dtbValues.Rows.Count - 1)
                    {
                        m_intIndex++;
                        m_blnIsNewPage = true;
                        e.HasMorePages = true;
                        m_intNowRow++;

                        //页面结束打印签名
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
                        {
                            e.Graphics.DrawString("审核医师签名：", m_fntSmallTitle, Brushes.Black, intMarginLeft + 10, intTop);
                            e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intMarginLeft + 110, intTop + 5);

                            e.Graphics.DrawString("审核护士签名：", m_fntSmallTitle, Brushes.Black, intMarginLeft + 500, intTop);
                            e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intMarginLeft + 500 + 100, intTop + 5);
                            e.Graphics.DrawString("第 " + (m_intNowRow - 1).ToString() + " 页共 " + dblAllPageCount.ToString() + " 页", m_fntSmallTitle, Brushes.Black, intMarginLeft + 350, intTop + 25);
                        }
                        // ZhongXin outside the Normal version prints two signature prompts at the
                        // fixed y 1080 + intHEIGHT, which is 1110 after a normal row and 1120
                        // after a two-line row.
                        if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal)
                            && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZhongXin)
                        {
                            e.Graphics.DrawString("质控医生签名：", m_fntSmallTitle, Brushes.Black, intMarginLeft + 10, 1080 + intHEIGHT);
                            e.Graphics.DrawLine(Pens.Black, intMarginLeft + 110, 1080 + intHEIGHT + 20, intMarginLeft + 210, 1080 + intHEIGHT + 20);
                            e.Graphics.DrawString("质控护士签名：", m_fntSmallTitle, Brushes.Black, intMarginLeft + 500, 1080 + intHEIGHT);
                            e.Graphics.DrawLine(Pens.Black, intMarginLeft + 600, 1080 + intHEIGHT + 20, intMarginLeft + 700, 1080 + intHEIGHT + 20);
                        }


                        return intTop;
                    }

                }

                if (m_blnOutHjalriria)
                {
                    string strLast = "以下为空";
                    SizeF szTmp = e.Graphics.MeasureString(strLast, fntTmp);
                    int xTmp = intMarginLeft + (int)(ee.PageBounds.Width * 0.5 - szTmp.Width);
                    e.Graphics.DrawString(strLast, fntTmp, m_bruName, xTmp, intTop);
                }
                #region 打印表格线
                // Final page: filler rules under the same frame rule, spaced by the last row's
                // pitch.
                if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                {
                    int conTmp = (c_intBottom - intTop) / intHEIGHT;
                    if (conTmp > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                            }
                           
                            intTop += intHEIGHT;
                            conTmp--;
                        }
                        while (conTmp > 0);
                    }
                }
                else if (!frmPreview.m_blnContinuePrint)
                {
                    int conTmp = (c_intBottom - intTop) / intHEIGHT;
                    if (conTmp > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                e.Graphics.DrawLine(Pens.Black, new Point(intMarginLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                            }
                            intTop += intHEIGHT;
                            conTmp--;
                            // Each filler rule's y is also written through clsLogText.LogError.
                            clsLogText logtext = new clsLogText();
                            logtext.LogError("intTop + intHEIGHT - 10 :" + (intTop + intHEIGHT - 10));
                        }  
                        while (conTmp > 0);
                    }
                }
                #endregion 打印表格线
                // The last page's footer uses m_intNowRow itself, since no break has raised it
                // past the current page.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
                {
                    e.Graphics.DrawString("审核医师签名：", m_fntSmallTitle, Brushes.Black, intMarginLeft + 10, intTop + intHEIGHT);
                    e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intMarginLeft + 110, intTop + intHEIGHT + 5);

                    e.Graphics.DrawString("审核护士签名：", m_fntSmallTitle, Brushes.Black, intMarginLeft + 500, intTop + intHEIGHT);
                    e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intMarginLeft + 500 + 100, intTop + intHEIGHT + 5);
                    e.Graphics.DrawString("第 " + m_intNowRow.ToString() + " 页共 " + dblAllPageCount.ToString() + " 页", m_fntSmallTitle, Brushes.Black, intMarginLeft + 350, intTop + intHEIGHT + 25);
                }
                if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal)
                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZhongXin)
                {
                    e.Graphics.DrawString("质控医生签名：", m_fntSmallTitle, Brushes.Black, intMarginLeft + 10, 1080 + intHEIGHT);
                    e.Graphics.DrawLine(Pens.Black, intMarginLeft + 110, 1080 + intHEIGHT + 20, intMarginLeft + 210, 1080 + intHEIGHT + 20);
                    e.Graphics.DrawString("质控护士签名：", m_fntSmallTitle, Brushes.Black, intMarginLeft + 500, 1080 + intHEIGHT);
                    e.Graphics.DrawLine(Pens.Black, intMarginLeft + 600, 1080 + intHEIGHT + 20, intMarginLeft + 700, 1080 + intHEIGHT + 20);
                }
                #endregion 中心原版
            }

            // Reached after the final row: no more pages, and the paper-feed marker is cleared for
            // the next job.
            e.HasMorePages = false;
            m_intIsPaperFeed = 0;
            return intTop;
        }
        #endregion

        #region PrintGrid
        /// <summary>
        /// The rules are drawn first, then the header over them.
        /// </summary>
        private void PrintGrid(PrintPageEventArgs e)
        {
            m_mthPrintContentGrid(e);
            m_mthPrintHeadGrid(e);
        }

        private void m_mthPrintContentGrid(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The grid starts at m_intTopMargin * 4. A margin of 50 gives 200, and (1096 - 200) /
            // 30 = 29 rules.
            int intTop = Convert.ToInt32(m_intTopMargin * 20/5);
            int intHEIGHT = 30;
            int intLeft = 30;
            int intRight = 800;

            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")
            {
                m_intPosition = 1;
                m_blnPrintSign = false;
            }
            else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"  
                  || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3" )
            {
                m_intPosition = 3;
                m_blnPrintSign = false;
            }
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
            {
                m_intPosition = 2;
            }
            // The boxed page text is drawn for hjalririas other than RenMinYiYuan outside the
            // Normal version. Those two write their page text below the grid instead.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.RenMinYiYuan
                && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
            {
                if (m_intPosition == 1)
                {
                    e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, 1100);
                }
                else if (m_intPosition == 2)
                {
                    e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 370, 1100);
                }
                else if (m_intPosition == 3)
                {
                    e.Graphics.DrawString("第   页", m_fntSmallTitle, Brushes.Black, 370, 1100);
                }
                else
                {
                    e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, Convert.ToInt32(m_intTopMargin * 75 / 50));
                }
            }

            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            int intTmpCons = (c_intBottom - intTop) / intHEIGHT;
            if (intTmpCons > 0 && !m_printContentOnly)
            {
                do
                {
                    if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                    {
                        e.Graphics.DrawLine(Pens.Black, new Point(intLeft, intTop + intHEIGHT - 10), new Point(intRight, intTop + intHEIGHT - 10));
                    }
                 
                    intTop += intHEIGHT;
                    intTmpCons--;
                }
                while (intTmpCons > 0);
            }

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                e.Graphics.DrawString("审核医师签名：", m_fntSmallTitle, Brushes.Black, intLeft + 10, intTop + intHEIGHT);
                e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intLeft + 110, intTop + intHEIGHT + 5);

                e.Graphics.DrawString("审核护士签名：", m_fntSmallTitle, Brushes.Black, intLeft + 500, intTop + intHEIGHT);
                e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intLeft + 500 + 100, intTop + intHEIGHT + 5);
                e.Graphics.DrawString("第   页共   页", m_fntSmallTitle, Brushes.Black, intLeft + 350, intTop + intHEIGHT + 25);
            }
            else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
            {
                e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, intLeft + 350, intTop + intHEIGHT + 25);
            }
            if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal)
                && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZhongXin)
            {
                e.Graphics.DrawString("质控医生签名：", m_fntSmallTitle, Brushes.Black, intLeft + 10, 1080 + intHEIGHT);
                e.Graphics.DrawLine(Pens.Black, intLeft + 110, 1080 + intHEIGHT + 20, intLeft + 210, 1080 + intHEIGHT + 20);
                e.Graphics.DrawString("质控护士签名：", m_fntSmallTitle, Brushes.Black, intLeft + 500, 1080 + intHEIGHT);
                e.Graphics.DrawLine(Pens.Black, intLeft + 600, 1080 + intHEIGHT + 20, intLeft + 700, 1080 + intHEIGHT + 20);
            }


            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2" || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3" )
            {
                if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                {
                    // The side lines start 792 above the final y. After 29 rules from 200, intTop
                    // is 1070, so they run from 266 down to c_intBottom.
                    e.Graphics.DrawLine(Pens.Black, intLeft, intTop - 12 - 792, intLeft, c_intBottom);
                    e.Graphics.DrawLine(Pens.Black, intLeft + 770, intTop - 12 - 792, intLeft + 770, c_intBottom);
                }
            }

            e.HasMorePages = false;
        }

        #region PrintHead
        /// <summary>
        /// Header for grid-only pages. It has the same titles and captions as the one-argument
        /// header, but the frame is always drawn, the stop columns split at 620, 650 and 705, and
        /// no patient values are drawn.
        /// </summary>
        private void m_mthPrintHeadGrid(PrintPageEventArgs e)
        {
            string strBegin = "开医嘱者";
            string strAfter = "过医嘱者";
            string strStop = "停医嘱者";
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normal))
            {
                strBegin = "  医生";
                strAfter = "  护士";
                strStop = "  医生";
            }
            float y = Convert.ToInt32(m_intTopMargin * 11 / 5) + 5;
            int intLeft = 30;
            int intRight = 800;
            float intTitle2 = Convert.ToInt32(m_intTopMargin * 14 / 5);
            PrintPageEventArgs ee = e;
            float x = ee.PageBounds.Width;
            SizeF size = ee.Graphics.MeasureString(printTitle, m_fntBoldTitle);
            x = (ee.PageBounds.Width - size.Width) / 2;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, x, m_intTopMargin - 20);
            }
            else
            {
                e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, x, m_intTopMargin);
            }
            float nextTop = (m_intTopMargin + size.Height);
            size = ee.Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
            x = (ee.PageBounds.Width - size.Width) / 2;
            int strCount = m_dtData == null ? 0 : m_dtData.Rows.Count;                    
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RenMinYiYuan)
            {
                e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black, x, nextTop - 20);
            }
            else
            {
                e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black, x, nextTop);
            }
            y = (nextTop + size.Height + 10);
            intTitle2 = (y + 25);
            e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　      住院号　　　　　　", m_fntSmallTitle, Brushes.Black, 55, y);
            e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈┈          ┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black, 55, y + 10);
            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2, intRight, intTitle2);
            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 50, intRight, intTitle2 + 50);
            e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intRight, c_intBottom);
            e.Graphics.DrawLine(Pens.Black, intLeft + 190, intTitle2, intLeft + 190, c_intBottom);
            e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2, intLeft + 585, c_intBottom);
            e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intLeft + 20, intTitle2 + 3);
            e.Graphics.DrawLine(Pens.Black, intLeft, intTitle2 + 25, intLeft + 190, intTitle2 + 25);
            e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft, intTitle2 + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 42, intTitle2 + 25, intLeft + 42, c_intBottom);
            e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 45, intTitle2 + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 85, intTitle2 + 25, intLeft + 85, c_intBottom);
            e.Graphics.DrawString(strBegin, m_fntTimeTitle, Brushes.Black, intLeft + 87, intTitle2 + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 137, intTitle2 + 25, intLeft + 137, c_intBottom);
            e.Graphics.DrawString(strAfter, m_fntTimeTitle, Brushes.Black, intLeft + 139, intTitle2 + 28);
            e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeft + 300, intTitle2 + 18);
            e.Graphics.DrawString(" 停   医   嘱", m_fntSmallTitle, Brushes.Black, intLeft + 620, intTitle2 + 3);
            e.Graphics.DrawLine(Pens.Black, intLeft + 585, intTitle2 + 25, intRight, intTitle2 + 25);
            e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeft + 585, intTitle2 + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 620, intTitle2 + 25, intLeft + 620, c_intBottom);
            e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeft + 621, intTitle2 + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 650, intTitle2 + 25, intLeft + 650, c_intBottom);
            e.Graphics.DrawString(strStop, m_fntTimeTitle, Brushes.Black, intLeft + 651, intTitle2 + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 705, intTitle2 + 25, intLeft + 705, c_intBottom);
            e.Graphics.DrawString(strAfter, m_fntTimeTitle, Brushes.Black, intLeft + 706, intTitle2 + 28);
        }
        #endregion

        #endregion

        #region Hjalriria_Message_Return
        /// <summary>
        /// 返回当前医院名称
        /// </summary>
        /// <returns></returns>
        private string GetHjalririaTitle()
        {
            // The hjalriria name used as the top title on every page.
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion

        /// <summary>
        /// Type 2 selects odd pages, type 3 even pages, and anything else all pages; page 3 under
        /// type 3 gives false.
        /// </summary>
        private bool IsPrintPage__OddEvenSupport(int p_intPage,int p_intPrintType)
        {

            bool blnResult = false;
            switch (p_intPrintType)
            {
                case 2:
                    if (p_intPage % 2 != 0)
                    {
                        blnResult = true;
                    }
                    break;
                case 3:
                    if (p_intPage % 2 == 0)
                    {
                        blnResult = true;
                    }
                    break;
                //当打印全部页面时，打印页面内容
                case 0:
                default:
                    blnResult = true;
                    break;
            }
            return blnResult;
        }

        //是否继续打印标志
        private bool m_IsPaperFeed = false;
        /// <summary>
        /// Index of the separator row that last forced a paper-feed break; it is set back to 0 when
        /// a job's rows run out.
        /// </summary>
        private int m_intIsPaperFeed = 0;//记录走纸行号
        /// <summary>
        /// Odd or even printing. Every page is drawn so that the cursors advance, but unselected
        /// pages go to the bitmap arguments. When more pages follow and the next one is unselected,
        /// the method recurses so that page is used up in the same event. For even pages: page 1
        /// goes to the bitmap and recursion draws page 2 on paper; page 3 then goes to the bitmap,
        /// and the next event prints page 4.
        /// </summary>
        private bool PrintPage_OddEvenSupport(PrintPageEventArgs e, int p_intPrintType)
        {
            bool blnResult = false;
            // Grid-only printing ignores odd and even selection.
            if (m_printGridOnly)
            {
                this.PrintGrid(e);
                blnResult = e.HasMorePages;
            }
            else
            {
                //取得当前页码
                m_intPage++;
                //保存打印参数
                PrintPageEventArgs currParam = e;
                // blnPrintOdd tells whether the current page is selected and blnPrintEven whether
                // the next one is, whatever the page's parity.
                bool blnPrintOdd = IsPrintPage__OddEvenSupport(m_intPage,p_intPrintType);
                bool blnPrintEven = IsPrintPage__OddEvenSupport(m_intPage + 1, p_intPrintType);
        
                //当前页不需要输出时，内容绘制到缓存位图上
                if (this.m_eBitmapCase == null)
                {
                    // The bitmap arguments have empty bounds, so titles centred on
                    // PageBounds.Width land at negative x on the invisible target.
                    this.m_eBitmapCase = new PrintPageEventArgs(Graphics.FromImage(this.m_objBitmapCache), Rectangle.Empty, Rectangle.Empty, e.PageSettings);
                }
                if (!blnPrintOdd)
                {      
                    // An unselected page is drawn on the bitmap arguments, whose HasMorePages is
                    // read before e is restored.
                    e = this.m_eBitmapCase;            
                }
                int y = this.m_mthPrintContent(e);
                if (y == 0)
                {
                    this.m_mthPrintTitleInfo(e);
                }
                else
                {
                    this.m_mthPrintTitleInfo(e, y-10);
                }
                //是否需过页
                blnResult = e.HasMorePages;
                // Restoring the real arguments makes recursion and the caller work on the printer
                // page.
                e = currParam;
                if (blnPrintOdd)
                {
                    //若当前页之后有更多页有内容打印
                    if (blnResult)
                    {
                        //若下一页不需要输出则继续处理一页
                        if (!blnPrintEven)
                        {
                            blnResult = PrintPage_OddEvenSupport(e,p_intPrintType);
                        }
                    }
                }
                else
                {
                    //若当前页之后有更多页有内容打印
                    if (blnResult)
                    {
                        // An unselected first page recurses straight away, so the same event draws
                        // page 2.
                        if (m_intPage == 1)
                        {
                            blnResult = PrintPage_OddEvenSupport(e,p_intPrintType);
                        }
                        else if (!blnPrintEven)
                        {
                            blnResult = PrintPage_OddEvenSupport(e,p_intPrintType);
                        }
                    }
                }

                
            }
            return blnResult;
        }

        /// <summary>
        ///     根据一个处方号返回有多少个医嘱。
        /// </summary>
        /// <param name="p_dtbValues"></param>
        /// <param name="p_strRecipeNo"></param>
        /// <returns></returns>
        private int m_intGetIdenticalRecipeHaveGroup(System.Data.DataTable p_dtbValues,
                                            string p_strRecipeNo)
        {
            // Counts rows whose recipeno matches, through a DataTable.Select filter: three rows
            // with recipeno 12 give 3. A null or empty table gives 0.
            int intResult = 0;
            if (p_dtbValues != null && p_dtbValues.Rows.Count > 0)
            {
                DataRow[] result = p_dtbValues.Select("recipeno='" + p_strRecipeNo + "'");
                if (result != null)
                {
                    intResult = result.Length;
                }
            }
            return intResult;
        }
    }
}
