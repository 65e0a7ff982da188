/*
 * Draws a patient's long-term physician order sheet with System.Drawing.
 * PhysicianOrder_LongPrintTool fetches the orders through an order interface loaded by reflection
 * and turns them into a DataTable. Then, page by page, m_mthPrintContent draws table rows and
 * returns the y position it reached, and one of the m_mthPrintTitleInfo overloads adds the titles,
 * patient fields, column headings and grid lines. The global hospital enum picks the layout: 安康
 * gets start, doctor, execute and stop columns, and every other value gets opening and stopping
 * blocks. The row index, page counters and page-feed marker live in fields, so each page resumes
 * where the previous one stopped. A grid-only mode prints a single empty framed sheet instead.
 */
#region system

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;

#endregion

#region User

using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;

#endregion


namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// Prints the long-term order sheet. Call m_mthSetPrintInfo first to load the orders, then
    /// m_mthInitPrintContent to build m_dtData. After that each page goes through
    /// frmPreview_m_evtPrintContent or m_mthPrintPage. Paging state lives in fields and runs across
    /// pages until m_mthBeginPrint or frmPreview_m_evtEndPrint clears it.
    /// </summary>
    public class PhysicianOrder_LongPrintTool : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        #region 字段定义

        /// <summary>
        /// Patient whose name, sex, age, area, bed code and inpatient number are drawn in the
        /// header. Every header routine that prints these values checks for null first, so a null
        /// patient leaves the labels and underline in place with blank fields.
        /// </summary>
        jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient = null; //病人基本情况

        /// <summary>
        /// Value of system setting 9002, read once in the constructor. It chooses the order text:
        /// "1" takes ORDERNAME, "2" takes mednormalname_vchr and falls back to ORDERNAME plus "
        /// (商品名)" when that is blank, and any other value leaves the order text empty on every row.
        /// </summary>
        string flag ="";

        #endregion

        #region 内部变量
        /*打印字体*/
        private Font m_fntBoldTitle;
        private Font m_fntLargeTitle;
        private Font m_fntSmallNameTitle;
        /// <summary>
        /// The 5.5-point font is used for the small signer and doctor names in the non-安康 layout.
        /// The other fonts serve titles, column headings, times and order text. All of them are
        /// created once in the constructor and shared by every page.
        /// </summary>
        private Font m_fntSmallTitle;
        private Font m_fntTimeContent;
        private Font m_fntTimeTitle;
        private Font m_fntSmallContent;
        /// <summary>
        /// Set true at each page break and false after each printed row.
        /// </summary>
        private bool m_blnIsNewPage = true;
 
        /*数据表*/
        private DataTable m_dtData;

        /// <summary>
        /// When set, the preview content handler skips the page counter and the row loop and prints
        /// only the empty framed grid through PrintGrid.
        /// </summary>
        private bool m_printGridOnly;
        /// <summary>
        /// When set, the layout-aware header overload and m_mthPrintContent leave out the titles,
        /// heading labels, underline, row lines, blank filler lines and the page frame. The patient
        /// values, page number, signature block and order text still print.
        /// </summary>
        private bool m_printContentOnly;
        /// <summary>
        /// Hospital name printed centred above the sheet name. m_mthPrintContent measures it again
        /// in m_fntBoldTitle to find where the first row starts, so the header and the rows agree
        /// only while both use the same font.
        /// </summary>
        private string printTitle;


        private string m_strRegisterID = "";
        
        /* 当前序号*/
        private int m_intNowRow = 1;

        /*页底边距*/
        private int c_intBottom = 1096;

        /*当前行数*/
        private int m_intIndex = 0;
        /// <summary>
        /// m_intPage is incremented at the start of each page in frmPreview_m_evtPrintContent.
        /// m_intNowRow starts at 1 and is incremented at each page break, so while a page is drawn
        /// both hold its page number. m_intIndex is the next row of m_dtData to print.
        /// m_mthBeginPrint and frmPreview_m_evtEndPrint reset all three.
        /// </summary>
        private int m_intPage = 0;

        /*设置医生姓名的Brush*/
        Brush m_bruName = Brushes.Black;

        /*是否为出院用清单*/
        private bool m_blnOutHjalriria = false;

        /*是否打印签名*/
        private bool m_blnPrintSign = false;
        /// <summary>
        /// Places the page number. A value of 1 puts it near the bottom right (x 705, y 1100), 2
        /// near the bottom centre (x 405, y 1100), and any other value near the top at y =
        /// m_intTopMargin * 75 / 50, which is 75 for the default margin of 50.
        /// </summary>
        public int m_intPosition = 0;

        //是否换页的标识
        private bool m_IsPaperFeed = false;
        //换页标示的值
        private int m_intIsPaperFeed = 0;
        /*医嘱数据*/
        public clsBIHOrder[] arrOrder = null;

        //医院ID
        public string m_strHjalririaID = "";


        /*名称列的宽度*/
        private int m_intNameWidth = 150;

        /*用量列的宽度*/
        private int m_intDosageWidth = 60;

        /*用量列的宽度*/
        private int m_intDoseTypeWidth = 60;

        /*项目名称列的宽度*/
        private int m_intExecfreqWidth = 60;

        /*是否打印主管医生列*/
        private bool m_blnPrintDocName = true;

        /*上边距*/
        private int m_intTopMargin = 50;

        /*预览窗口*/
        private frmPrintPreviewDialogPF frmPreview = null;

        private int m_intFormatY = -1;

        #endregion

        #region 属性

        

        /// <summary>
        /// 名称的宽度
        /// </summary>
        public int m_IntNameWidth
        {
            set
            {
                // The stored width is 10 more than the value given, so setting 140 gives the
                // default of 150. The order-text boxes are m_intNameWidth + 1000 wide.
                this.m_intNameWidth = value + 10;
            }
        }

        /// <summary>
        /// 用量的宽度
        /// </summary>
        public int m_IntDosageWidth
        {
            set
            {
                this.m_intDosageWidth = value;
            }
        }

        /// <summary>
        /// 医嘱类型的宽度
        /// </summary>
        public int m_IntDoseTypeWidth
        {
            set
            {
                this.m_intDoseTypeWidth = value;
            }
        }

        /// <summary>
        /// 执行的宽度
        /// </summary>
        public int m_IntExecfreqWidth
        {
            set
            {
                this.m_intExecfreqWidth = value;
            }
        }

        /// <summary>
        /// 打印主管医生
        /// </summary>
        public bool m_BlnPrintDocName
        {
            set
            {
                // When false, 安康 pages omit the prescribing doctor. Other pages omit the opener
                // and also the start nurse, end doctor and end nurse columns.
                m_blnPrintDocName = value;
            }
        }

        /// <summary>
        /// 只打印表格
        /// </summary>
        public bool PrintGridOnly
        {
            set
            {
                m_printGridOnly = value;
            }
        }

        /// <summary>
        /// 只打印内容
        /// </summary>
        public bool PrintContentOnly
        {
            get
            {
                return m_printContentOnly;
            }
            set
            {
                m_printContentOnly = value;
            }
        }

        /// <summary>
        /// 上边距
        /// </summary>
        public int m_IntTopMargin
        {
            set
            {
                // Every header position and the first row's y derive from this margin. For
                // example, the pre-measure estimates are margin * 11 / 5 + 5 and margin * 14 / 5,
                // and the top page number sits at margin * 75 / 50.
                m_intTopMargin = value;
            }
        }

        /// <summary>
        /// 是否为出院用清单
        /// </summary>
        public bool m_BlnOutHjalriria
        {
            set
            {
                m_blnOutHjalriria = value;
            }
        }

        /// <summary>
        /// 设置是否打印签名
        /// </summary>
        public bool m_BlnPrintSign
        {
            set
            {
                this.m_blnPrintSign = value;
                // Turning signing on lowers the row limit to 976, which leaves room for the two
                // signature lines drawn 160 and 130 units above the page bottom. Setting it to
                // false leaves c_intBottom as it was, so a tool once switched on keeps the shorter
                // page.
                if (value)
                {
                    this.c_intBottom = 976;
                }
            }
        }
        #endregion

        #region 构造及初始化函数
        /// <summary>
        /// Builds every font and reads setting 9002 into flag. It also takes the sheet title from
        /// the global hospital record, so that record and the settings tool must be ready before
        /// the tool is constructed.
        /// </summary>
        public PhysicianOrder_LongPrintTool()
        {
            m_fntBoldTitle = new Font("宋体", 16);
            m_fntLargeTitle = new Font("黑体", 18);
            m_fntSmallTitle = new Font("宋体", 10.5F);
            this.m_fntSmallNameTitle = new Font("宋体", 5.5F);

            m_fntTimeTitle = new Font("宋体", 9);
            m_fntTimeContent = new Font("宋体", 8);
            m_fntSmallContent = new Font("宋体", 9);
            // m_strHjalririaID still holds its initial value here, because field initialisers run
            // before the constructor body.
            flag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002", m_strHjalririaID);

            // The sheet title is the global hjalriria name, measured and centred on every page.
            this.printTitle = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion

        #region 数据准备过程
        /// <summary>
        ///  设置打印相关信息(病人信息)
        /// </summary>
        /// <param name="p_objPatient">病人信息数据集(PatientInfo绑定的对象)</param>
        ///<param name="p_dtmOpenDate">开始结束时间</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            objPatient = p_objPatient;

            //查出医嘱数据
            try
            {
                 // Ipd.Interface.dll is loaded from the application start-up folder and
                 // clsBIHOrderInterface is created by name. Because the call below is bound
                 // dynamically, a missing method or a mismatched signature shows up only at run
                 // time and ends in the catch.
                 Assembly oblInAs = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ipd.Interface.dll");
                dynamic infHISorder = oblInAs.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface"); 
                // Orders are fetched by the patient's register id and m_strHjalririaID, so that
                // public field must be set before this call to take effect. A null p_objPatient
                // also ends in the catch, because its register id is read here.
                infHISorder.GetOrderByRegisterId(objPatient.m_strREGISTERID_CHR, m_strHjalririaID, out arrOrder);
            }
            catch (Exception err)
            {
                // If loading fails, the error is logged and arrOrder is cleared to null.
                arrOrder = null;
                String strErr = err.Message;
                clsLogText oblLog = new clsLogText();
                bool blnCreated = oblLog.LogError(err);
            }
        }

        /// <summary>
        /// 把医嘱数组转为datatable返回
        /// </summary>
        public void m_mthInitPrintContent()
        {
            PhysicianOrder_Conversion rdce2 = new PhysicianOrder_Conversion();
            // Conversion mode 1 fills m_dtData from arrOrder. The print code then reads columns
            // such as RECIPENO, recipeno_int, ORDERNAME, mednormalname_vchr, dosage, STARTTIME,
            // startdate, STARTDOCTOR, startnurse, endtime, enddoctor, endnurse, status_int and
            // qtyviewtype_int by name, so the conversion must supply them.
            rdce2.GetTheDataTableByOrderList(1, arrOrder, out m_dtData);

        }
        ///<summary>
        ///打印数据传入一个自定义对象。这个对象对应于m_objGetPrintInfo()方法返回的对象类型
        ///</summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        /// <summary>
        /// 获取打印数据，没有数据时返回null
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // Reads m_dtData.Rows directly, so m_mthInitPrintContent must have run first. A table
            // with no rows yields null instead of the table.
            if (m_dtData.Rows.Count > 0)
            {
                return m_dtData;
            }
            else
            {
                return null;
            }
        }

        /// <summary >
        /// 初始化PrintTools的方法
        /// </summary >
        /// <param name="p_objArg">传递过来的参数
        /// </param>
        public void m_mthInitPrintTool(object p_objArg)
        {
        }

        /// <summary >
        /// 释放的方法
        /// </summary >
        /// <param name="p_objArg">传递过来的参数
        /// </param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // After the table is released, later pages print nothing, because m_mthPrintContent
            // returns 0 and ends the job when m_dtData is null.
            m_dtData = null;
        }

        /// <summary >
        /// 打印页的方法
        /// </summary >
        /// <param name="p_objPrintArg">打印对象
        /// </param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs, since any other object throws at this
            // cast.
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;

            // A new preview dialog object is built on every call, and the header and row code read
            // its m_blnContinuePrint and m_intContinuePage. On this path those values come from
            // the fresh dialog. This path also leaves m_intPage unchanged, unlike
            // frmPreview_m_evtPrintContent.
            frmPreview = new frmPrintPreviewDialogPF();
            int nextEndPos = m_mthPrintContent(e);
            // Zero comes back only when m_dtData is null or empty. In that case the plain overload
            // draws the default layout, whatever the hospital enum is and whether or not
            // m_printContentOnly is set.
            if (nextEndPos == 0)
            {
                m_mthPrintTitleInfo(e);

            }
            else
            {
                // A non-zero result takes the overload that honours m_printContentOnly and the
                // per-hjalriria layout.
                m_mthPrintTitleInfo(e, nextEndPos - 10);
            }
        }
        #endregion

        #region 打印事件函数
        /// <summary >
        /// 开始打印
        /// </summary >
        /// <param name="p_objPrintArg">传递过来的参数
        /// </param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Resets the counters so a second job starts again at page 1 and table row 0. Without
            // this, the job would resume after the last row of the previous one and print nothing
            // more.
            m_intNowRow = 1;
            m_intIndex = 0;
            m_intPage = 0;
        }

        /// <summary >
        /// 结束打印的方法
        /// </summary >
        /// <param name="p_objPrintArg">传递过来的参数
        /// </param>
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }
        #endregion

        #region 预览准备过程

        //预览时结束打印事件
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            //当预览结束后初始化当前行和循环长度
            m_intNowRow = 1;
            m_intIndex = 0;
            m_intPage = 0;
        }

        /// <summary>
        /// 真正打印时的显示内容事件
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Grid-only mode skips the m_intPage increment and the row loop. PrintGrid clears
            // HasMorePages, so this mode always ends after one page.
            if (m_printGridOnly)
            {
                PrintGrid(e);
            }
            else
            {
                // The page counter rises before any content is drawn. On the nth page, the
                // continue-print tests in the header and in the filler lines therefore compare
                // m_intContinuePage with n.
                m_intPage++;
                int nextEndPos = m_mthPrintContent(e);
                if (nextEndPos == 0)
                {
                    m_mthPrintTitleInfo(e);

                }
                else
                {
                    m_mthPrintTitleInfo(e, nextEndPos - 10);
                }
            }
        }

        /// <summary>
        /// 真正打印时的框架显示
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws only the default titles, labels and grid on each page, with no rows.
            // HasMorePages is never set here, so the preview ends after one page.
            m_mthPrintTitleInfo(e);

        }
        #endregion



        #region 打印函数

        //设置打印的头部信息
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // These starting values use integer arithmetic: a margin of 50 gives 50 * 11 / 5 + 5 =
            // 115 and 50 * 14 / 5 = 140. In this overload both are always replaced below by
            // positions built from the measured title heights.
            float picStartY = Convert.ToInt32(this.m_intTopMargin * 11 / 5) + 5;

            //开始打字的位置
            int m_intLeft = 30;
            int m_intRight = 800;

            float title1Y = Convert.ToInt32(this.m_intTopMargin * 14 / 5);

            //字符
            float xPos = e.PageBounds.Width;
            // The hospital title is centred on the page width. With a page width of 850 and a
            // measured text width of 200, it starts at x = (850 - 200) / 2 = 325.
            SizeF sizStringSize = ((PrintPageEventArgs)e).Graphics.MeasureString(printTitle, m_fntBoldTitle);
            xPos = (((PrintPageEventArgs)e).PageBounds.Width - sizStringSize.Width) / 2;
            e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black,
                xPos, m_intTopMargin);

            // The sheet name sits directly under the hospital title, one measured title height
            // below the top margin, and is centred the same way.
            float title2Y = m_intTopMargin + sizStringSize.Height;
            sizStringSize = ((PrintPageEventArgs)e).Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
            xPos = (((PrintPageEventArgs)e).PageBounds.Width - sizStringSize.Width) / 2;
            e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black,
                xPos, title2Y);

            // Patient fields start 10 units under the sheet name, and the header box begins 25
            // units lower and is 50 units tall. That puts its bottom 85 units below the sheet
            // name's top. m_mthPrintContent adds 96, so the first row's text starts 11 units below
            // the box.
            picStartY = title2Y + sizStringSize.Height + 10;

            title1Y = picStartY + 25;

            //这里是主表的左部信息
            e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　", m_fntSmallTitle, Brushes.Black
                , 55, picStartY);

            // The dotted underline is the label text shifted down 10 units. The patient values
            // that follow are drawn at fixed x positions (100, 233, 291, 400, 560, 670) chosen to
            // fall into the wide gaps of the label string, so editing the label spacing misaligns
            // them.
            e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black
               , 55, picStartY + 10);
            //姓名
            if (objPatient != null)
            {
                e.Graphics.DrawString(objPatient.m_strNAME_VCHR, m_fntSmallTitle, Brushes.Black, 100, picStartY);
                //性别
                e.Graphics.DrawString(objPatient.m_strSEX_CHR, m_fntSmallTitle, Brushes.Black, 233, picStartY);
                //年龄
                e.Graphics.DrawString(objPatient.m_strAGELONG_CHR, m_fntSmallTitle, Brushes.Black, 291,
                    picStartY);
                //病区
                e.Graphics.DrawString(objPatient.m_strAreaName.ToString().Trim(), m_fntSmallTitle, Brushes.Black, 400, picStartY);
                //床号
                e.Graphics.DrawString(objPatient.m_strCODE_CHR.ToString().Trim(), m_fntSmallTitle, Brushes.Black, 560, picStartY);
                //住院号
                e.Graphics.DrawString(objPatient.m_strHISInPatientID, m_fntSmallTitle, Brushes.Black,
                    670, picStartY);
            }

            // With m_intLeft 30, the opening block spans x 30 to 220, split into date, time,
            // opener and checker at 75, 115 and 167. The content heading starts near x 330. The
            // stopping block spans x 615 to 800, split at 650, 680 and 735.
            e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black,
                m_intLeft + 20, title1Y + 3);
            //--
            e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                , m_intLeft, title1Y + 28);
            e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
              , m_intLeft + 45, title1Y + 28);

            e.Graphics.DrawString("开医嘱者", this.m_fntTimeTitle, Brushes.Black
             , m_intLeft + 87, title1Y + 28);

            e.Graphics.DrawString("过医嘱者", this.m_fntTimeTitle, Brushes.Black
             , m_intLeft + 139, title1Y + 28);

            //----

            e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black,
                m_intLeft + 300, title1Y + 18);
            e.Graphics.DrawString(" 停   医   嘱", m_fntSmallTitle, Brushes.Black,
                m_intLeft + 620, title1Y + 3);
            //--

            e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                , m_intLeft + 585, title1Y + 28);
            e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
              , m_intLeft + 621, title1Y + 28);

            e.Graphics.DrawString("停医嘱者", this.m_fntTimeTitle, Brushes.Black
              , m_intLeft + 651, title1Y + 28);

            e.Graphics.DrawString("过医嘱者", this.m_fntTimeTitle, Brushes.Black
              , m_intLeft + 706, title1Y + 28);

            //-----

            if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
            {
                // Grid lines are drawn when continue-print is off, or when it is on and this page
                // lies beyond m_intContinuePage. Pages up to that number get the labels without
                // any lines. Long verticals start at the header top and sub-column verticals at
                // its 25-unit sub-row; all of them end at c_intBottom.
                e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y, m_intRight, title1Y);
                e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 50, m_intRight, title1Y + 50);
                e.Graphics.DrawLine(Pens.Black, m_intLeft, c_intBottom, m_intRight, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 190, title1Y, m_intLeft + 190, c_intBottom);

                e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y, m_intLeft + 585, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 45, title1Y + 25, m_intLeft + 45, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 705, title1Y + 25, m_intLeft + 705, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 650, title1Y + 25, m_intLeft + 650, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 620, title1Y + 25, m_intLeft + 620, c_intBottom);

                e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y + 25, m_intRight, title1Y + 25);

                e.Graphics.DrawLine(Pens.Black, m_intLeft + 137, title1Y + 25, m_intLeft + 137, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 85, title1Y + 25, m_intLeft + 85, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 25, m_intLeft + 190, title1Y + 25);
            }
            else if (!frmPreview.m_blnContinuePrint)
            {
                // Same line set as the branch above, used when continue-print is off.
                e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y, m_intRight, title1Y);
                e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 50, m_intRight, title1Y + 50);
                e.Graphics.DrawLine(Pens.Black, m_intLeft, c_intBottom, m_intRight, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 190, title1Y, m_intLeft + 190, c_intBottom);

                e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y, m_intLeft + 585, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 45, title1Y + 25, m_intLeft + 45, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 705, title1Y + 25, m_intLeft + 705, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 650, title1Y + 25, m_intLeft + 650, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 620, title1Y + 25, m_intLeft + 620, c_intBottom);

                e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y + 25, m_intRight, title1Y + 25);

                e.Graphics.DrawLine(Pens.Black, m_intLeft + 137, title1Y + 25, m_intLeft + 137, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft + 85, title1Y + 25, m_intLeft + 85, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 25, m_intLeft + 190, title1Y + 25);
            }
        }
        /// <summary>
        /// 设置打印头部信息
        /// </summary>
        /// <param name="e">事件参数</param>
        /// <param name="intButtom">其中x点</param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e, int intButtom)
        {
            // The layout is chosen by the global hospital enum. Unlike the plain overload, both
            // branches honour m_printContentOnly and print only the patient values when it is set.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.安康)
            {
                // When m_printContentOnly is set, the measuring block below is skipped. The
                // patient values then land at this estimate (115 for a margin of 50) instead of at
                // the position stacked under the measured titles.
                float picStartY = Convert.ToInt32(this.m_intTopMargin * 11 / 5) + 5;

                //开始打字的位置
                int m_intLeft = 30;
                int m_intRight = 800;

                float title1Y = Convert.ToInt32(this.m_intTopMargin * 14 / 5);

                //字符
                if (!m_printContentOnly)
                {
                    float xPos = e.PageBounds.Width;
                    SizeF sizStringSize = ((PrintPageEventArgs)e).Graphics.MeasureString(printTitle, m_fntBoldTitle);
                    xPos = (((PrintPageEventArgs)e).PageBounds.Width - sizStringSize.Width) / 2;
                    e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black,
                        xPos, m_intTopMargin);

                    float title2Y = m_intTopMargin + sizStringSize.Height;
                    sizStringSize = ((PrintPageEventArgs)e).Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
                    xPos = (((PrintPageEventArgs)e).PageBounds.Width - sizStringSize.Width) / 2;
                    e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black,
                        xPos, title2Y);

                    picStartY = title2Y + sizStringSize.Height + 10;

                    title1Y = picStartY + 25;

                    //这里是主表的左部信息
                    e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　", m_fntSmallTitle, Brushes.Black
                        , 55, picStartY);

                    e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black
                        , 55, picStartY + 10);
                }
                //姓名
                if (objPatient != null)
                {
                    // Patient values print even in content-only mode, unlike the labels and
                    // underline above. This overload draws the area name and bed code without the
                    // Trim used by the plain overload.
                    e.Graphics.DrawString(objPatient.m_strNAME_VCHR, m_fntSmallTitle, Brushes.Black, 100, picStartY);
                    //性别
                    e.Graphics.DrawString(objPatient.m_strSEX_CHR, m_fntSmallTitle, Brushes.Black, 233, picStartY);
                    //年龄
                    e.Graphics.DrawString(objPatient.m_strAGELONG_CHR, m_fntSmallTitle, Brushes.Black, 291, picStartY);
                    //病区
                    e.Graphics.DrawString(objPatient.m_strAreaName, m_fntSmallTitle, Brushes.Black, 400,
                        picStartY);
                    //床号
                    e.Graphics.DrawString(objPatient.m_strCODE_CHR, m_fntSmallTitle, Brushes.Black, 560,
                        picStartY);
                    //住院号
                    e.Graphics.DrawString(objPatient.m_strHISInPatientID, m_fntSmallTitle, Brushes.Black, 670, picStartY);
                }


                // 安康 columns: start date and time share x 30 to 115 (split at 75), order content
                // runs to 470, and the doctor uses 470 to 520. The execute block (date, time,
                // nurse) spans 520 to 635 and the stop block (date, time, doctor, nurse) spans 635
                // to 800.
                if (!m_printContentOnly)
                {
                    e.Graphics.DrawString(" 起  始", m_fntSmallTitle, Brushes.Black,
                        m_intLeft + 20, title1Y + 3);
                    //--
                    e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                        , m_intLeft, title1Y + 28);
                    e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 52, title1Y + 28);
                    //

                    e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black,
                        m_intLeft + 196, title1Y + 18);

                    e.Graphics.DrawString("医师", new Font("宋体", 14), Brushes.Black,
                     m_intLeft + 440, title1Y + 18);

                    e.Graphics.DrawString(" 执  行", m_fntSmallTitle, Brushes.Black,
                        m_intLeft + 515, title1Y + 3);
                    //--

                    e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                        , m_intLeft + 490, title1Y + 28);
                    e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 526, title1Y + 28);
                    e.Graphics.DrawString("护士", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 566, title1Y + 28);

                    //----

                    e.Graphics.DrawString(" 停   止", m_fntSmallTitle, Brushes.Black,
                        m_intLeft + 630, title1Y + 3);
                    //--

                    e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                        , m_intLeft + 605, title1Y + 28);
                    e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 641, title1Y + 28);

                    e.Graphics.DrawString("医师", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 672, title1Y + 28);
                    e.Graphics.DrawString("护士", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 727, title1Y + 28);

                    //-----

                    if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                    {
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y, m_intRight, title1Y);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 50, m_intRight, title1Y + 50);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, c_intBottom, m_intRight, c_intBottom);

                        // The execute sub-columns at x 556 and 586 start at the sub-row. The block
                        // edges at 520 and 635 run the full height from the header top.
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 526, title1Y + 25, m_intLeft + 526, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 556, title1Y + 25, m_intLeft + 556, c_intBottom);


                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 490, title1Y, m_intLeft + 490, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 605, title1Y, m_intLeft + 605, c_intBottom);


                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 45, title1Y + 25, m_intLeft + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 725, title1Y + 25, m_intLeft + 725, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 670, title1Y + 25, m_intLeft + 670, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 640, title1Y + 25, m_intLeft + 640, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y + 25, m_intRight, title1Y + 25);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 490, title1Y + 25, m_intLeft + 605, title1Y + 25);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 440, title1Y, m_intLeft + 440, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 85, title1Y, m_intLeft + 85, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 25, m_intLeft + 85, title1Y + 25);
                    }
                    else if (!frmPreview.m_blnContinuePrint)
                    {
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y, m_intRight, title1Y);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 50, m_intRight, title1Y + 50);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, c_intBottom, m_intRight, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 526, title1Y + 25, m_intLeft + 526, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 556, title1Y + 25, m_intLeft + 556, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 490, title1Y, m_intLeft + 490, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 605, title1Y, m_intLeft + 605, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 45, title1Y + 25, m_intLeft + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 725, title1Y + 25, m_intLeft + 725, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 670, title1Y + 25, m_intLeft + 670, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 640, title1Y + 25, m_intLeft + 640, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y + 25, m_intRight, title1Y + 25);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 490, title1Y + 25, m_intLeft + 605, title1Y + 25);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 440, title1Y, m_intLeft + 440, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 85, title1Y, m_intLeft + 85, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 25, m_intLeft + 85, title1Y + 25);
                    }
                }
            }
            else
            {
                // The non-安康 branch repeats the plain overload's layout, but skips titles, labels
                // and lines in content-only mode. The patient values then fall at the fixed
                // estimate computed here.
                float picStartY = Convert.ToInt32(this.m_intTopMargin * 11 / 5) + 5;

                //开始打字的位置
                int m_intLeft = 30;
                int m_intRight = 800;

                float title1Y = Convert.ToInt32(this.m_intTopMargin * 14 / 5);

                //字符
                if (!m_printContentOnly)
                {
                    float xPos = e.PageBounds.Width;
                    SizeF sizStringSize = ((PrintPageEventArgs)e).Graphics.MeasureString(printTitle, m_fntBoldTitle);
                    xPos = (((PrintPageEventArgs)e).PageBounds.Width - sizStringSize.Width) / 2;
                    e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black,
                        xPos, m_intTopMargin);

                    float title2Y = m_intTopMargin + sizStringSize.Height;
                    sizStringSize = ((PrintPageEventArgs)e).Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
                    xPos = (((PrintPageEventArgs)e).PageBounds.Width - sizStringSize.Width) / 2;
                    e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black,
                        xPos, title2Y);

                    picStartY = title2Y + sizStringSize.Height + 10;

                    title1Y = picStartY + 25;

                    //这里是主表的左部信息
                    e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　", m_fntSmallTitle, Brushes.Black
                        , 55, picStartY);

                    e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black
                        , 55, picStartY + 10);
                }
                //姓名
                if (objPatient != null)
                {
                    e.Graphics.DrawString(objPatient.m_strNAME_VCHR, m_fntSmallTitle, Brushes.Black, 100, picStartY);
                    //性别
                    e.Graphics.DrawString(objPatient.m_strSEX_CHR, m_fntSmallTitle, Brushes.Black, 233, picStartY);
                    //年龄
                    e.Graphics.DrawString(objPatient.m_strAGELONG_CHR, m_fntSmallTitle, Brushes.Black, 291, picStartY);
                    //病区
                    e.Graphics.DrawString(objPatient.m_strAreaName, m_fntSmallTitle, Brushes.Black, 400,
                        picStartY);
                    //床号
                    e.Graphics.DrawString(objPatient.m_strCODE_CHR, m_fntSmallTitle, Brushes.Black, 560,
                        picStartY);
                    //住院号
                    e.Graphics.DrawString(objPatient.m_strHISInPatientID, m_fntSmallTitle, Brushes.Black, 670, picStartY);
                }


                if (!m_printContentOnly)
                {
                    e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black,
                        m_intLeft + 20, title1Y + 3);
                    //--
                    e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                        , m_intLeft, title1Y + 28);
                    e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 45, title1Y + 28);

                    e.Graphics.DrawString("开医嘱者", this.m_fntTimeTitle, Brushes.Black
                     , m_intLeft + 87, title1Y + 28);

                    e.Graphics.DrawString("过医嘱者", this.m_fntTimeTitle, Brushes.Black
                     , m_intLeft + 139, title1Y + 28);

                    //----

                    e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black,
                        m_intLeft + 300, title1Y + 18);
                    e.Graphics.DrawString(" 停   医   嘱", m_fntSmallTitle, Brushes.Black,
                        m_intLeft + 620, title1Y + 3);
                    //--

                    e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                        , m_intLeft + 585, title1Y + 28);
                    e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 621, title1Y + 28);

                    e.Graphics.DrawString("停医嘱者", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 651, title1Y + 28);

                    e.Graphics.DrawString("过医嘱者", this.m_fntTimeTitle, Brushes.Black
                      , m_intLeft + 706, title1Y + 28);

                    //-----

                    if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                    {
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y, m_intRight, title1Y);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 50, m_intRight, title1Y + 50);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, c_intBottom, m_intRight, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 190, title1Y, m_intLeft + 190, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y, m_intLeft + 585, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 45, title1Y + 25, m_intLeft + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 705, title1Y + 25, m_intLeft + 705, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 650, title1Y + 25, m_intLeft + 650, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 620, title1Y + 25, m_intLeft + 620, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y + 25, m_intRight, title1Y + 25);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 137, title1Y + 25, m_intLeft + 137, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 85, title1Y + 25, m_intLeft + 85, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 25, m_intLeft + 190, title1Y + 25);
                    }
                    else if (!frmPreview.m_blnContinuePrint)
                    {
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y, m_intRight, title1Y);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 50, m_intRight, title1Y + 50);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, c_intBottom, m_intRight, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 190, title1Y, m_intLeft + 190, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y, m_intLeft + 585, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 45, title1Y + 25, m_intLeft + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 705, title1Y + 25, m_intLeft + 705, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 650, title1Y + 25, m_intLeft + 650, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 620, title1Y + 25, m_intLeft + 620, c_intBottom);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 585, title1Y + 25, m_intRight, title1Y + 25);

                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 137, title1Y + 25, m_intLeft + 137, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft + 85, title1Y + 25, m_intLeft + 85, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, m_intLeft, title1Y + 25, m_intLeft + 190, title1Y + 25);
                    }
                }
            }
        }
        #endregion

        #region 静态函数

        //计算剂量的单位，如果为空，那么则为剂量单位是无
        private string m_mthDosageUnit(string p_strDosageUnit)
        {
            // Returns the trimmed unit, or an empty string when the input is null or only
            // whitespace.
            if (p_strDosageUnit == null)
                return "";

            return p_strDosageUnit.Trim() != "" ? p_strDosageUnit.Trim() : "";

        }


        //当位置在特殊医嘱、手术后几小时这类的医嘱为TRUE
        private bool IsAfterOperator(DataTable dtbValues, int index)
        {
            // A row counts as this kind of special order when qtyviewtype_int reads "1". The
            // initial true is always overwritten. An index outside 0 to Count - 1 returns false,
            // so callers can pass index - 1 or index + 1 without their own range checks.
            bool blnRst = true;
            if (index < 0)
            {
                return false;
            }
            if (index > dtbValues.Rows.Count - 1)
            {
                return false;
            }

            // Any exception while reading the cell, such as a missing qtyviewtype_int column,
            // makes the row count as ordinary.
            try
            {

                blnRst = (dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "1") ? true : false;

            }
            catch (Exception err)
            {
                blnRst = false;
            }

            return blnRst;
        }

        //判断其位置是不是改医嘱单医嘱信息，是的话则为假
        private bool IsReformingOrder(DataTable dtbValues, int index)
        {
            // Same check as IsAfterOperator, but for type "6". Rows of types 1, 2 and 6 are the
            // ones m_mthPrintContent draws as separator text with a rule instead of as normal
            // orders.
            bool blnRst = true;
            if (index < 0)
            {
                return false;
            }
            if (index > dtbValues.Rows.Count - 1)
            {
                return false;
            }

            try
            {

                blnRst = (dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "6") ? true : false;

            }
            catch (Exception err)
            {
                blnRst = false;
            }

            return blnRst;
        }

        /// <summary>
        /// Same bounds and exception handling as IsAfterOperator, matching qtyviewtype_int "2".
        /// </summary>
        private bool IsAfterTransfer(DataTable dtbValues, int index)
        {
            bool blnRst = true;
            if (index < 0)
            {
                return false;
            }
            if (index > dtbValues.Rows.Count - 1)
            {
                return false;
            }

            try
            {

                blnRst = (dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "2") ? true : false;

            }
            catch (Exception err)
            {
                blnRst = false;
            }

            return blnRst;
        }

        /// <summary>
        /// Decides whether the current row shows its start date and time (true) or gets dashed
        /// lines and a ditto mark (false). Rows are read at m_intIndex while the bounds checks use
        /// index, so it expects index to equal m_intIndex, which holds for every call in this
        /// class.
        /// </summary>
        private bool IsShowLeft(DataTable dtbValues, int index, int intEnd, int intBegin)
        {
            string startIndex = dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim();
            string preIndex = string.Empty;
            string nextIndex = string.Empty;
            string startDoctor = dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
            string preDoctor = string.Empty;
            string nextDoctor = string.Empty;
            
            // For the table's first or last row, the missing neighbour's time and doctor compare
            // as empty strings, so any non-empty value counts as a change.
            if (index > 0)
            {
                preIndex = dtbValues.Rows[m_intIndex-1]["STARTTIME"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                nextIndex = dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString().Trim();
            }
            if (index > 0)
            {
                preDoctor = dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                nextDoctor = dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString().Trim();
            }
            // A doctor that differs from either neighbour forces true, and so does the last row on
            // a page (intEnd) or the first (intBegin). The start time is therefore written on the
            // first and last row of every page and wherever the doctor changes.
            if (((startDoctor != preDoctor || startDoctor != nextDoctor || intEnd == 1) || intBegin == 1))
            {
                return true;
            }
            // These tests run in order. A type 1 neighbour returns true before the current row is
            // checked, so a type 2 row next to a type 1 row still shows its start. A type 1
            // current row with ordinary neighbours returns false.
            if (IsAfterOperator(dtbValues, index - 1))
            {
                return true;
            }
            if (IsAfterOperator(dtbValues, index + 1))
            {
                return true;
            }
            if (IsAfterOperator(dtbValues, index))
            {
                return false;
            }

            // Transfer rows (type 2) follow the same pattern as type 1: a transfer neighbour shows
            // the start, and a transfer current row hides it.
            if (IsAfterTransfer(dtbValues, index - 1))
            {
                return true;
            }
            if (IsAfterTransfer(dtbValues, index + 1))
            {
                return true;
            }
            if (IsAfterTransfer(dtbValues, index))
            {
                return false;
            }
            // Reforming rows (type 6) suppress the start whether they are the current row or a
            // neighbour.
            if (IsReformingOrder(dtbValues, index))
            {
                return false;
            }
            if (IsReformingOrder(dtbValues, index - 1))
            {
                return false;
            }
            if (IsReformingOrder(dtbValues, index + 1))
            {
                return false;
            }
            // The first and last rows of the whole table always show their start.
            if (index == 0 || index == dtbValues.Rows.Count - 1)
            {
                return true;
            }
            // Otherwise the start is hidden only in the middle of a run of equal STARTTIME values.
            // Times T, T, T give false for the middle row, while T, T, U give true because the
            // next time differs.
            if (startIndex != preIndex)
            {
                return true;
            }
            else
            {
                if (startIndex == preIndex)
                {
                    if (startIndex == nextIndex)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        //绘制组合符
        private void DrawGorupRelation(PrintPageEventArgs e, DataTable dtbValues, int intPos, int index, int intY)
        {
            // Draws a bracket segment at x intPos joining rows that share recipeno_int. A group's
            // first row gets a short slant and a line down to intY + 20, and middle rows get a
            // line from intY - 10 to intY + 20. The last row gets a line to intY + 10 and a slant
            // back to the left. Rows are 30 apart, so one row's intY + 20 meets the next row's
            // intY - 10.
            string currentIndex = string.Empty;
            string preIndex = string.Empty;
            string nextIndex = string.Empty;

            // As in IsShowLeft, rows are read at m_intIndex while the bounds come from index. For
            // the last row the next value is empty, so it can only close or skip a bracket.
            currentIndex = dtbValues.Rows[m_intIndex]["recipeno_int"].ToString().Trim();
            if (index > 0)
            {
                preIndex = dtbValues.Rows[m_intIndex - 1]["recipeno_int"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                nextIndex = dtbValues.Rows[m_intIndex + 1]["recipeno_int"].ToString().Trim();
            }

            if (currentIndex == preIndex)
            {
                if (currentIndex == nextIndex)
                {
                    e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + 20);
                }
                else
                {
                    e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + 10);
                    e.Graphics.DrawLine(Pens.Black, intPos - 5, intY + 15, intPos, intY + 10);
                }
            }
            else
            {
                // A row whose recipeno_int matches neither neighbour draws nothing, so single
                // orders get no bracket.
                if (currentIndex == nextIndex)
                {
                    e.Graphics.DrawLine(Pens.Black, intPos - 5, intY, intPos, intY + 5);
                    e.Graphics.DrawLine(Pens.Black, intPos, intY + 5, intPos, intY + 20);
                }

            }

        }

        /// <summary>
        /// Returns the longest ORDERNAME among rows with the given RECIPENO, or an empty string
        /// when fewer than two rows share it. A non-empty result therefore also tells the caller
        /// that the row belongs to a group. Each call scans the whole table, so a page of n rows
        /// makes n full scans.
        /// </summary>
        private String GetMaxLength(DataTable dtbValues, string recipeNo)
        {
            List<string> lis = new List<string>();
            for (int i = 0; i < dtbValues.Rows.Count; i++)
            {
                if (dtbValues.Rows[i]["RECIPENO"].ToString().Trim() == recipeNo)
                {
                    lis.Add(dtbValues.Rows[i]["OrderName"].ToString().Trim());
                }
            }

            if (lis.Count < 2)
            {
                return string.Empty;
            }

            int intMax = 0;
            string MaxString = string.Empty;
            for (int i = 0; i < lis.Count; i++)
            {
                // The strict greater-than keeps the first of several equally long names. Length
                // counts characters, not drawn width, so the chosen name is not always the widest
                // on paper.
                if (lis[i].Length > intMax)
                {
                    intMax = lis[i].Length;
                    MaxString = lis[i];
                }
            }

            return MaxString;
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Releases the title and time fonts created in the constructor. Call it only after
        /// printing has finished, because every page draws with them.
        /// </summary>
        public void Dispose()
        {
            m_fntLargeTitle.Dispose();
            m_fntSmallTitle.Dispose();
            m_fntTimeTitle.Dispose();
            m_fntTimeContent.Dispose();
            m_fntBoldTitle.Dispose();
        }

        #endregion


        #region 打印部分

        /// <summary >
        /// 打印页的方法
        /// </summary >
        /// <param name="e">打印对象
        /// </param>
        private int m_mthPrintContent(PrintPageEventArgs e)
        {
            //开始打字的位置
            int m_intLeft = 30;
            int m_intRight = 800;

            // The first row's y is built from the top margin plus the measured heights of both
            // titles, the same stacking the header uses.
            float titlewidth = e.Graphics.MeasureString(printTitle, m_fntBoldTitle).Height;
            float title1Height = this.m_intTopMargin + titlewidth;

            titlewidth = e.Graphics.MeasureString("长期医嘱单", m_fntLargeTitle).Height;

            // Worked value: a margin of 50 with title heights of 25 and 28 gives 50 + 25 + 28 + 96
            // = 199. The same expression is recomputed further down to recognise the first row on
            // a page, so the two must stay identical.
            int intY = Convert.ToInt32(title1Height + titlewidth + 96);

            //行高
            int c_intRowHeight = 30;

            //页数
            if (m_intPosition == 1)
            {
                // The page number is m_intNowRow. It is drawn 35 units right of the "（第   页）"
                // frame (705 against 670, 405 against 370) so that it falls in the frame's gap.
                e.Graphics.DrawString(m_intNowRow.ToString(), this.m_fntSmallTitle, Brushes.Black, 705, 1100);
            }
            else if (m_intPosition == 2)
            {
                e.Graphics.DrawString(m_intNowRow.ToString(), this.m_fntSmallTitle, Brushes.Black, 405, 1100);
            }
            else
            {
                e.Graphics.DrawString(m_intNowRow.ToString(), this.m_fntSmallTitle, Brushes.Black, 705,
                   Convert.ToInt32(this.m_intTopMargin * 75 / 50));
            }

            //设置页编号的
            if (!m_printContentOnly)
            {
                if (m_intPosition == 1)
                {
                    // The frame is left out in content-only mode, but the number above is still
                    // drawn.
                    e.Graphics.DrawString("（第   页）", this.m_fntSmallTitle, Brushes.Black,
                   670, 1100);
                }
                else if (m_intPosition == 2)
                {
                    e.Graphics.DrawString("（第   页）", this.m_fntSmallTitle, Brushes.Black,
                    370, 1100);
                }
                else
                {
                    e.Graphics.DrawString("（第   页）", this.m_fntSmallTitle, Brushes.Black, 670,
                        Convert.ToInt32(this.m_intTopMargin * 75 / 50));
                }
            }

            // This font serves the signature lines and the 以下为空 marker. It is created again on
            // every page.
            Font fntNewFont = new Font("宋体", 11.5F);
            //打印底端的情况
            if (this.m_blnPrintSign)
            {
                // The signature text sits 160 and 130 units above the page bottom, below the 976
                // row limit that m_BlnPrintSign sets when signing is on.
                e.Graphics.DrawString("如经核实上述情况属实，请签名。", fntNewFont, Brushes.Black, 30,
                   e.PageBounds.Bottom - 160);

                e.Graphics.DrawString("主管医师签名：________________                                                                ",
                    fntNewFont, Brushes.Black, 30, e.PageBounds.Bottom - 130);
            }

            // The page number and signature block are drawn before the null and empty checks below
            // end the job, so a sheet with no data still carries them.
            DataTable dtblValues = this.m_dtData;


            //检测数据集
            if (dtblValues == null)
            {
                e.HasMorePages = false;
                return 0;
            }

            //没有数据
            if (dtblValues.Rows.Count <= 0)
            {
                e.HasMorePages = false;
                return 0;
            }
            //设置换行
            StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);

            // The two branches differ in column positions and in how repeated signers, doctors and
            // times are shown. Both walk the table and break pages in the same way.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.安康)
            {
                // flagStr is declared outside the loop, so when setting 9002 is neither "1" nor
                // "2" it stays empty for every row.
                string flagStr = "";
                // The loop starts at the saved m_intIndex, so a new page continues with the row
                // after the last one printed. The returns below skip the for statement's own
                // increment, which is why the page-break code advances m_intIndex itself.
                for (; m_intIndex < dtblValues.Rows.Count; m_intIndex++)
                {
                    if (flag == "1")
                    {
                        flagStr = dtblValues.Rows[m_intIndex]["ORDERNAME"].ToString().Trim();
                    }
                    if (flag == "2")
                    {
                        flagStr = dtblValues.Rows[m_intIndex]["mednormalname_vchr"].ToString().Trim();
                        if (flagStr == "")
                        {
                            flagStr = dtblValues.Rows[m_intIndex]["ORDERNAME"].ToString().Trim() + " (商品名)";
                        }
                    }
                    // RECIPENO groups rows: GetMaxLength and the follow-on test below both compare
                    // on it.
                    string recipeNo = dtblValues.Rows[m_intIndex]["RECIPENO"].ToString().Trim();
                    string dosage = dtblValues.Rows[m_intIndex]["dosage"].ToString().Trim();
                    string startNurse = dtblValues.Rows[m_intIndex]["startnurse"].ToString().Trim();
                    string endDate = string.Empty;
                    string edndTime = string.Empty;
                    string endDoctor = dtblValues.Rows[m_intIndex]["enddoctor"].ToString().Trim();
                    string endNurse = dtblValues.Rows[m_intIndex]["endnurse"].ToString().Trim();

                    // intB is the left edge of the order text, x 116 in this layout, just right of
                    // the start date and time.
                    int intB = m_intLeft + 86;


                    //开始
                    if (!IsAfterOperator(dtblValues, m_intIndex)
                        && !IsAfterTransfer(dtblValues, m_intIndex)
                        && !IsReformingOrder(dtblValues, m_intIndex))
                    {
                        // Rows that are none of types 1, 2 and 6 print as normal orders. An
                        // endtime that does not parse, or that parses to DateTime.MinValue, leaves
                        // the stop date and time blank.
                        try
                        {
                            DateTime dateTemp = DateTime.Parse(dtblValues.Rows[m_intIndex]["endtime"].ToString().Trim());
                            if (dateTemp != DateTime.MinValue)
                            {
                                endDate = dateTemp.ToString("MM-dd");
                                edndTime = dateTemp.ToString("HH:mm");
                            }
                        }
                        catch
                        {
                        }

                        // In this layout the stop date, time, doctor and nurse go to x 634, 670,
                        // 701 and 756. The names sit 9 units lower than the times.
                        e.Graphics.DrawString(endDate, m_fntTimeContent, Brushes.Black
                            , m_intLeft + 604, intY);

                        e.Graphics.DrawString(edndTime, m_fntTimeContent, Brushes.Black
                                , m_intLeft + 640, intY);

                        e.Graphics.DrawString(endDoctor, m_fntSmallContent, m_bruName,
                            (m_intLeft + 671), intY + 9);

                        e.Graphics.DrawString(endNurse, m_fntSmallContent, m_bruName,
                            (m_intLeft + 726), intY + 9);


                        #region 写开医嘱时间
                        try
                        {
                            // The start date is written as MM-dd and the time with
                            // ToShortTimeString, which follows the current culture's short time
                            // pattern. A STARTTIME that does not parse skips both.
                            e.Graphics.DrawString(DateTime.Parse(dtblValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("MM-dd"), m_fntTimeContent, Brushes.Black
                                     , m_intLeft, intY);
                            e.Graphics.DrawString(DateTime.Parse(dtblValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(), m_fntTimeContent, Brushes.Black
                       , (m_intLeft + 48), intY);     
                        }
                        catch
                        {
                        }
                        #endregion


                        #region 组合医嘱
                        // A non-empty strTemp means the row is in a multi-row group. The bracket
                        // goes at the longest member name's width in m_fntSmallTitle plus
                        // m_intLeft plus 100, so a width of 120 puts it at x 250.
                        string strTemp = GetMaxLength(dtblValues, recipeNo);
                        int intPos = 0;
                        if (strTemp != string.Empty)
                        {
                            intPos = (int)e.Graphics.MeasureString(strTemp, m_fntSmallTitle).Width + m_intLeft + 100;

                            DrawGorupRelation(e, dtblValues, intPos, m_intIndex, intY);
                        }
                        #endregion
                        #region 通过医嘱极其附属信息
                        // Follow-on rows of a group are indented four spaces and print only the
                        // name. The dosage appears once, on the group's first row.
                        if (m_intIndex > 0 && dtblValues.Rows[m_intIndex - 1]["RECIPENO"].ToString().Trim() == recipeNo)
                        {
                            e.Graphics.DrawString("    " + flagStr, m_fntSmallContent, Brushes.Black,
                                new RectangleF(intB, intY, m_intNameWidth + 1000, 25), new StringFormat(StringFormatFlags.LineLimit));
                            // A status_int of "-1" draws two lines across the measured text, at
                            // intY + 3 and intY + 8, so the order appears struck through.
                            if (dtblValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                            {
                                SizeF size = e.Graphics.MeasureString("    " + flagStr, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 3), new Point(intB + (int)size.Width + 2, intY + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 8), new Point(intB + (int)size.Width + 2, intY + 8));
                            }
                        }
                        else
                        {
                            // A single order prints its name and dosage as one string.
                            if (strTemp == string.Empty)
                            {
                                e.Graphics.DrawString("  " + flagStr + "   " + dosage, m_fntSmallContent, Brushes.Black,
                                    new RectangleF(intB, intY, m_intNameWidth + 1000, 25), new StringFormat(StringFormatFlags.LineLimit));

                                if (dtblValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                {
                                    SizeF size = e.Graphics.MeasureString("  " + flagStr + "   " + dosage, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 3), new Point(intB + (int)size.Width + 2, intY + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 8), new Point(intB + (int)size.Width + 2, intY + 8));
                                }
                            }
                            else
                            {
                                // On a group's first row the dosage gets its own box starting 10
                                // units right of the bracket. The box is 603 - intPos wide, so its
                                // right edge is always x 613, just before the stop columns.
                                e.Graphics.DrawString("  " + flagStr, m_fntSmallContent, Brushes.Black,
                                    new RectangleF(intB, intY, m_intNameWidth + 1000, 25), new StringFormat(StringFormatFlags.LineLimit));

                                e.Graphics.DrawString(dosage, m_fntSmallContent, Brushes.Black,
                                   new RectangleF(intPos + 10, intY, 603 - intPos, 100), new StringFormat(StringFormatFlags.LineLimit));

                                if (dtblValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                {
                                    SizeF size = e.Graphics.MeasureString("  " + flagStr + dosage, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 3), new Point(intB + (int)size.Width + 2, intY + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 8), new Point(intB + (int)size.Width + 2, intY + 8));
                                }
                            }

                        }
                        #endregion
                    }
                    else
                    {


                        //判断是不是分页
                        if (m_IsPaperFeed && !(m_intIsPaperFeed == m_intIndex))
                        {
                            // When m_IsPaperFeed is set, a special row that has not yet caused a
                            // feed ends the page before itself. m_intIndex stays on this row, so
                            // the next page starts with it. m_intIsPaperFeed records the row, so
                            // on the next page the test fails and the row prints normally.
                            m_blnIsNewPage = true;
                            e.HasMorePages = true;
                            m_intNowRow++;
                            m_intIsPaperFeed = m_intIndex;
                            if (this.m_blnOutHjalriria)
                            {
                                string str = "以下为空";
                                SizeF sizStringSize = e.Graphics.MeasureString(str, fntNewFont);
                                // The marker starts at m_intLeft plus half the page width minus
                                // the full text width. With a width of 850 and a text width of 80,
                                // that is 30 + 425 - 80 = 375.
                                int xPos = m_intLeft + (int)(0.5 * e.PageBounds.Width - sizStringSize.Width);

                                e.Graphics.DrawString(str, fntNewFont, m_bruName,
                                    xPos, intY);
                            }

                            // The remaining space is ruled in 30-unit steps. From intY 799 with a
                            // bottom of 1096, (1096 - 799) / 30 = 9 filler lines. A zero or
                            // negative count draws none, because the do loop is entered only when
                            // tmp is positive.
                            if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                            {
                                int tmp = (c_intBottom - intY) / c_intRowHeight;
                                if (tmp > 0 && !m_printContentOnly)
                                {
                                    do
                                    {
                                        e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                            new Point(m_intRight, intY + c_intRowHeight - 10));
                                        intY += c_intRowHeight;
                                        tmp--;
                                    } while (tmp > 0);
                                }
                            }
                            else if (!frmPreview.m_blnContinuePrint)
                            {
                                int tmp = (c_intBottom - intY) / c_intRowHeight;
                                if (tmp > 0 && !m_printContentOnly)
                                {
                                    do
                                    {
                                        e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                            new Point(m_intRight, intY + c_intRowHeight - 10));
                                        intY += c_intRowHeight;
                                        tmp--;
                                    } while (tmp > 0);
                                }
                            }

                            // Returning a non-zero y makes the caller use the layout-aware header
                            // overload.
                            return intY;
                        }

                        //如果为特殊医嘱，则未调整
                        SizeF xx = e.Graphics.MeasureString(flagStr, this.m_fntSmallTitle);

                        // Special rows print in m_fntSmallTitle, shifted right by twice their own
                        // measured width. A 60-unit text at intB 116 starts at x 236, and its box
                        // narrows by the same 120.
                        PointF point = new PointF(intB + 2 * xx.Width, intY);
                        SizeF size = new SizeF(m_intNameWidth + 1000 - 2 * xx.Width, 25);
                        RectangleF rectangle = new RectangleF(point, size);
                        e.Graphics.DrawString(flagStr, this.m_fntSmallTitle, Brushes.Black, rectangle, new StringFormat(StringFormatFlags.LineLimit));
                        // The rule 4 units above the text separates the special row from the
                        // orders before it.
                        if (!m_printContentOnly)
                        {
                            //画线
                            e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY - 4), new Point(m_intRight, intY - 4));
                        }
                    }
                    intB += m_intNameWidth + 3;

                    //医师
                    #region 主管医师+ 提示信息 经过医嘱者拷贝于190MINUS跨行显示
                    if (m_blnPrintDocName)
                    {
                        // The prescribing doctor goes at x 470 and is drawn for special rows as
                        // well as normal ones.
                        e.Graphics.DrawString(dtblValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallContent, m_bruName,
                                (m_intLeft + 440), intY + 9);
                    }

                    //开始操作的时间
                    string startDate = null;
                    string startTime = null;
                    try
                    {

                        // The execute date and time come from startdate, not STARTTIME. A parse
                        // failure or DateTime.MinValue leaves both null.
                        DateTime dateTemp = DateTime.Parse(dtblValues.Rows[m_intIndex]["startdate"].ToString().Trim());
                        if (dateTemp != DateTime.MinValue)
                        {
                            startDate = dateTemp.ToString("MM-dd");
                            startTime = dateTemp.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                    }

                    e.Graphics.DrawString(startDate, m_fntTimeContent, m_bruName
                                , (m_intLeft + 490), intY + 9);
                    e.Graphics.DrawString(startTime, m_fntTimeContent, m_bruName
                             , (m_intLeft + 526), intY + 9);
                    e.Graphics.DrawString(dtblValues.Rows[m_intIndex]["startnurse"].ToString().Trim(), m_fntSmallContent, m_bruName
                         , (m_intLeft + 566), intY + 9);

                    #endregion

                    if (!m_printContentOnly)
                    {
                        // Row lines are skipped on pages up to m_intContinuePage in continue-print
                        // mode. This test uses m_intNowRow, which holds the page number while a
                        // page is drawn.
                        if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage >= m_intNowRow)
                        { }
                        else
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                                            new Point(m_intRight, intY + c_intRowHeight - 10));
                        }
                        this.m_intFormatY += intY + c_intRowHeight - 10;

                    }

                    // Each order or special row takes 30 units, and the page breaks after the row
                    // that crosses c_intBottom. With a first row at 199 and a bottom of 1096, a
                    // page holds 30 rows (199 + 30 × 30 = 1099 > 1096), or 26 rows with the 976
                    // signing limit.
                    intY += c_intRowHeight;

                    m_blnIsNewPage = false;
                    // A row past the bottom does not break the page when it is the table's last
                    // row. The job then ends on this page instead of producing an empty one.
                    if (intY > c_intBottom && m_intIndex < dtblValues.Rows.Count - 1)
                    {
                        //换到下一行
                        m_intIndex++;

                        // m_intIndex is advanced here because the return skips the for increment.
                        // Without it, the row just printed would be printed again at the top of
                        // the next page.
                        m_blnIsNewPage = true;
                        e.HasMorePages = true;
                        m_intNowRow++;

                        return intY;
                    }
                }

                //根据实际情况判断出是否打印"以下为空"
                if (this.m_blnOutHjalriria)
                {
                    // On a discharge list (m_blnOutHjalriria), the 以下为空 marker goes right under the
                    // last printed row. It is also placed before every special-row page feed.
                    string str = "以下为空";
                    SizeF sizStringSize = e.Graphics.MeasureString(str, fntNewFont);
                    int xPos = m_intLeft + (int)(0.5 * e.PageBounds.Width - sizStringSize.Width);

                    e.Graphics.DrawString(str, fntNewFont, m_bruName,
                        xPos, intY);
                }

                // Filler lines rule the rest of the page below the last row, under the same
                // continue-print rule as the header grid.
                if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                {
                    int tmp = (c_intBottom - intY) / c_intRowHeight;
                    if (tmp > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                new Point(m_intRight, intY + c_intRowHeight - 10));
                            intY += c_intRowHeight;
                            tmp--;
                        } while (tmp > 0);
                    }
                }
                else if (!frmPreview.m_blnContinuePrint)
                {
                    int tmp = (c_intBottom - intY) / c_intRowHeight;
                    if (tmp > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                new Point(m_intRight, intY + c_intRowHeight - 10));
                            intY += c_intRowHeight;
                            tmp--;
                        } while (tmp > 0);
                    }
                }
            }
            else
            {
                
                // Non-安康 layout: the order text starts at x 215, right of the opening block's
                // date, time, opener and checker columns.
                string flagStr = "";
                // a is the row count. The ditto tests below use it to keep their next-row lookups
                // in range.
                int a = dtblValues.Rows.Count;
                for (; m_intIndex < dtblValues.Rows.Count; m_intIndex++)
                {
                    if (flag == "1")
                    {
                        flagStr = dtblValues.Rows[m_intIndex]["ORDERNAME"].ToString().Trim();
                    }
                    if (flag == "2")
                    {
                        flagStr = dtblValues.Rows[m_intIndex]["mednormalname_vchr"].ToString().Trim();
                        if (flagStr == "")
                        {
                            flagStr = dtblValues.Rows[m_intIndex]["ORDERNAME"].ToString().Trim() + " (商品名)";
                        }
                    }
                    string recipeNo = dtblValues.Rows[m_intIndex]["RECIPENO"].ToString().Trim();
                    string dosage = dtblValues.Rows[m_intIndex]["dosage"].ToString().Trim();
                    string startNurse = dtblValues.Rows[m_intIndex]["startnurse"].ToString().Trim();
                    string endDate = string.Empty;
                    string edndTime = string.Empty;
                    string endDoctor = dtblValues.Rows[m_intIndex]["enddoctor"].ToString().Trim();
                    string endNurse = dtblValues.Rows[m_intIndex]["endnurse"].ToString().Trim();
                    string startDoc = dtblValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
                    string startTime = dtblValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim();

                    int intB = m_intLeft + 140 + 45;


                    //开始
                    if (!IsAfterOperator(dtblValues, m_intIndex)
                        && !IsAfterTransfer(dtblValues, m_intIndex)
                        && !IsReformingOrder(dtblValues, m_intIndex)
                        )
                    {
                        // The stop date and time in this layout go at x 616 and 651. The same
                        // endtime rule leaves them blank when parsing fails.
                        try
                        {
                            DateTime dateTemp = DateTime.Parse(dtblValues.Rows[m_intIndex]["endtime"].ToString().Trim());
                            if (dateTemp != DateTime.MinValue)
                            {
                                endDate = dateTemp.ToString("MM-dd");
                                edndTime = dateTemp.ToString("HH:mm");
                            }
                        }
                        catch
                        {
                        }

                        e.Graphics.DrawString(endDate, m_fntTimeContent, Brushes.Black
                            , m_intLeft + 586, intY);

                        e.Graphics.DrawString(edndTime, m_fntTimeContent, Brushes.Black
                                , m_intLeft + 621, intY);

                        // The start nurse goes under the opening checker heading (x 168), the end
                        // doctor under the stopping orderer (x 681) and the end nurse under the
                        // stopping checker (x 736), in the 5.5-point font. A ditto mark replaces a
                        // value that is non-empty and equals both neighbours, on a row that is
                        // neither the first nor the last on its page.
                        if (this.m_blnPrintDocName)
                        {
                            // The table's first row has no previous row to compare, so it always
                            // prints all three names.
                            if (m_intIndex > 0)
                            {
                                //-----------------------------------------
                                if (startNurse == dtblValues.Rows[m_intIndex - 1]["startnurse"].ToString().Trim()
                                    && startNurse != ""
                                    && m_intIndex + 1 < a
                                    && startNurse == dtblValues.Rows[m_intIndex + 1]["startnurse"].ToString()
                                    && intY + c_intRowHeight < c_intBottom
                                    && intY != Convert.ToInt32(title1Height + titlewidth + 96)
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.安康
                                    )
                                {
                                    // Three stacked ﹕ at intY - 10, - 2 and + 5 form the ditto
                                    // mark for the start nurse at x 185. The next row's value is
                                    // compared untrimmed, so trailing spaces there stop the ditto.
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                         (m_intLeft + 140 + 15), intY - 10);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                     (m_intLeft + 140 + 15), intY - 2);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                     (m_intLeft + 140 + 15), intY + 5);
                                }
                                else
                                {

                                    e.Graphics.DrawString(startNurse, m_fntSmallNameTitle, m_bruName,
                                    (m_intLeft + 140 - 2), intY + 9);
                                }
                                //--------------------------------------------------
                                //-----------------------------------------
                                if (endDoctor == dtblValues.Rows[m_intIndex - 1]["enddoctor"].ToString().Trim()
                                    && endDoctor != ""
                                    && m_intIndex + 1 < a
                                    && endDoctor == dtblValues.Rows[m_intIndex + 1]["enddoctor"].ToString()
                                    && intY + c_intRowHeight < c_intBottom
                                    && intY != Convert.ToInt32(title1Height + titlewidth + 96)
                                    && IsAfterOperator(dtblValues, m_intIndex - 1) == false
                                    && IsAfterTransfer(dtblValues, m_intIndex - 1) == false
                                    && IsAfterOperator(dtblValues, m_intIndex + 1) == false
                                    && IsAfterTransfer(dtblValues, m_intIndex + 1) == false
                                    && IsReformingOrder(dtblValues, m_intIndex + 1) == false
                                    && IsReformingOrder(dtblValues, m_intIndex - 1) == false
                                            && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.安康
                                    )
                                {
                                    // The end doctor's ditto, at x 698, also requires that neither
                                    // neighbour is a special row of type 1, 2 or 6, so a separator
                                    // row breaks the run of marks.
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                         (m_intLeft + 140 + 528), intY - 10);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                     (m_intLeft + 140 + 528), intY - 2);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                     (m_intLeft + 140 + 528), intY + 5);
                                }
                                else
                                {

                                    e.Graphics.DrawString(endDoctor, m_fntSmallNameTitle, m_bruName,
                                    (m_intLeft + 140 + 511), intY + 9);
                                }
                                //--------------------------------------------------
                                //-----------------------------------------
                                if (endNurse == dtblValues.Rows[m_intIndex - 1]["endnurse"].ToString().Trim()
                                    && endNurse != ""
                                    && m_intIndex + 1 < a
                                    && endNurse == dtblValues.Rows[m_intIndex + 1]["endnurse"].ToString()
                                    && intY + c_intRowHeight < c_intBottom
                                    && intY != Convert.ToInt32(title1Height + titlewidth + 96)
                                    && IsAfterOperator(dtblValues, m_intIndex - 1) == false
                                    && IsAfterTransfer(dtblValues, m_intIndex - 1) == false
                                    && IsAfterOperator(dtblValues, m_intIndex + 1) == false
                                    && IsAfterTransfer(dtblValues, m_intIndex + 1) == false
                                    && IsReformingOrder(dtblValues, m_intIndex + 1) == false
                                    && IsReformingOrder(dtblValues, m_intIndex - 1) == false
                                            && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.安康
                                    )
                                {
                                    // The end nurse follows the same rule as the end doctor, with
                                    // its ditto at x 760 and its name at x 736 otherwise.
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                         (m_intLeft + 140 + 590), intY - 10);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                     (m_intLeft + 140 + 590), intY - 2);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                     (m_intLeft + 140 + 590), intY + 5);
                                }
                                else
                                {

                                    e.Graphics.DrawString(endNurse, m_fntSmallNameTitle, m_bruName,
                                    (m_intLeft + 140 + 566), intY + 9);
                                }
                                //--------------------------------------------------

                            }
                            else
                            {
                                e.Graphics.DrawString(startNurse, m_fntSmallNameTitle, m_bruName,
                                (m_intLeft + 140 - 2), intY + 9);

                                e.Graphics.DrawString(endDoctor, m_fntSmallNameTitle, m_bruName,
                                (m_intLeft + 140 + 511), intY + 9);

                                e.Graphics.DrawString(endNurse, m_fntSmallNameTitle, m_bruName,
                                (m_intLeft + 140 + 566), intY + 9);

                            }

                        }


                        #region 写开医嘱时间
                        // IsShowLeft shows the start on both rows these flags mark. n1flag marks
                        // the last row that fits on the page, and n2flag marks the first row of a
                        // page.
                        try
                        {
                            #region 通用换行
                            int n1flag = 0;
                            int n2flag = 0;
                            if (intY + c_intRowHeight > c_intBottom)
                            {
                                n1flag = 1;
                            }
                            if (intY == Convert.ToInt32(title1Height + titlewidth + 96))
                            {
                                n2flag = 1;
                            }

                            #endregion
                            // The start date is written with a two-digit year and unpadded month
                            // and day (yy-M-d). When neither condition holds, dashed lines through
                            // the date and time columns and a ditto mark at x 135 in the opener
                            // column stand in for a repeated start.
                            if (IsShowLeft(dtblValues, m_intIndex, n1flag, n2flag) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.安康)
                            {
                                e.Graphics.DrawString(DateTime.Parse(dtblValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yy-M-d"), m_fntTimeContent, Brushes.Black
                                         , m_intLeft, intY);
                                e.Graphics.DrawString(DateTime.Parse(dtblValues.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(), m_fntTimeContent, Brushes.Black
                           , (m_intLeft + 48), intY);
                            }
                            else
                            {
                                if (!IsAfterOperator(dtblValues, m_intIndex))
                                {

                                    Pen myPen = new Pen(Color.Black, 1);                    // 创建画笔  
                                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                                    e.Graphics.DrawLine(myPen, m_intLeft + 25, intY - 10,
                                        m_intLeft + 25, intY + c_intRowHeight - 10);

                                    e.Graphics.DrawLine(myPen, m_intLeft + 60, intY - 10,
                                        m_intLeft + 60, intY + c_intRowHeight - 10);

                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                                (m_intLeft + 105), intY - 10);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                 (m_intLeft + 105), intY - 2);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                 (m_intLeft + 105), intY + 5);
                                }
                                else if (!IsReformingOrder(dtblValues, m_intIndex))
                                {
                                    Pen myPen = new Pen(Color.Black, 1);                    // 创建画笔  
                                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                                    e.Graphics.DrawLine(myPen, m_intLeft + 25, intY - 10,
                                        m_intLeft + 25, intY + c_intRowHeight - 10);

                                    e.Graphics.DrawLine(myPen, m_intLeft + 60, intY - 10,
                                        m_intLeft + 60, intY + c_intRowHeight - 10);

                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                               (m_intLeft + 105), intY - 10);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                 (m_intLeft + 105), intY - 2);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                 (m_intLeft + 105), intY + 5);
                                }

                            }
                        }
                        catch
                        {
                        }
                        #endregion

                        #region 组合医嘱
                        // The bracket sits 80 units right of the opening block edge, plus the
                        // longest member name's width, so a width of 120 gives x 370.
                        string strTemp = GetMaxLength(dtblValues, recipeNo);
                        int intPos = 0;
                        if (strTemp != string.Empty)
                        {
                            intPos = (int)e.Graphics.MeasureString(strTemp, m_fntSmallTitle).Width + m_intLeft + 140 + 80;
                            DrawGorupRelation(e, dtblValues, intPos, m_intIndex, intY);
                        }
                        #endregion

                        #region 通过医嘱极其附属信息
                        if (m_intIndex > 0 && dtblValues.Rows[m_intIndex - 1]["RECIPENO"].ToString().Trim() == recipeNo)
                        {
                            e.Graphics.DrawString("    " + flagStr, m_fntSmallContent, Brushes.Black,
                                new RectangleF(intB, intY, m_intNameWidth + 1000, 25), new StringFormat(StringFormatFlags.LineLimit));
                            if (dtblValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                            {
                                SizeF size = e.Graphics.MeasureString("    " + flagStr, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 3), new Point(intB + (int)size.Width + 2, intY + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 8), new Point(intB + (int)size.Width + 2, intY + 8));
                            }
                        }
                        else
                        {
                            if (strTemp == string.Empty)
                            {
                                // In this layout the recipe number is printed directly in front of
                                // the order text, on single orders and on a group's first row.
                                e.Graphics.DrawString("  " + recipeNo + flagStr + "   " + dosage, m_fntSmallContent, Brushes.Black,
                                    new RectangleF(intB, intY, m_intNameWidth + 1000, 25), new StringFormat(StringFormatFlags.LineLimit));
                                if (dtblValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                {
                                    SizeF size = e.Graphics.MeasureString("  " + recipeNo + flagStr + "   " + dosage, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 3), new Point(intB + (int)size.Width + 2, intY + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 8), new Point(intB + (int)size.Width + 2, intY + 8));
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString("  " + recipeNo + flagStr, m_fntSmallContent, Brushes.Black,
                                    new RectangleF(intB, intY, m_intNameWidth + 1000, 25), new StringFormat(StringFormatFlags.LineLimit));

                                // As in the 安康 layout, the group dosage box ends at x 613, before
                                // the stop columns.
                                e.Graphics.DrawString(dosage, m_fntSmallContent, Brushes.Black,
                                   new RectangleF(intPos + 10, intY, 603 - intPos, 100), new StringFormat(StringFormatFlags.LineLimit));
                                if (dtblValues.Rows[m_intIndex]["status_int"].ToString() == "-1")
                                {
                                    SizeF size = e.Graphics.MeasureString("  " + recipeNo + flagStr + dosage, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 3), new Point(intB + (int)size.Width + 2, intY + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intB + 1, intY + 8), new Point(intB + (int)size.Width + 2, intY + 8));
                                }
                            }

                        }
                        #endregion
                    }
                    else
                    {


                        //判断是不是分页
                        if (m_IsPaperFeed && !(m_intIsPaperFeed == m_intIndex))
                        {
                            m_blnIsNewPage = true;
                            e.HasMorePages = true;
                            m_intNowRow++;
                            m_intIsPaperFeed = m_intIndex;
                            if (this.m_blnOutHjalriria)
                            {
                                string str = "以下为空";
                                SizeF sizStringSize = e.Graphics.MeasureString(str, fntNewFont);
                                int xPos = m_intLeft + (int)(0.5 * e.PageBounds.Width - sizStringSize.Width);

                                e.Graphics.DrawString(str, fntNewFont, m_bruName,
                                    xPos, intY);
                            }

                            if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                            {
                                int tmp = (c_intBottom - intY) / c_intRowHeight;
                                if (tmp > 0 && !m_printContentOnly)
                                {
                                    do
                                    {
                                        e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                            new Point(m_intRight, intY + c_intRowHeight - 10));
                                        intY += c_intRowHeight;
                                        tmp--;
                                    } while (tmp > 0);
                                }
                            }
                            else if (!frmPreview.m_blnContinuePrint)
                            {
                                int tmp = (c_intBottom - intY) / c_intRowHeight;
                                if (tmp > 0 && !m_printContentOnly)
                                {
                                    do
                                    {
                                        e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                            new Point(m_intRight, intY + c_intRowHeight - 10));
                                        intY += c_intRowHeight;
                                        tmp--;
                                    } while (tmp > 0);
                                }
                            }

                            return intY;
                        }

                        //如果为特殊医嘱，则未调整
                        SizeF xx = e.Graphics.MeasureString(flagStr, this.m_fntSmallTitle);

                        PointF point = new PointF(intB + 2 * xx.Width, intY);
                        SizeF size = new SizeF(m_intNameWidth + 1000 - 2 * xx.Width, 25);
                        RectangleF rectangle = new RectangleF(point, size);
                        e.Graphics.DrawString(flagStr, this.m_fntSmallTitle, Brushes.Black, rectangle, new StringFormat(StringFormatFlags.LineLimit));
                        if (!m_printContentOnly)
                        {
                            //画线
                            e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY - 4), new Point(m_intRight, intY - 4));
                        }
                    }

                    intB += m_intNameWidth + 3;

                    //医师
                    #region 主管医师+ 提示信息 经过医嘱者拷贝于190MINUS跨行显示
                    if (m_blnPrintDocName)
                    {
                        #region 通用
                        // The opener column (x 115) reuses the first and last row flags, so
                        // IsShowLeft gives the same answer here as for the start time.
                        int n1flag = 0;
                        int n2flag = 0;
                        if (intY + c_intRowHeight > c_intBottom)
                        {
                            n1flag = 1;
                        }
                        if (intY == Convert.ToInt32(title1Height + titlewidth + 96))
                        {
                            n2flag = 1;
                        }

                        #endregion

                        // The opener is printed only where the start time is shown, and never on
                        // special rows. Elsewhere the cell is left to the ditto drawn with the
                        // start time.
                        if (IsShowLeft(dtblValues, m_intIndex, n1flag, n2flag))
                        {
                            if (!IsAfterOperator(dtblValues, m_intIndex)
                                && !IsAfterTransfer(dtblValues, m_intIndex)
                                && !IsReformingOrder(dtblValues, m_intIndex))
                            {
                                if (m_intIndex > 0)
                                {
                                    // Only for 部队医院: a row whose doctor and start time equal both
                                    // neighbours, away from page edges and special rows, prints a
                                    // ditto at x 133 instead of the name.
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.部队医院 && startDoc == dtblValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim()
                                        && startDoc != ""
                                        && m_intIndex + 1 < a
                                        && startDoc == dtblValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString()
                                        && startTime == dtblValues.Rows[m_intIndex - 1]["STARTTIME"].ToString().Trim()
                                        && startTime == dtblValues.Rows[m_intIndex + 1]["STARTTIME"].ToString().Trim()
                                        && intY + c_intRowHeight < c_intBottom
                                        && intY != Convert.ToInt32(title1Height + titlewidth + 96)
                                        && IsAfterOperator(dtblValues, m_intIndex - 1) == false
                                        && IsAfterTransfer(dtblValues, m_intIndex - 1) == false
                                        && IsAfterOperator(dtblValues, m_intIndex + 1) == false
                                        && IsAfterTransfer(dtblValues, m_intIndex + 1) == false
                                        && IsReformingOrder(dtblValues, m_intIndex + 1) == false
                                        && IsReformingOrder(dtblValues, m_intIndex - 1) == false
                                        )
                                    {
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                             (m_intLeft + 85 + 18), intY - 10);
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                         (m_intLeft + 85 + 18), intY - 2);
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName,
                                         (m_intLeft + 85 + 18), intY + 5);
                                    }
                                    else
                                    {

                                        e.Graphics.DrawString(dtblValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName,
                                           (m_intLeft + 85), intY + 9);
                                    }
                                }
                                else
                                {
                                    // The table's first row always prints its opener name.
                                    e.Graphics.DrawString(dtblValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName,
                                       (m_intLeft + 85), intY + 9);
                                }
                            }
                        }

                    }

                    #endregion

                    if (!m_printContentOnly)
                    {
                        if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage >= m_intNowRow)
                        { }
                        else
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                                            new Point(m_intRight, intY + c_intRowHeight - 10));
                        }
                        this.m_intFormatY += intY + c_intRowHeight - 10;

                    }

                    intY += c_intRowHeight;

                    m_blnIsNewPage = false;
                    // Same break rule as the 安康 branch. The last table row never triggers an extra
                    // page, and m_intIndex is advanced by hand before returning.
                    if (intY > c_intBottom && m_intIndex < dtblValues.Rows.Count - 1)
                    {
                        //换到下一行
                        m_intIndex++;

                        m_blnIsNewPage = true;
                        e.HasMorePages = true;
                        m_intNowRow++;

                        return intY;
                    }
                }

                //根据实际情况判断出是否打印"以下为空"
                if (this.m_blnOutHjalriria)
                {
                    string str = "以下为空";
                    SizeF sizStringSize = e.Graphics.MeasureString(str, fntNewFont);
                    int xPos = m_intLeft + (int)(0.5 * e.PageBounds.Width - sizStringSize.Width);

                    e.Graphics.DrawString(str, fntNewFont, m_bruName,
                        xPos, intY);
                }

                if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                {
                    int tmp = (c_intBottom - intY) / c_intRowHeight;
                    if (tmp > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                new Point(m_intRight, intY + c_intRowHeight - 10));
                            intY += c_intRowHeight;
                            tmp--;
                        } while (tmp > 0);
                    }
                }
                else if (!frmPreview.m_blnContinuePrint)
                {
                    int tmp = (c_intBottom - intY) / c_intRowHeight;
                    if (tmp > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(m_intLeft, intY + c_intRowHeight - 10),
                                new Point(m_intRight, intY + c_intRowHeight - 10));
                            intY += c_intRowHeight;
                            tmp--;
                        } while (tmp > 0);
                    }
                }
            }


            // Reaching this point means every row has been printed. The job ends, and the feed
            // marker resets so the next job can break on the same row index again.
            e.HasMorePages = false;
            this.m_intIsPaperFeed = 0;
            return intY;
        }
        #endregion

        #region

        /// <summary>
        /// 打印表格
        /// </summary>
        /// <param name="e">打印事件参数</param>
        private void PrintGrid(PrintPageEventArgs e)
        {
            //绘制表格内容
            m_mthPrintContentGrid(e);
            //绘制表头 
            m_mthPrintHeadGrid(e);
        }

        /// <summary>
        /// 画表格内容
        /// </summary>
        /// <param name="e">打印事件参数</param>
        private void m_mthPrintContentGrid(PrintPageEventArgs e)
        {
            //开始开始打印的高度位置
            int intY = Convert.ToInt32(this.m_intTopMargin * 20 / 5);
            // A grid-only page rules rows from y = m_intTopMargin * 20 / 5, which is 200 for a
            // margin of 50.
            int intLeft = 30;

            //行高
            int intRowHeight = 30;

            //页数
            if (m_intPosition == 1)
            {
                // The page frame is drawn without a number in this mode, so the page number can be
                // written in by hand.
                e.Graphics.DrawString("（第   页）", this.m_fntSmallTitle, Brushes.Black,
               670, 1100);
            }
            else if (m_intPosition == 2)
            {
                e.Graphics.DrawString("（第   页）", this.m_fntSmallTitle, Brushes.Black,
               370, 1100);
            }
            else
            {
                e.Graphics.DrawString("（第   页）", this.m_fntSmallTitle, Brushes.Black,
                   670, Convert.ToInt32(this.m_intTopMargin * 75 / 50));
            }

            //设置换行
            StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);

            // Lines are ruled every 30 units down to c_intBottom. From y 200 with a bottom of
            // 1096, (1096 - 200) / 30 = 29 lines.
            int tmp = (c_intBottom - intY) / intRowHeight;
            if (tmp > 0 && !m_printContentOnly)
            {
                do
                {
                    e.Graphics.DrawLine(Pens.Black, new Point(intLeft, intY + intRowHeight - 10),
                        new Point(800, intY + intRowHeight - 10));
                    intY += intRowHeight;
                    tmp--;
                } while (tmp > 0);
            }

            // Clearing HasMorePages makes grid-only output exactly one page.
            e.HasMorePages = false;

        }

        /// <summary>
        /// 画表头
        /// </summary>
        /// <param name="e">打印事件参数</param>
        private void m_mthPrintHeadGrid(PrintPageEventArgs e)
        {
            //开始开始打印的高度位置
            float picStartY = Convert.ToInt32(this.m_intTopMargin * 11 / 5) + 5;
            // The header matches the default layout, but it prints no patient values and draws its
            // lines without the continue-print test. Its time column edge is at x 72 instead of
            // 75.
            int intLeft = 30;
            int intRight = 800;

            //过行的位置
            float title1Height = Convert.ToInt32(this.m_intTopMargin * 14 / 5);

            //字符
            float xPos = e.PageBounds.Width;
            SizeF sizStringSize = ((PrintPageEventArgs)e).Graphics.MeasureString(printTitle, m_fntBoldTitle);
            xPos = (((PrintPageEventArgs)e).PageBounds.Width - sizStringSize.Width) / 2;
            e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black,
                xPos, m_intTopMargin);

            float title2Height = m_intTopMargin + sizStringSize.Height;
            sizStringSize = ((PrintPageEventArgs)e).Graphics.MeasureString("长期医嘱单", m_fntLargeTitle);
            xPos = (((PrintPageEventArgs)e).PageBounds.Width - sizStringSize.Width) / 2;
            e.Graphics.DrawString("长期医嘱单", m_fntLargeTitle, Brushes.Black,
                xPos, title2Height);

            picStartY = title2Height + sizStringSize.Height + 10;

            // title2Height is reused as the header box top, 25 units below the patient line.
            title2Height = picStartY + 25;

            //这里是主表的左部信息
            e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　", m_fntSmallTitle, Brushes.Black
                , 55, picStartY);

            e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈", m_fntSmallTitle, Brushes.Black
               , 55, picStartY + 10);
            //----

            e.Graphics.DrawLine(Pens.Black, intLeft, title2Height, intRight, title2Height);
            // The header box is 50 units tall with its sub-row line at 25. The verticals run down
            // to c_intBottom, so turning m_BlnPrintSign on before printing shortens this grid too.
            e.Graphics.DrawLine(Pens.Black, intLeft, title2Height + 50, intRight, title2Height + 50);
            e.Graphics.DrawLine(Pens.Black, intLeft, c_intBottom, intRight, c_intBottom);

            e.Graphics.DrawLine(Pens.Black, intLeft + 190, title2Height, intLeft + 190, c_intBottom);

            e.Graphics.DrawLine(Pens.Black, intLeft + 585, title2Height, intLeft + 585, c_intBottom);

            e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black,
                intLeft + 20, title2Height + 3);
            e.Graphics.DrawLine(Pens.Black, intLeft, title2Height + 25, intLeft + 190, title2Height + 25);

            e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                , intLeft, title2Height + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 42, title2Height + 25, intLeft + 42, c_intBottom);
            e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
              , intLeft + 45, title2Height + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 85, title2Height + 25, intLeft + 85, c_intBottom);
            e.Graphics.DrawString("开医嘱者", this.m_fntTimeTitle, Brushes.Black
              , intLeft + 87, title2Height + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 137, title2Height + 25, intLeft + 137, c_intBottom);
            e.Graphics.DrawString("过医嘱者", this.m_fntTimeTitle, Brushes.Black
              , intLeft + 139, title2Height + 28);

            e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black,
                intLeft + 300, title2Height + 18);
            e.Graphics.DrawString(" 停   医   嘱", m_fntSmallTitle, Brushes.Black,
                intLeft + 620, title2Height + 3);
            e.Graphics.DrawLine(Pens.Black, intLeft + 585, title2Height + 25, intRight, title2Height + 25);
            //--

            e.Graphics.DrawString("日期", this.m_fntTimeTitle, Brushes.Black
                , intLeft + 585, title2Height + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 620, title2Height + 25, intLeft + 620, c_intBottom);
            e.Graphics.DrawString("时间", this.m_fntTimeTitle, Brushes.Black
              , intLeft + 621, title2Height + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 650, title2Height + 25, intLeft + 650, c_intBottom);
            e.Graphics.DrawString("停医嘱者", this.m_fntTimeTitle, Brushes.Black
              , intLeft + 651, title2Height + 28);
            e.Graphics.DrawLine(Pens.Black, intLeft + 705, title2Height + 25, intLeft + 705, c_intBottom);
            e.Graphics.DrawString("过医嘱者", this.m_fntTimeTitle, Brushes.Black
              , intLeft + 706, title2Height + 28);


            //----

        }

        #endregion

    }
}
