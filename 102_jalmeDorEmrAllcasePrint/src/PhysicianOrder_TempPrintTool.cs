/*
 * Prints an inpatient temporary order sheet, or a nurse order sheet, through
 * System.Drawing.Printing, drawing a header, a patient line, a ruled table and one 30-unit row per
 * order. m_mthSetPrintInfo fetches clsBIHOrder records through a dynamically loaded interface DLL.
 * m_mthInitPrintContent turns those records into m_dtOrderInfo, and m_mthBeginPrint resets the row
 * cursor before each job. Each page callback first calls m_mthPrintContent, which draws rows from
 * m_intIndex onward and returns the y it reached, then draws the header and frame with one of the
 * m_mthPrintTitleInfo overloads. The row cursor, the page number m_intNowRow and c_intBottom carry
 * over between page calls, so pages must be produced in order. The global m_enmHjalriria value
 * chooses between two layouts, and a separate grid-only mode prints a blank ruled form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Data;


namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 临时医嘱单打印
    /// </summary>
    public class PhysicianOrder_TempPrintTool : infPrintRecord
    {
        #region 打印属性

        #region 全局字体定义

        /// <summary>
        /// 标题字体 
        /// </summary>
        private Font m_fntLargeTitle;
        /// <summary>
        /// 小标题字体 
        /// </summary>
        private Font m_fntSmallTitle;
        /// <summary>
        /// 小姓名标题字体 
        /// </summary>
        private Font m_fntSmallNameTitle;
        /// <summary>
        /// 时间内容字体 
        /// </summary>
        private Font m_fntTimeContent;
        /// <summary>
        /// 时间标题字体 
        /// </summary>
        private Font m_fntTimeTitle;
        /// <summary>
        /// 小内容字体 
        /// </summary>
        private Font m_fntSmallContent;
        /// <summary>
        /// 医院名称字体
        /// </summary>
        private Font m_fntBoldTitle;
        /// <summary>
        /// 是否只打印表格
        /// </summary>
        private bool m_printGridOnly = false;       
        /// <summary>
        /// 是否只打印内容
        /// </summary>
        private bool m_printContentOnly = false;
        
        /// <summary>
        /// 是否只打印内容
        /// </summary>   
        public bool PrintContentOnly
        {
            get { return m_printContentOnly; }
            // Read by m_mthPrintContent and the two-argument header overload. When true, those
            // skip the titles, column headings, grid and row rules, filler rules and the 第 页
            // label, but still draw patient values, order rows, execution data and the page
            // number. The one-argument m_mthPrintTitleInfo does not consult it.
            set { m_printContentOnly = value; }
        }

        /// <summary>
        /// 是否只打印表格
        /// </summary>
        public bool PrintGridOnly
        {
            // Write-only. frmPreview_m_evtPrintContent tests it first and, when it is true, prints
            // a blank ruled form through PrintGrid instead of order rows, without advancing
            // m_intPage.
            set { m_printGridOnly = value; }
        }

        #endregion

        /// <summary>
        /// 临时医嘱数据源
        /// </summary>
        private DataTable m_dtOrderInfo = null;

        /// <summary>
        /// 患者对象
        /// </summary>
        private clsEmrPatient_VO objPatient = null;

        /// <summary>
        /// 打印标题
        /// </summary>
        string printTitle = "";

        /// <summary>
        /// Holds the system setting read in the constructor. m_mthPrintContent prints ORDERNAME
        /// when it is "1". When it is "2" it prints mednormalname_vchr, falling back to ORDERNAME
        /// with a " (商品名)" suffix when that column is blank. Any other value leaves every order
        /// name empty, while dosage and frequency still print.
        /// </summary>
        string flag = "";

        /// <summary>
        /// 是否另一行的开始
        /// </summary>
        bool m_blnIsNewPage = true;

        /// <summary>
        /// 执行时间列的X坐标
        /// </summary>
        int m_intForthLineX;

        /// <summary>
        /// 执行时间是否打印时分
        /// </summary>
        bool m_blIsMatch;


        #region 医院标题

        /// <summary>
        /// 医院标题
        /// </summary>
        string m_strHjalririaTitle;       
  
        #endregion
        #endregion



        #region 打印所用到的参数
        #region  医嘱宽度参数

        /// <summary>
        /// m_intNameWidth is added to the 1000-wide layout box used for ungrouped rows whose
        /// qtyviewtype_int is 3, 4 or 5.
        /// </summary>
        int m_intNameWidth = 170;
        int m_intDosageWidth = 70;
        int m_intDoseTypeWidth = 80;
        int m_intExecfreqWidth = 70;

        /// <summary>
        /// 姓名宽度设置
        /// </summary>
        public int m_IntNameWidth
        {
            set
            {
                // The setter stores value + 10, so passing 160 gives 170, the same as the default.
                m_intNameWidth = value + 10;
            }
        }
        /// <summary>
        /// 剂量宽度设置
        /// </summary>
        public int m_IntDosageWidth
        {
            set
            {
                m_intDosageWidth = value;
            }
        }

        /// <summary>
        /// 途径宽度设置
        /// </summary>
        public int m_IntDoseTypeWidth
        {
            set
            {
                m_intDoseTypeWidth = value;
            }
        }
        /// <summary>
        /// 执行频率宽度设置
        /// </summary>
        public int m_IntExecfreqWidth
        {
            set
            {
                m_intExecfreqWidth = value;
            }
        }

        /// <summary>
        /// 打印执行者和开嘱医师
        /// </summary>
        bool m_blnPrintDocName = false;

        /// <summary>
        /// 打印执行者和开嘱医师
        /// </summary>
        public bool m_BlnPrintDocName
        {
            set
            {
                // m_mthBeginPrint sets the field back to true at the start of every job, so a
                // false assigned here lasts only until the next m_mthBeginPrint. While it is true,
                // the doctor and executor names are drawn on each row.
                m_blnPrintDocName = value;
            }        
        }

        /// <summary>
        /// 设置打不打印执行时间
        /// </summary>
        bool m_blnPrintExecuteTime = true;

        /// <summary>
        /// 设置打不打印执行时间
        /// </summary>
        public bool m_BlnPrintExecuteTime
        {
            set
            {
                // When false, the execution time is still computed for each row but not drawn.
                // Both templates check this flag per row.
                m_blnPrintExecuteTime = value;
            }
        }

        #endregion


        /// <summary>
        /// 用于医嘱打印的患者PID号
        /// </summary>
        string m_strRegisterID = "";

        /// <summary>
        /// 当前行
        /// </summary>
        int m_intNowRow = 1;

        /// <summary>
        /// 医嘱是否签名
        /// </summary>
        bool m_blnPrintSign = false;

        /// <summary>
        /// 医嘱是否签名
        /// </summary>
        public bool m_BlnPrintSign
        {
            set
            {
                m_blnPrintSign = value;
                // Turning signing on raises the table bottom from 1096 to 976, which keeps the
                // table above the two signature lines the general template draws at
                // PageBounds.Bottom - 160 and - 130. Assigning false leaves c_intBottom at
                // whatever value it already has.
                if (value == true)
                {
                    c_intBottom = 976;
                }
            }
        }

        /// <summary>
        /// 打印文件底线的Y坐标
        /// </summary>
        int c_intBottom = 1096;

        /// <summary>
        /// 内容索引
        /// </summary>
        int m_intIndex = 0;

        /// <summary>
        /// 当前页
        /// </summary>
        int m_intPage = 0;

        #region 医嘱颜色
        /// <summary>
        /// 执行后的颜色
        /// </summary>
        Brush m_bruName = System.Drawing.Brushes.Black;       

        #endregion

        /// <summary>
        /// 是否已经标记出院
        /// </summary>
        bool m_blnOutHjalriria = false;

        /// <summary>
        /// 打印位置
        /// </summary>
        public int m_intPosition = 0;

        /// <summary>
        /// 医嘱对象
        /// </summary>
        public clsBIHOrder[] arrOrder = null;

        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID = "";

        /// <summary>
        /// 护士医嘱单标志
        /// </summary>
        int m_intNurserOrderFlag = 0;

        /// <summary>
        /// The sheet title drawn under the hospital name. The constructor that takes p_intTmp
        /// replaces it when p_intTmp is 1.
        /// </summary>
        string m_strTitle = "临时医嘱单";

        /// <summary>
        /// 顶部边距
        /// </summary>
        int m_intTopMargin = 50;
        /// <summary>
        /// 顶部边距
        /// </summary>
        public int m_IntTopMargin
        {
            // Feeds every vertical position. Examples: the hospital name is drawn at
            // m_intTopMargin, rows start at m_intTopMargin plus the two title heights plus 96, the
            // top page number goes at m_intTopMargin * 75 / 50, and grid-only rules start from
            // m_intTopMargin * 20 / 5.
            set { m_intTopMargin = value; }
        }

        /// <summary>
        /// 设置出院模式
        /// </summary>
        public bool m_BlnOutHjalriria
        {
            // When true, m_mthPrintContent writes 以下为空 in the next free row after the last order,
            // on the final page only.
            set { m_blnOutHjalriria = value; }
        } 

        #endregion

        /// <summary>
        /// Only its m_blnContinuePrint and m_intContinuePage are read; they decide whether grid
        /// lines and row rules are drawn. m_mthPrintPage replaces it with a new instance on every
        /// call, and the event handlers use whatever instance the field holds at the time.
        /// </summary>
        frmPrintPreviewDialogPF frmPreview = null;

        public PhysicianOrder_TempPrintTool()
        {
            // Fonts are created once per instance and shared by every page.
            m_fntBoldTitle = new Font("宋体", 16);
            m_fntLargeTitle = new Font("黑体", 18);
            m_fntSmallTitle = new Font("宋体", 10.5f);
            m_fntSmallNameTitle = new Font("宋体", 5.5f);
            m_fntTimeTitle = new Font("宋体", 9);
            m_fntTimeContent = new Font("宋体", 8);
            m_fntSmallContent = new Font("宋体", 9);
            // The setting is read once, using m_strHjalririaID as it stands during construction.
            // Assigning the public field afterwards does not read it again.
            flag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002", m_strHjalririaID);
            //打印的标题 
            printTitle = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Offset of the execution column from the table's left edge of 30. Its rule therefore
            // sits at x = 615, and execution text starts at 617.
            m_intForthLineX = 585;
            // True selects the date-and-time execution format. Both constructors set it, and no
            // setter exists.
            m_blIsMatch = true;
        }

        /// <summary>
        /// Same setup as the default constructor plus a sheet-type value. A p_intTmp of 1 prints
        /// the nurse order sheet title; any other value keeps 临时医嘱单.
        /// </summary>
        public PhysicianOrder_TempPrintTool(int p_intTmp)
        {
            m_fntBoldTitle = new Font("宋体", 16);
            m_fntLargeTitle = new Font("黑体", 18);
            m_fntSmallTitle = new Font("宋体", 10.5f);
            m_fntSmallNameTitle = new Font("宋体", 5.5f);
            m_fntTimeTitle = new Font("宋体", 9);
            m_fntTimeContent = new Font("宋体", 8);
            m_fntSmallContent = new Font("宋体", 9);
            flag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002", m_strHjalririaID);
            //打印的标题 
            printTitle = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            m_intForthLineX = 585;
            m_blIsMatch = true;


            m_intNurserOrderFlag = p_intTmp;

            if (m_intNurserOrderFlag == 1)
            {
                m_strTitle = "护士医嘱单";
            }
        }

        /// <summary>
        /// Loads Ipd.Interface.dll from the application folder and calls GetOrderByRegisterId
        /// through dynamic, so its name and signature are checked only at run time. Any failure,
        /// including a missing DLL or a null patient, is logged and swallowed, and arrOrder is
        /// left null.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.Emr.ValueObject.clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // The patient is stored before the DLL call, so even when the lookup fails the header
            // still prints the patient fields.
            objPatient = p_objPatient;

            #region 加载接口dll文件

            try
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");

                // CreateInstance returns null when the type name is not found. The dynamic call on
                // that null then throws and lands in the catch.
                dynamic objControlWindow = asm.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");

                // arrOrder is filled through the out argument. m_strHjalririaID must be assigned
                // before this call, because its current value is what gets passed.
                objControlWindow.GetOrderByRegisterId(objPatient.m_strREGISTERID_CHR, m_strHjalririaID, out arrOrder);

            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(ex);
                // A failed lookup leaves arrOrder null, and m_mthInitPrintContent passes that null
                // on to the converter.
                arrOrder = null;
            }


            #endregion
        }

        public void m_mthInitPrintContent()
        {
            PhysicianOrder_Conversion doc = new PhysicianOrder_Conversion();

            // Must follow m_mthSetPrintInfo and come before printing. It replaces m_dtOrderInfo
            // with the table PhysicianOrder_Conversion builds from arrOrder, and every page
            // callback reads rows from that table.
            doc.GetTheDataTableByOrderList(2, arrOrder, out m_dtOrderInfo);
        }

        /// <summary>
        /// Does nothing. Print content comes only from m_mthSetPrintInfo and m_mthInitPrintContent.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {

        }

        public object m_objGetPrintInfo()
        {
            // Requires m_mthInitPrintContent to have set m_dtOrderInfo, since a null table makes
            // the Rows access throw. A table with no rows is reported as null.
            if (m_dtOrderInfo.Rows.Count > 0)
            {
                return m_dtOrderInfo;
            }
            else
            {
                return null;
            }
        }

        public void m_mthInitPrintTool(object p_objArg)
        {
            
        }

        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Afterwards m_mthPrintContent sees a null table, so it ends the job with HasMorePages
            // false and returns 0 until m_mthInitPrintContent runs again.
            m_dtOrderInfo = null;           
        }

        /// <summary>
        /// 执行打印代码
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs; any other type throws
            // InvalidCastException here.
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;

            // A fresh preview form is created for each page. The continue-print checks made while
            // drawing this page read that form's m_blnContinuePrint and m_intContinuePage.
            frmPreview = new frmPrintPreviewDialogPF();

            // 打印内容
            int intX = m_mthPrintContent(e);

            // Content is drawn before the header so that its returned y is known. A return of 0
            // means there were no rows, and the header is then drawn by the overload that always
            // uses the general layout and ignores m_printContentOnly.
            if (intX == 0)
            {
                // 打印标题
                m_mthPrintTitleInfo(e);
            }
            else
            {
                // Any other return is the y reached by the rows, passed as top after subtracting
                // 10. That overload picks the layout by template and honours m_printContentOnly.
                m_mthPrintTitleInfo(e, intX - 10);
            }
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Resets the shared paging state so a new job starts at row 0 with page number 1.
            // Without this, a second job would resume at the row where the previous one stopped.
            // m_blnPrintDocName is forced true here.
            m_blnPrintDocName = true;
            m_intNowRow = 1;
            m_intIndex = 0;
            m_intPage = 0;
        }
        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        
        }

        /// <summary>
        /// 打印完成事件
        /// </summary>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            // The same reset as m_mthBeginPrint, minus m_blnPrintDocName. It runs when the
            // preview's print finishes, so the next preview or print starts again from the first
            // row.
            m_intNowRow = 1;
            m_intIndex = 0;
            m_intPage = 0;
        }

        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Grid-only mode draws the blank form and returns before m_intPage is advanced.
            if (m_printGridOnly)
            {
                PrintGrid(e);
                return;
            }            

            // Counts pages drawn through this handler, so the first page gets 1. The
            // continue-print checks compare this count with the preview's m_intContinuePage.
            m_intPage++;           

            // Same content-then-header order as m_mthPrintPage, with 0 again meaning no rows.
            int intX = m_mthPrintContent(e);
            
            if (intX == 0)
            {
                // 打印标题
                m_mthPrintTitleInfo(e);
            }
            else
            {
                m_mthPrintTitleInfo(e, intX - 10);
            }
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws only the header, patient line and table frame of the general layout, with no
            // order rows.
            m_mthPrintTitleInfo(e);
        }

        /// <summary>
        /// 打印标题和基本病历信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            //标题打印位置坐标
            float intY = Convert.ToInt32(m_intTopMargin * 11 / 5);
            // intX is the table's left edge and intXWidth its absolute right end, so horizontal
            // rules run from x = 30 to x = 800.
            int intX = 30;
            int intXWidth = 800;

            //日期和时间之后页码打印位置坐标
            float fltTitleY = Convert.ToInt32(m_intTopMargin * 14 / 5);

            #region 打印页首信息
            //a.医院信息
            float fltHeight = e.PageBounds.Width;
            SizeF szfInfo = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);

            // The titles are centred on the page. Example: page width 827 and text width 200 give
            // x = 313.5. printTitle was assigned from the same hjalriria-name global in the
            // constructor, so measuring it matches the string drawn.
            fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR,
                                    m_fntBoldTitle
                                    , Brushes.Black,
                                    fltHeight,
                                    m_intTopMargin);
            //必须重新定值
            float fltHeightDetail = (float)m_intTopMargin + szfInfo.Height;

            //b.打印内容
            szfInfo = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle);

            // The sheet title is centred the same way, one hospital-name height below
            // m_intTopMargin.
            fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

            e.Graphics.DrawString(m_strTitle
                                   , m_fntLargeTitle
                                    , Brushes.Black,
                                    fltHeight,
                                    fltHeightDetail);

            // Example with m_intTopMargin 50 and measured title heights of 25 and 30: the patient
            // line lands at 50 + 25 + 30 + 10 = 115, and the table's top rule at fltTitleY = 140.
            // Both values replace the initial 11/5 and 14/5 estimates.
            intY = fltHeightDetail + szfInfo.Height + 10;

            fltTitleY = intY + 25;

            //医嘱单标题下一行打印病人的基本信息

            e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　", 
                m_fntSmallTitle, Brushes.Black, 55, intY);

            // The dotted string is drawn 10 lower than the labels. The patient values below use
            // fixed x offsets (100, 233, 291, 400, 560, 670) that match this label spacing, so
            // changing the label text or font moves the labels but not the values.
            e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈",
                m_fntSmallTitle, Brushes.Black, 55, intY + 10);

            // Without a patient, the labels and underlines still print and every value is blank.
            // m_strAreaName and m_strCODE_CHR must be non-null, because ToString is called on
            // them.
            if (objPatient != null)
            {
                //姓名
                e.Graphics.DrawString(objPatient.m_strNAME_VCHR,
                    m_fntSmallTitle, Brushes.Black, 100, intY);

                // 性别
                e.Graphics.DrawString(objPatient.m_strSEX_CHR,
                    m_fntSmallTitle, Brushes.Black, 233, intY);

                //年龄
                e.Graphics.DrawString(objPatient.m_strAGELONG_CHR,
                    m_fntSmallTitle, Brushes.Black, 291, intY);

                //病区
                e.Graphics.DrawString(objPatient.m_strAreaName.ToString().Trim(),
                    m_fntSmallTitle, Brushes.Black, 400, intY);

                //床号
                e.Graphics.DrawString(objPatient.m_strCODE_CHR.ToString().Trim(),
                    m_fntSmallTitle, Brushes.Black, 560, intY);

                //住院号
                e.Graphics.DrawString(objPatient.m_strHISInPatientID,
                    m_fntSmallTitle, Brushes.Black, (670), intY);
            }


            #endregion

            #region 医嘱列表开始行信息
            // Headings sit 3, 18 or 28 below the top rule. The two-tier 开医嘱 block puts its title
            // above fltTitleY + 25 and the date, time and doctor subheadings below it.
            e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intX + 20, fltTitleY + 3);
            e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intX, (float)fltTitleY + 28);
            e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intX + 56, (float)fltTitleY + 28);
            e.Graphics.DrawString("开医嘱者", m_fntTimeTitle, Brushes.Black, intX + 96, (float)fltTitleY + 28);
            e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intX + 300, fltTitleY + 18);
            // One m_enmHjalriria value relabels the last two columns as check time and checker.
            // For that value, the general content code fills them from CONFIRM_DAT and
            // CONFIRMER_VCHR instead of EXECUTEDATE_DAT and EXECUTOR_CHR.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.平乡医院)
            {
                e.Graphics.DrawString("核对时间", m_fntSmallTitle, Brushes.Black, intX + m_intForthLineX + 2, fltTitleY + 18);
                e.Graphics.DrawString("核对人", m_fntSmallTitle, Brushes.Black, intX + 680, fltTitleY + 18);
            }
            else
            {
            e.Graphics.DrawString("执行时间", m_fntSmallTitle, Brushes.Black, intX + m_intForthLineX + 2, fltTitleY + 18);
            e.Graphics.DrawString("执行者", m_fntSmallTitle, Brushes.Black, intX + 680, fltTitleY + 18);

            }
            //把打印文件的第一行信息开始时不进行画线——否则使表格横线多画一道
            if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
            {
                // Rules are drawn for ordinary printing and, under continue-printing, only on
                // pages after m_intContinuePage; earlier continue-print pages get text only.
                // Column offsets from intX: 55 splits date and time, 95 time and doctor, 155
                // closes the order-start block, 585 precedes the execution time, and 680 precedes
                // the executor. Horizontal rules run at the top rule, at +25 across the
                // order-start block only, at +50 and at c_intBottom.
                e.Graphics.DrawLine(Pens.Black, intX + 680, fltTitleY, intX + 680, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 95, fltTitleY + 25, intX + 95, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 55, fltTitleY + 25, intX + 55, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 25, intX + 155, fltTitleY + 25);                //开医嘱   日期   时间   的分割线
                e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY, intX + m_intForthLineX, c_intBottom);        //最后一根线
                e.Graphics.DrawLine(Pens.Black, intX + 155, fltTitleY, intX + 155, c_intBottom);                      //开医嘱   小栏下第三横线
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);                                  //表头那根线
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);                        //开医嘱  小栏下第一横线
                e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);                            //表格底线
            }
                //把打印文件的第一行信息开始时不进行画线——否则使表格横线多画一道
                else if (!frmPreview.m_blnContinuePrint)
            {
                // Same rule set, used when continue-printing is off.
                e.Graphics.DrawLine(Pens.Black, intX + 680, fltTitleY, intX + 680, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 95, fltTitleY + 25, intX + 95, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 55, fltTitleY + 25, intX + 55, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 25, intX + 155, fltTitleY + 25);                //开医嘱   日期   时间   的分割线
                e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY, intX + m_intForthLineX, c_intBottom);        //最后一根线
                e.Graphics.DrawLine(Pens.Black, intX + 155, fltTitleY, intX + 155, c_intBottom);                      //开医嘱   小栏下第三横线
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);                                  //表头那根线
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);                        //开医嘱  小栏下第一横线
                e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);                            //表格底线
            }
            #endregion
        }

        /// <summary>
        /// Same header as the one-argument overload, but split by template and gated by
        /// m_printContentOnly, while patient values always print. In content-only mode the title
        /// block is skipped, so intY keeps its initial m_intTopMargin * 11 / 5 (110 for a margin of
        /// 50) and the patient values are drawn at that y.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e,int top)
        {
            // The start/execute template: order start date and time, order content, a doctor
            // column at m_intForthLineX, then an execute block with date, time and nurse columns.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.长治医学院附属和平医院)
            {
                #region 起始执行打印模板

                //标题打印位置坐标
                float intY = Convert.ToInt32(m_intTopMargin * 11 / 5);
                int intX = 30;
                int intXWidth = 800;

                //日期和时间之后页码打印位置坐标
                float fltTitleY = Convert.ToInt32(m_intTopMargin * 14 / 5);

                #region 打印页首信息

                if (!m_printContentOnly)
                {
                    //a.医院信息
                    float fltHeight = e.PageBounds.Width;
                    SizeF szfInfo = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);

                    fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

                    // This overload draws printTitle, the same string it measured, so the centring
                    // matches the text.
                    e.Graphics.DrawString(printTitle,
                                            m_fntBoldTitle
                                            , Brushes.Black,
                                            fltHeight,
                                            m_intTopMargin);
                    //必须重新定值
                    float fltHeightDetail = (float)m_intTopMargin + szfInfo.Height;

                    //b.打印内容
                    szfInfo = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle);

                    fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

                    e.Graphics.DrawString(m_strTitle
                                           , m_fntLargeTitle
                                            , Brushes.Black,
                                            fltHeight,
                                            fltHeightDetail);

                    intY = fltHeightDetail + szfInfo.Height + 10;

                    fltTitleY = intY + 25;

                    //医嘱单标题下一行打印病人的基本信息
                    e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　",
                        m_fntSmallTitle, Brushes.Black, 55, intY);

                    e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈",
                        m_fntSmallTitle, Brushes.Black, 55, intY + 10);
                }
                // Patient values print in every mode, at the intY worked out above.
                if (objPatient != null)
                {
                    //姓名
                    e.Graphics.DrawString(objPatient.m_strNAME_VCHR,
                        m_fntSmallTitle, Brushes.Black, 100, intY);

                    // 性别
                    e.Graphics.DrawString(objPatient.m_strSEX_CHR,
                        m_fntSmallTitle, Brushes.Black, 233, intY);

                    //年龄
                    e.Graphics.DrawString(objPatient.m_strAGELONG_CHR,
                        m_fntSmallTitle, Brushes.Black, 291, intY);

                    //病区
                    e.Graphics.DrawString(objPatient.m_strAreaName.ToString().Trim(),
                        m_fntSmallTitle, Brushes.Black, 400, intY);

                    //床号
                    e.Graphics.DrawString(objPatient.m_strCODE_CHR.ToString().Trim(),
                        m_fntSmallTitle, Brushes.Black, 560, intY);

                    //住院号
                    e.Graphics.DrawString(objPatient.m_strHISInPatientID,
                        m_fntSmallTitle, Brushes.Black, (670), intY);
                }


                #endregion

                #region 医嘱列表开始行信息

                if (!m_printContentOnly)
                {
                    // Execute block headings: 执 行 above the date at offset 640, the time at 680
                    // and the nurse at 720. The content rows of this template put the execution
                    // date-time at 640 and the executor at 720.
                    e.Graphics.DrawString(" 起始", m_fntSmallTitle, Brushes.Black, intX + 20, fltTitleY + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intX, (float)fltTitleY + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intX + 56, (float)fltTitleY + 28);
                    e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intX + 196, fltTitleY + 18);
                    e.Graphics.DrawString("医师", new Font("宋体", 14), Brushes.Black, intX + m_intForthLineX + 2, fltTitleY + 18);
                    e.Graphics.DrawString(" 执  行", m_fntSmallTitle, Brushes.Black, intX + 670, fltTitleY + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intX + 640, fltTitleY + 28);

                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intX + 680, fltTitleY + 28);
                    e.Graphics.DrawString("护士", m_fntTimeTitle, Brushes.Black, intX + 720, fltTitleY + 28);
                    //把打印文件的第一行信息开始时不进行画线——否则使表格横线多画一道
                    if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                    {
                        // Rule offsets in this template: 45 splits start date and time, 95 closes
                        // the start block, 585 precedes the doctor, and 640 opens the execute
                        // block. Below fltTitleY + 25, rules at 680 and 720 split the execute
                        // block's columns.
                        e.Graphics.DrawLine(Pens.Black, intX + 95, fltTitleY, intX + 95, c_intBottom);                      //开医嘱   日期   时间   的分割线
                        e.Graphics.DrawLine(Pens.Black, intX + 45, fltTitleY + 25, intX + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 25, intX + 95, fltTitleY + 25);

                        e.Graphics.DrawLine(Pens.Black, intX + 640, fltTitleY + 25, intXWidth, fltTitleY + 25);                //开医嘱   日期   时间   的分割线
                        e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY, intX + m_intForthLineX, c_intBottom);        //最后一根线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);                                  //表头那根线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);                        //开医嘱  小栏下第一横线
                        e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);                            //表格底线
                        e.Graphics.DrawLine(Pens.Black, intX + 640, fltTitleY, intX + 640, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 680, fltTitleY + 25, intX + 680, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 720, fltTitleY + 25, intX + 720, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);
                        e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);
                    }
                    //把打印文件的第一行信息开始时不进行画线——否则使表格横线多画一道
                    else if (!frmPreview.m_blnContinuePrint)
                    {
                        // Same rules for ordinary printing, when continue-printing is off.
                        e.Graphics.DrawLine(Pens.Black, intX + 95, fltTitleY, intX + 95, c_intBottom);                      //开医嘱   日期   时间   的分割线
                        e.Graphics.DrawLine(Pens.Black, intX + 45, fltTitleY + 25, intX + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 25, intX + 95, fltTitleY + 25);

                        e.Graphics.DrawLine(Pens.Black, intX + 640, fltTitleY + 25, intXWidth, fltTitleY + 25);                //开医嘱   日期   时间   的分割线
                        e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY, intX + m_intForthLineX, c_intBottom);        //最后一根线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);                                  //表头那根线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);                        //开医嘱  小栏下第一横线
                        e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);                            //表格底线
                        e.Graphics.DrawLine(Pens.Black, intX + 640, fltTitleY, intX + 640, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 680, fltTitleY + 25, intX + 680, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 720, fltTitleY + 25, intX + 720, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);
                        e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);
                    }
                }

                #endregion

                #endregion
            }
            else
            {
                #region 通用打印模板

                //标题打印位置坐标
                float intY = Convert.ToInt32(m_intTopMargin * 11 / 5);
                int intX = 30;
                int intXWidth = 800;

                //日期和时间之后页码打印位置坐标
                float fltTitleY = Convert.ToInt32(m_intTopMargin * 14 / 5);

                #region 打印页首信息

                // General template of this overload. It mirrors the one-argument overload, but its
                // titles, headings and rules depend on m_printContentOnly.
                if (!m_printContentOnly)
                {
                    //a.医院信息
                    float fltHeight = e.PageBounds.Width;
                    SizeF szfInfo = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);

                    fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

                    e.Graphics.DrawString(printTitle,
                                            m_fntBoldTitle
                                            , Brushes.Black,
                                            fltHeight,
                                            m_intTopMargin);
                    //必须重新定值
                    float fltHeightDetail = (float)m_intTopMargin + szfInfo.Height;

                    //b.打印内容
                    szfInfo = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle);

                    fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

                    e.Graphics.DrawString(m_strTitle
                                           , m_fntLargeTitle
                                            , Brushes.Black,
                                            fltHeight,
                                            fltHeightDetail);

                    intY = fltHeightDetail + szfInfo.Height + 10;

                    fltTitleY = intY + 25;

                    //医嘱单标题下一行打印病人的基本信息
                    e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　",
                        m_fntSmallTitle, Brushes.Black, 55, intY);

                    e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈",
                        m_fntSmallTitle, Brushes.Black, 55, intY + 10);
                }
                if (objPatient != null)
                {
                    //姓名
                    e.Graphics.DrawString(objPatient.m_strNAME_VCHR,
                        m_fntSmallTitle, Brushes.Black, 100, intY);

                    // 性别
                    e.Graphics.DrawString(objPatient.m_strSEX_CHR,
                        m_fntSmallTitle, Brushes.Black, 233, intY);

                    //年龄
                    e.Graphics.DrawString(objPatient.m_strAGELONG_CHR,
                        m_fntSmallTitle, Brushes.Black, 291, intY);

                    //病区
                    e.Graphics.DrawString(objPatient.m_strAreaName.ToString().Trim(),
                        m_fntSmallTitle, Brushes.Black, 400, intY);

                    //床号
                    e.Graphics.DrawString(objPatient.m_strCODE_CHR.ToString().Trim(),
                        m_fntSmallTitle, Brushes.Black, 560, intY);

                    //住院号
                    e.Graphics.DrawString(objPatient.m_strHISInPatientID,
                        m_fntSmallTitle, Brushes.Black, (670), intY);
                }


                #endregion

                #region 医嘱列表开始行信息

                if (!m_printContentOnly)
                {
                    e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intX + 20, fltTitleY + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intX, (float)fltTitleY + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intX + 56, (float)fltTitleY + 28);
                    e.Graphics.DrawString("开医嘱者", m_fntTimeTitle, Brushes.Black, intX + 96, (float)fltTitleY + 28);
                    e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intX + 300, fltTitleY + 18);
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.平乡医院)
                    {
                        e.Graphics.DrawString("核对时间", m_fntSmallTitle, Brushes.Black, intX + m_intForthLineX + 2, fltTitleY + 18);
                        e.Graphics.DrawString("核对人", m_fntSmallTitle, Brushes.Black, intX + 680, fltTitleY + 18);
                    }
                    else
                    {
                        e.Graphics.DrawString("执行时间", m_fntSmallTitle, Brushes.Black, intX + m_intForthLineX + 2, fltTitleY + 18);
                        e.Graphics.DrawString("执行者", m_fntSmallTitle, Brushes.Black, intX + 680, fltTitleY + 18);
                    }
                    //把打印文件的第一行信息开始时不进行画线——否则使表格横线多画一道
                    if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                    {
                        // Same column offsets as the one-argument overload (55, 95, 155,
                        // m_intForthLineX and 680), with the horizontal rules at the top, at +25
                        // over the order-start block, at +50 and at c_intBottom.
                        e.Graphics.DrawLine(Pens.Black, intX + 95, fltTitleY + 25, intX + 95, c_intBottom);                      //开医嘱   日期   时间   的分割线
                        e.Graphics.DrawLine(Pens.Black, intX + 55, fltTitleY + 25, intX + 55, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 25, intX + 155, fltTitleY + 25);                //开医嘱   日期   时间   的分割线
                        e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY, intX + m_intForthLineX, c_intBottom);        //最后一根线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);                                  //表头那根线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);                        //开医嘱  小栏下第一横线
                        e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);                            //表格底线
                        e.Graphics.DrawLine(Pens.Black, intX + 680, fltTitleY, intX + 680, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 155, fltTitleY, intX + 155, c_intBottom);                      //开医嘱   小栏下第三横线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);
                        e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);
                    }
                    //把打印文件的第一行信息开始时不进行画线——否则使表格横线多画一道
                    else if (!frmPreview.m_blnContinuePrint)
                    {
                        e.Graphics.DrawLine(Pens.Black, intX + 95, fltTitleY + 25, intX + 95, c_intBottom);                      //开医嘱   日期   时间   的分割线
                        e.Graphics.DrawLine(Pens.Black, intX + 55, fltTitleY + 25, intX + 55, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 25, intX + 155, fltTitleY + 25);                //开医嘱   日期   时间   的分割线
                        e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY, intX + m_intForthLineX, c_intBottom);        //最后一根线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);                                  //表头那根线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);                        //开医嘱  小栏下第一横线
                        e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);                            //表格底线
                        e.Graphics.DrawLine(Pens.Black, intX + 680, fltTitleY, intX + 680, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intX + 155, fltTitleY, intX + 155, c_intBottom);                      //开医嘱   小栏下第三横线
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);
                        e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);
                        e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);
                    }
                }

                #endregion

                #endregion
            }
        }

        /// <summary>
        /// 转换剂量单位
        /// </summary>
        /// <param name="p_strDosageUnit"></param>
        /// <returns></returns>
        private string m_mthDosageUnit(string p_strDosageUnit)
        {
            // Null gives "", and anything else is trimmed, so "  mg " becomes "mg" and a blank
            // string becomes "".
            if (p_strDosageUnit != null)
            {
               return p_strDosageUnit.Trim() != "" ? p_strDosageUnit.Trim() : "";
            }
            return "";
        }

        /// <summary>
        /// 释放打印用的字体
        /// </summary>
        public void Dispose()
        {
            // After this the five released fonts can no longer be drawn with, so no print callback
            // may run afterwards.
            m_fntLargeTitle.Dispose();
            m_fntSmallTitle.Dispose();
            m_fntTimeTitle.Dispose();
            m_fntTimeContent.Dispose();
            m_fntBoldTitle.Dispose();
        }

        /// <summary>
        /// Decides whether a row prints its own start date, time and doctor (true) or is collapsed
        /// into ditto marks (false). Rows are read at m_intIndex and its neighbours, while index
        /// only drives the bounds checks, so callers pass m_intIndex for both. intEnd 1 marks the
        /// last row that fits on the page and intBegin 1 the first; both force true, so a page
        /// never starts or ends on a ditto.
        /// </summary>
        private bool IsShowLeft(DataTable dtbValues, int index,int intEnd,int intBegin)
        {
            string t_strCurTime = dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim();

            string  t_strPreTime = string.Empty;
            string  t_strNextTime = string.Empty;
            string t_strCurName = dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
            string t_strPreName = string.Empty;
            string t_strNextName = string.Empty;
            if (index > 0)
            {
                t_strPreTime = dtbValues.Rows[m_intIndex-1]["STARTTIME"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                t_strNextTime = dtbValues.Rows[m_intIndex +1]["STARTTIME"].ToString().Trim();
            }
            if (index > 0)
            {
                t_strPreName = dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                t_strNextName = dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString().Trim();
            }
            // Any change of doctor against either neighbour forces the row to print in full.
            if ((t_strCurName != t_strPreName ||
                t_strCurName != t_strNextName || intEnd == 1) ||  intBegin == 1)
            {
                return true;
            }
            
            // A neighbour with qtyviewtype_int 1 forces a full row, while 1 on the row itself
            // collapses it. A 3, 4 or 5 on the row or either neighbour forces a full row. The
            // neighbour checks run first, so a type-1 row next to another type-1 row still prints
            // in full.
            if (IsAfterOperator(dtbValues, index - 1) == true)
            {
                return true;
            }
            if (IsAfterOperator(dtbValues, index + 1) == true)
            {
                return true;
            }
            if (IsAfterOperator(dtbValues, index) == true)
            {
                return false;
            }
            if (IsOutHjalriria(dtbValues, index - 1) == true)
            {
                return true;
            }
            if (IsOutHjalriria(dtbValues, index + 1) == true)
            {
                return true;
            }
            if (IsOutHjalriria(dtbValues, index) == true)
            {
                return true;
            }
            // The first and last rows of the whole table always print in full.
            if (index == 0 || index == dtbValues.Rows.Count - 1)
            {
                return true;
            }
            // Worked case: three rows by doctor A at the same STARTTIME sit between rows by doctor
            // B, none typed 1, 3, 4 or 5, mid-page. The first row differs from its previous doctor
            // and the last from its next, so both print. The middle row matches both neighbours
            // and reaches the false below. A row whose time equals only the previous row falls
            // through to true.
            if (t_strCurTime != t_strPreTime)
            {
                return true;
            }
            else
            {
                if (t_strCurTime == t_strPreTime)
                {
                    if (t_strCurTime == t_strNextTime)
                    {
                        return false;
                    }
                }

            }
            return true;
            
        }

        /// <summary>
        /// True only when qtyviewtype_int trims to "1". An index outside the table gives false, as
        /// does any exception such as a missing column, so callers can pass index - 1 or index + 1
        /// without checking.
        /// </summary>
        private bool IsAfterOperator(DataTable dtbValues,int index)
        {
            bool t = true;
            if (index < 0)
            {
                return false;
            }
            if (index > dtbValues.Rows.Count-1)
            {
                return false;
            }
            try
            {
                t = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "1";
            }
            catch (Exception)
            {
                t = false;
            }
            return t;
        }
        /// <summary>
        /// True when qtyviewtype_int trims to "3", "4" or "5"; out-of-range indexes and exceptions
        /// give false. Rows of these types take their executor from endnurse and their time from
        /// assessorstoptime when those are set, and print content with a wider indent and no
        /// frequency.
        /// </summary>
        private bool IsOutHjalriria(DataTable dtbValues, int index)
        {
            bool t = false;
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
                if (dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "3" ||
                    dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "4" ||
                    dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "5")
                {
                    t = true;
                }

            }
            catch (Exception)
            {
                t = false;
            }
            return t;
        }

        /// <summary>
        /// Draws the piece of bracket that joins consecutive rows sharing recipeno_int, at x =
        /// intPos. Like IsShowLeft, it reads rows at m_intIndex and uses index only for bounds.
        /// Rows are 30 apart and a full piece spans intY - 10 to intY + 20, so one row's piece ends
        /// where the next row's begins.
        /// </summary>
        private void DrawGorupRelation(PrintPageEventArgs e, DataTable dtbValues, int intPos, int index,int intY)
        {
            string t_strRecipelNo = dtbValues.Rows[m_intIndex]["recipeno_int"].ToString().Trim();
            string t_strPreRecipelNo = string.Empty;
            string t_strNextRecipelNo = string.Empty;
            if (index >0 )
            {
                t_strPreRecipelNo = dtbValues.Rows[m_intIndex - 1]["recipeno_int"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                t_strNextRecipelNo = dtbValues.Rows[m_intIndex + 1]["recipeno_int"].ToString().Trim();
            }
            // If the row matches both neighbours, it gets a full vertical segment. If it matches
            // only the previous row, the segment stops at intY + 10 with a tick to the left that
            // closes the bracket. If it matches only the next row, a tick opens the bracket and
            // the segment runs down. If it matches neither, nothing is drawn.
            if (t_strRecipelNo == t_strPreRecipelNo)
            {
                if (t_strRecipelNo == t_strNextRecipelNo)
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
                if (t_strRecipelNo == t_strNextRecipelNo)
                {
                    e.Graphics.DrawLine(Pens.Black, intPos - 5, intY, intPos, intY + 5);
                    e.Graphics.DrawLine(Pens.Black, intPos, intY + 5, intPos, intY + 20);
                }
            }
        }

        /// <summary>
        /// Returns the longest OrderName among rows with this RECIPENO_INT, by character count with
        /// the first winner kept on ties. It returns empty when fewer than two rows share the
        /// number, which is how callers tell a single order from a group. Matching rows need not be
        /// adjacent. The whole table is scanned on each call, so each printed row costs one full
        /// scan.
        /// </summary>
        private string GetMaxLength(DataTable dtbValues, string recipeNo)
        {
            List<string> lstName = new List<string>();
            for (int i = 0; i < dtbValues.Rows.Count; i++)
            {
                if (dtbValues.Rows[i]["RECIPENO_INT"].ToString().Trim() == recipeNo)
                {
                    lstName.Add(dtbValues.Rows[i]["OrderName"].ToString().Trim());
                }
            }
            if (lstName.Count < 2)
            {
                return string.Empty;
            }
            int length = 0;
            string longString = string.Empty;
            for (int i = 0; i < lstName.Count;i++ )
            {
                if (lstName[i].Length > length)
                {
                    length = lstName[i].Length;
                    longString = lstName[i];
                }
            }
            return longString;
        }

        /// <summary>
        /// 打印工具核心内容
        /// </summary>
        /// <param name="e"></param>
        private int m_mthPrintContent(PrintPageEventArgs e)
        {
            // Draws order rows from m_intIndex down the page at a 30-unit pitch, then sets
            // HasMorePages. It returns the y after the last row drawn, or 0 when there is no data.
            int intX = 30;

            SizeF size = e.Graphics.MeasureString(printTitle,
                    m_fntBoldTitle);
            // The same hospital-name height the header adds to m_intTopMargin.
            float fltY = (float)(m_intTopMargin + size.Height);//必须重新定值

            size = e.Graphics.MeasureString(m_strTitle,
                    m_fntLargeTitle);

            // Repeats the header's arithmetic. 96 = 10 + 25 + 61, so rows start 61 below the
            // table's top rule and 11 below its +50 rule. Example: margin 50 and heights 25 and 30
            // give a first row at 201 and a top rule at 140. This value also identifies the first
            // row on a page.
            int intYStart = Convert.ToInt32(fltY + size.Height + 96);//标题打印 参数设置 重要
            int intDelWidth = 0; // 药品名称和剂量之间的距离
            int intDosageWidth = 0; // 计量长度

            int intBY = 0;

            // With a start of 201 and a bottom of 1096, the 30th row is drawn at 1071 and moves
            // the cursor to 1101, past the bottom, so a page holds 30 rows. With the signing
            // bottom of 976, a page holds 26.
            int intAdd = 30;//行距

            // Start/execute template branch. Everything down to its return uses this template's
            // column offsets.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.长治医学院附属和平医院)
            {
                #region 起始执行打印模板

                // m_intPosition is overwritten with 1, so this template always puts the page
                // number at (705, 1100), beside the 第 页 label at 670.
                m_intPosition = 1;
                if (m_intPosition == 1)
                {
                    e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, 1100);
                }
                else if (m_intPosition == 2)
                {
                    e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 405, 1100);
                }
                else
                {
                    e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, Convert.ToInt32(m_intTopMargin * 75 / 50));
                }
                if (!m_printContentOnly)
                {
                    if (m_intPosition == 1)
                    {
                        e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, 1100);
                    }
                    else if (m_intPosition == 2)
                    {
                        e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 370, 1100);
                    }
                    else
                    {

                        e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, Convert.ToInt32(m_intTopMargin * 75 / 50));
                    }
                }

                // Used only for the 以下为空 text after the last row.
                Font fontNull = new Font("宋体", 11.5f);

                PrintPageEventArgs objPrintPageEventArgs = e;

                //打印的是临时医嘱
                DataTable t_dtbOrderInfo = new DataTable();
                t_dtbOrderInfo = m_dtOrderInfo;

                // With no rows, the job ends with only the page number and label drawn, and the 0
                // return tells the caller to draw the plain header.
                if (t_dtbOrderInfo == null || t_dtbOrderInfo.Rows.Count <= 0)
                {
                    //打印结束
                    e.HasMorePages = false;
                    return 0;
                }
                // LineLimit lays out only whole lines inside each box, so text that would need a
                // second line in a 25-high box is cut rather than spilling into the next row.
                StringFormat drawformat = new StringFormat(StringFormatFlags.LineLimit);

                int i = 0;

                // m_intIndex is a field, not a loop local, so each PrintPage call resumes at the
                // first row the previous page did not print. m_mthBeginPrint resets it to 0 at the
                // start of each job.
                for (; m_intIndex < t_dtbOrderInfo.Rows.Count; m_intIndex++)
                {
                    string t_strOrderName = "";

                    if (flag == "1")
                    {
                        t_strOrderName = t_dtbOrderInfo.Rows[m_intIndex]["ORDERNAME"].ToString().Trim();
                    }
                    if (flag == "2")
                    {
                        t_strOrderName = t_dtbOrderInfo.Rows[m_intIndex]["mednormalname_vchr"].ToString().Trim();

                        if (t_strOrderName == "")
                        {
                            t_strOrderName = t_dtbOrderInfo.Rows[m_intIndex]["ORDERNAME"].ToString().Trim() + " (商品名)";
                        }
                    }

                    string t_strDosage = t_dtbOrderInfo.Rows[m_intIndex]["dosage"].ToString().Trim();

                    string t_strGroup = t_dtbOrderInfo.Rows[m_intIndex]["RECIPENO_INT"].ToString().Trim();

                    //执行时间
                    string strDate = string.Empty;

                    // In this template the doctor name always prints at offset 587 and the
                    // executor at 720, with no ditto collapsing.
                    if (m_blnPrintDocName)
                    {
                        //医师签名
                        int intFirstPage = 0;
                        int intTopPage = 0;
                        if (intYStart + intAdd > c_intBottom)
                        {
                            intFirstPage = 1;
                        }
                        if (intYStart == Convert.ToInt32(fltY + size.Height + 96))
                        {
                            intTopPage = 1;
                        }
                        e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallContent, m_bruName, intX + m_intForthLineX + 2, intYStart + 9);

                        //执行者
                        if (IsOutHjalriria(t_dtbOrderInfo, m_intIndex) == true
                            && t_dtbOrderInfo.Rows[m_intIndex]["endnurse"] != DBNull.Value)
                        {
                            // Rows typed 3, 4 or 5 with an endnurse value show endnurse; every
                            // other row shows EXECUTOR_CHR.
                            e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallContent, m_bruName, intX + 720, intYStart + 9);
                        }
                        else
                        {
                            e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallContent, m_bruName, intX + 720, intYStart + 9);
                        }

                    }

                    try
                    {
                        // EXECUTEDATE_DAT is parsed from its string form. An empty or unparseable
                        // value throws into the empty catch, which leaves strDate blank, so that
                        // cell stays empty while printing continues.
                        DateTime dtm = DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["EXECUTEDATE_DAT"].ToString().Trim());

                        if (IsOutHjalriria(t_dtbOrderInfo, m_intIndex) == true
                            && t_dtbOrderInfo.Rows[m_intIndex]["assessorstoptime"] != DBNull.Value)
                        {
                            // For rows typed 3, 4 or 5, assessorstoptime replaces the execute date
                            // when it is not DBNull.
                            dtm = DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["assessorstoptime"].ToString().Trim());
                        }

                        if (dtm != DateTime.MinValue)
                        {
                            if (m_blIsMatch)
                            {
                                // Month-day plus hours:minutes with two leading spaces (MM-dd
                                // HH:mm), or month-day only when m_blIsMatch is false.
                                strDate = dtm.ToString("  MM-dd HH:mm");
                            }
                            else
                            {
                                strDate = dtm.ToString("MM-dd");
                            }
                        }
                    }
                    catch { }
                    if (m_blnPrintExecuteTime)
                    {
                        e.Graphics.DrawString(strDate, m_fntTimeContent, System.Drawing.Brushes.Black, intX + 640, intYStart);
                    }

                    //开医嘱日期
                    int intTimeFirstPage = 0;
                    int intTimeTopPage = 0;
                    if (intYStart + intAdd > c_intBottom)
                    {
                        intTimeFirstPage = 1;
                    }
                    if (intYStart == Convert.ToInt32(fltY + size.Height + 96))
                    {
                        intTimeTopPage = 1;
                    }
                    // STARTTIME is parsed outside any try, so it must hold a parseable date; a
                    // blank or invalid value throws out of the page callback. This template always
                    // prints the start date and time.
                    e.Graphics.DrawString(DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("MM-dd"), m_fntTimeContent, System.Drawing.Brushes.Black, intX + 0, intYStart);

                    // ToShortTimeString follows the current culture's short time pattern.
                    e.Graphics.DrawString(DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(), m_fntTimeContent, System.Drawing.Brushes.Black, intX + 60, intYStart);

                    if (!IsAfterOperator(t_dtbOrderInfo, m_intIndex))
                    {
                        Pen objPen;
                        objPen = new Pen(Color.Black, 1);

                        objPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    }

                    // Order content starts at offset 100 in this template, against 156 in the
                    // general one.
                    int intForthLineX = intX + 100;
                    string t_strLongest = GetMaxLength(t_dtbOrderInfo, t_strGroup);
                    int intTmpFirstline = 0;
                    if (t_strLongest != string.Empty)
                    {
                        // For grouped rows, the bracket sits at the longest member's measured
                        // width + 30 + 130. Every row in the group therefore shares the same
                        // bracket x and the same dosage column.
                        intTmpFirstline = (int)e.Graphics.MeasureString(t_strLongest, m_fntSmallContent).Width + intX + 130;
                        DrawGorupRelation(e, t_dtbOrderInfo,
                           intTmpFirstline, m_intIndex, intYStart);
                    }
                    if (t_strLongest == string.Empty)
                    {
                        int Temp;
                        int.TryParse(t_dtbOrderInfo.Rows[m_intIndex]["QTYVIEWTYPE_INT"].ToString(), out Temp);
                        // Ungrouped rows typed 3, 4 or 5 get a six-space indent, omit
                        // execfreqname, and use a box m_intNameWidth + 1000 wide.
                        if (Temp == 3 || Temp == 4 || Temp == 5)
                        {
                            string strAfterOperatorOrders = "      "
                                + t_strOrderName + "   "
                                + t_strDosage;
                            e.Graphics.DrawString(strAfterOperatorOrders, m_fntSmallContent, System.Drawing.Brushes.Black,
                                new RectangleF(intForthLineX, intYStart, m_intNameWidth + 1000, 25), drawformat);
                            // A status_int of "-1" strikes the text through with two lines at y +
                            // 3 and y + 8, each as long as the measured string plus 2.
                            if (t_dtbOrderInfo.Rows[m_intIndex]["status_int"].ToString() == "-1")
                            {
                                SizeF sizeTemp = e.Graphics.MeasureString(strAfterOperatorOrders, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 3), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 8), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 8));
                            }
                        }
                        else
                        {
                            // Other ungrouped rows print name, dosage and execfreqname on one line
                            // in a 1000-wide box.
                            string strAfterOperatorOrders = " "
                               + t_strOrderName + "  "
                               + t_strDosage + " " + t_dtbOrderInfo.Rows[m_intIndex]["execfreqname"].ToString();
                            e.Graphics.DrawString(strAfterOperatorOrders, m_fntSmallContent, System.Drawing.Brushes.Black,
                                new RectangleF(intForthLineX, intYStart, 1000, 25), drawformat);
                            if (t_dtbOrderInfo.Rows[m_intIndex]["status_int"].ToString() == "-1")
                            {
                                SizeF sizeTemp = e.Graphics.MeasureString(strAfterOperatorOrders, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 3), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 8), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 8));
                            }
                        }
                    }
                    else
                    {
                        //医嘱内容
                        e.Graphics.DrawString(" "
                            + t_strOrderName, m_fntSmallContent, System.Drawing.Brushes.Black,
                            new RectangleF(intForthLineX, intYStart, 1000, 25), drawformat);

                        //剂量
                        e.Graphics.DrawString(t_strDosage + " " + t_dtbOrderInfo.Rows[m_intIndex]["execfreqname"].ToString(), m_fntSmallContent, System.Drawing.Brushes.Black,
                            new RectangleF(intTmpFirstline + 10, intYStart, intX + m_intForthLineX - intTmpFirstline - 12, 100), drawformat);
                        // Grouped rows print the name at the content x, and the dosage with
                        // frequency to the right of the bracket; only the name is struck through.
                        if (t_dtbOrderInfo.Rows[m_intIndex]["status_int"].ToString() == "-1")
                        {
                            SizeF sizeTemp = e.Graphics.MeasureString(" " + t_strOrderName, m_fntSmallContent);
                            e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 3), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 3));
                            e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 8), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 8));
                        }
                    }


                    if (!m_printContentOnly)
                    {
                        // The row underline at y + 20 is skipped while continue-printing on pages
                        // up to m_intContinuePage, judged here by the page number m_intNowRow.
                        if (frmPreview.m_blnContinuePrint && !(frmPreview.m_intContinuePage < m_intNowRow))
                        {
                        }
                        else
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(intX + 0, intYStart + 20), new Point(800, intYStart + 20));//换行的底线
                        }
                    }

                    // The overflow test follows the drawing, so a row is always drawn once
                    // started, and the page break comes after it.
                    intYStart += intAdd;

                    m_blnIsNewPage = false;

                    if (intYStart > c_intBottom)
                    {
                        // When rows remain, m_intIndex is advanced by hand because the return
                        // skips the loop increment. The next page call resumes at that row, with
                        // m_intNowRow, the printed page number, one higher. If the overflowing row
                        // was the last one, the loop simply ends and this page finishes the job.
                        if (m_intIndex < t_dtbOrderInfo.Rows.Count - 1)
                        {
                            m_intIndex++;
                            m_blnIsNewPage = true;
                            e.HasMorePages = true;
                            m_intNowRow++;
                            return intYStart;
                        }
                    }

                }

                // Drawn at the next free row. Its x is 30 + (half the page width - text width),
                // for example 30 + (int)(413.5 - 80) = 363 for a page 827 wide and text 80 wide.
                if (m_blnOutHjalriria == true)
                {
                    string str = "以下为空";
                    SizeF szf = e.Graphics.MeasureString(str, fontNull);
                    int intGGY = intX + (int)(0.5 * e.PageBounds.Width - szf.Width);
                    e.Graphics.DrawString(str, fontNull, m_bruName, intGGY, intYStart);
                }

                //打印剩余的空格
                if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                {
                    // Filler rules complete the table below the last row. With the cursor at 501
                    // and a bottom of 1096, (1096 - 501) / 30 = 19 rules are drawn from 521 to
                    // 1061, at the same y + 20 spacing as the row underlines. Nothing is drawn
                    // when less than one row's height remains.
                    int intX3 = ((int)(c_intBottom - (intYStart)) / intAdd);
                    if (intX3 > 0 && !m_printContentOnly)
                    {
                        intX3 = c_intBottom - (intYStart);
                        int intX2 = intX3 / intAdd;
                        do
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(intX + 0, intYStart + intAdd - 10), new Point(800, intYStart + intAdd - 10));//换行的底线
                            intYStart += intAdd;
                            intX2--;
                        } while (intX2 > 0);
                    }
                }
                else if (!frmPreview.m_blnContinuePrint)
                {
                    // Same filler rules when continue-printing is off.
                    int intX3 = ((int)(c_intBottom - (intYStart)) / intAdd);
                    if (intX3 > 0 && !m_printContentOnly)
                    {
                        intX3 = c_intBottom - (intYStart);
                        int intX2 = intX3 / intAdd;
                        do
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(intX + 0, intYStart + intAdd - 10), new Point(800, intYStart + intAdd - 10));//换行的底线
                            intYStart += intAdd;
                            intX2--;
                        } while (intX2 > 0);
                    }
                }
                // Reaching here means every row has been drawn, so the job ends.
                e.HasMorePages = false;

                #endregion

                return intYStart;
            }
            else
            {
                #region 通用打印模板

                // General template. m_intPosition 1 puts the page number at the bottom right (705,
                // 1100), 2 at (405, 1100), and any other value, including the default 0, at the
                // top at m_intTopMargin * 75 / 50, which is 75 for a margin of 50.
                if (m_intPosition == 1)
                {
                    e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, 1100);
                }
                else if (m_intPosition == 2)
                {
                    e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 405, 1100);
                }
                else
                {
                    e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, Convert.ToInt32(m_intTopMargin * 75 / 50));
                }
                if (!m_printContentOnly)
                {
                    if (m_intPosition == 1)
                    {
                        e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, 1100);
                    }
                    else if (m_intPosition == 2)
                    {
                        e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 370, 1100);
                    }
                    else
                    {

                        e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, Convert.ToInt32(m_intTopMargin * 75 / 50));
                    }
                }

                Font fontNull = new Font("宋体", 11.5f);

                PrintPageEventArgs objPrintPageEventArgs = e;

                
                // The signature prompt is placed relative to the page's bottom edge, below the
                // raised table bottom set by m_BlnPrintSign. It prints on every page, even when
                // there are no rows.
                if(m_blnPrintSign==true)
                {
                e.Graphics.DrawString("如经核实上述情况属实，请签名。", fontNull, Brushes.Black, 30, objPrintPageEventArgs.PageBounds.Bottom -160);

                e.Graphics.DrawString("主管医师签名：________________                                                                ", fontNull, Brushes.Black, 30, objPrintPageEventArgs.PageBounds.Bottom - 130);
                }


                //打印的是临时医嘱
                DataTable t_dtbOrderInfo = new DataTable();
                t_dtbOrderInfo = m_dtOrderInfo;

                if (t_dtbOrderInfo == null || t_dtbOrderInfo.Rows.Count <= 0)
                {
                    //打印结束
                    e.HasMorePages = false;
                    return 0;
                }
                StringFormat drawformat = new StringFormat(StringFormatFlags.LineLimit);

                int i = 0;

                for (; m_intIndex < t_dtbOrderInfo.Rows.Count; m_intIndex++)
                {
                    string t_strOrderName = "";

                    if (flag == "1")
                    {
                        t_strOrderName = t_dtbOrderInfo.Rows[m_intIndex]["ORDERNAME"].ToString().Trim();
                    }
                    if (flag == "2")
                    {
                        t_strOrderName = t_dtbOrderInfo.Rows[m_intIndex]["mednormalname_vchr"].ToString().Trim();

                        if (t_strOrderName == "")
                        {
                            t_strOrderName = t_dtbOrderInfo.Rows[m_intIndex]["ORDERNAME"].ToString().Trim() + " (商品名)";
                        }
                    }

                    string t_strDosage = t_dtbOrderInfo.Rows[m_intIndex]["dosage"].ToString().Trim();

                    string t_strGroup = t_dtbOrderInfo.Rows[m_intIndex]["RECIPENO_INT"].ToString().Trim();

                    //执行时间
                    string strDate = string.Empty;

                    // Here the doctor and executor names use the 5.5-point font and collapse into
                    // ditto marks when repeated.
                    if (m_blnPrintDocName) 
                    {
                        //医师签名
                        int intFirstPage = 0;
                        int intTopPage = 0;
                        // intFirstPage becomes 1 when the next slot would pass the bottom, meaning
                        // this is the last row on the page. intTopPage becomes 1 when this is the
                        // page's first row. IsShowLeft prints both kinds of row in full.
                        if (intYStart + intAdd > c_intBottom)
                        {
                            intFirstPage = 1;
                        }
                        if (intYStart == Convert.ToInt32(fltY + size.Height + 96))
                        {
                            intTopPage = 1;
                        }
                        // The doctor name prints at offset 96 only when IsShowLeft keeps the row
                        // whole; otherwise the start-date branch below draws the ditto marks.
                        if (IsShowLeft(t_dtbOrderInfo, m_intIndex, intFirstPage, intTopPage))
                        {
                            e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intX + 96, intYStart + 9);
                        }
                       
                        //执行者
                        if (m_intIndex > 0)
                        {
                            // For rows after the first, the executor, or CONFIRMER_VCHR under the
                            // check-column value, becomes three stacked ﹕ at offset 710. That
                            // happens only when the name is non-empty, equals both neighbours, and
                            // the row is neither the first nor the last that fits on the page.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.平乡医院)
                            {
                                if (t_dtbOrderInfo.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim() == t_dtbOrderInfo.Rows[m_intIndex - 1]["CONFIRMER_VCHR"].ToString().Trim() &&
                               t_dtbOrderInfo.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim() != "" &&
                               m_intIndex + 1 < t_dtbOrderInfo.Rows.Count &&
                               t_dtbOrderInfo.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim()
                               == t_dtbOrderInfo.Rows[m_intIndex + 1]["CONFIRMER_VCHR"].ToString() &&
                                intYStart + intAdd < c_intBottom &&
                               !(intYStart == Convert.ToInt32(fltY + size.Height + 96)))
                                {
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX + 710, intYStart - 10);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX + 710, intYStart - 2);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX + 710, intYStart + 5);
                                }
                                else
                                {
                                    // Otherwise the name is printed, preferring endnurse for rows
                                    // typed 3, 4 or 5 when it is set.
                                    if (IsOutHjalriria(t_dtbOrderInfo, m_intIndex) == true
                                        && t_dtbOrderInfo.Rows[m_intIndex]["endnurse"] != DBNull.Value)
                                    {
                                        e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intX + 682, intYStart + 9);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intX + 682, intYStart + 9);
                                    }
                                }
                            }
                            else
                            {
                                if (t_dtbOrderInfo.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim() == t_dtbOrderInfo.Rows[m_intIndex - 1]["EXECUTOR_CHR"].ToString().Trim() &&
                                t_dtbOrderInfo.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim() != "" &&
                                m_intIndex + 1 < t_dtbOrderInfo.Rows.Count &&
                                t_dtbOrderInfo.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim()
                                == t_dtbOrderInfo.Rows[m_intIndex + 1]["EXECUTOR_CHR"].ToString() &&
                                intYStart + intAdd < c_intBottom &&
                                !(intYStart == Convert.ToInt32(fltY + size.Height + 96)))
                                {
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX + 710, intYStart - 10);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX + 710, intYStart - 2);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intX + 710, intYStart + 5);
                                }
                                else
                                {
                                    if (IsOutHjalriria(t_dtbOrderInfo, m_intIndex) == true
                                        && t_dtbOrderInfo.Rows[m_intIndex]["endnurse"] != DBNull.Value)
                                    {
                                        e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intX + 682, intYStart + 9);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intX + 682, intYStart + 9);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The table's first row always prints its executor or confirmer name.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.平乡医院)
                            {
                                    e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intX + 682, intYStart + 9);
                            }
                            else
                            {
                                    e.Graphics.DrawString(t_dtbOrderInfo.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intX + 682, intYStart + 9);
                            }
                        }
                    }

                    try
                    {
                        DateTime dtm;
                        // The check-column value reads CONFIRM_DAT, and other values read
                        // EXECUTEDATE_DAT. A blank or unparseable date throws into the empty catch
                        // and leaves the cell blank.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.平乡医院)
                        {
                            dtm = DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["CONFIRM_DAT"].ToString().Trim());
                        }
                        else
                        {
                            dtm = DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["EXECUTEDATE_DAT"].ToString().Trim());
                        }

                        if (IsOutHjalriria(t_dtbOrderInfo, m_intIndex) == true
                            && t_dtbOrderInfo.Rows[m_intIndex]["assessorstoptime"] != DBNull.Value)
                        {
                            dtm = DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["assessorstoptime"].ToString().Trim());
                        }

                        if (dtm != DateTime.MinValue)
                        {
                            if (m_blIsMatch)
                            {
                                // Two-digit year, month, day, hours, minutes and seconds (yy-MM-dd
                                // HH:mm:ss), or the date alone when m_blIsMatch is false.
                                strDate = dtm.ToString("yy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                strDate = dtm.ToString("yy-MM-dd");
                            }
                        }
                    }
                    catch { }
                    if (m_blnPrintExecuteTime)
                    {
                        // Drawn at m_intForthLineX + 2 (617), just right of the execution column's
                        // rule.
                        e.Graphics.DrawString(strDate, m_fntTimeContent, System.Drawing.Brushes.Black, intX + m_intForthLineX+ 2, intYStart);
                    }

                    //开医嘱日期
                    int intTimeFirstPage = 0;
                    int intTimeTopPage = 0;
                    if (intYStart + intAdd > c_intBottom)
                    {
                        intTimeFirstPage = 1;
                    }
                    if (intYStart == Convert.ToInt32(fltY + size.Height + 96))
                    {
                        intTimeTopPage = 1;
                    }
                    // The start date, as yy-M-d with no zero padding, and the short time print
                    // only when IsShowLeft allows. STARTTIME must parse, since this parse is
                    // outside any try.
                    if (IsShowLeft(t_dtbOrderInfo, m_intIndex, intTimeFirstPage, intTimeTopPage))
                    {
                        e.Graphics.DrawString(DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yy-M-d"), m_fntTimeContent, System.Drawing.Brushes.Black, intX + 0, intYStart);

                        e.Graphics.DrawString(DateTime.Parse(t_dtbOrderInfo.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(), m_fntTimeContent, System.Drawing.Brushes.Black, intX + 60, intYStart);
                    }
                    else
                    {
                        // Collapsed rows not typed 1 get dashed vertical lines at offsets 20 and
                        // 70 spanning the row slot, and three stacked ﹕ in the doctor column at
                        // 115. A row collapsed because it is itself typed 1 gets none of these, so
                        // its cells stay blank.
                        if (!IsAfterOperator(t_dtbOrderInfo, m_intIndex))
                        {
                            Pen objPen;
                            objPen = new Pen(Color.Black, 1);

                            objPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                            //开始日期  分割线
                            e.Graphics.DrawLine(objPen, intX + 20, intYStart - 10, intX + 20, intYStart + intAdd - 10);
                            e.Graphics.DrawLine(objPen, intX + 70, intYStart - 10, intX + 70, intYStart + intAdd - 10);
                            e.Graphics.DrawString("﹕", m_fntSmallTitle, Brushes.Black, intX+115, intYStart - 10);
                            e.Graphics.DrawString("﹕", m_fntSmallTitle, Brushes.Black, intX+115, intYStart - 2);
                            e.Graphics.DrawString("﹕", m_fntSmallTitle, Brushes.Black, intX+115, intYStart + 5);
                        }
                    }

                    int intForthLineX = 0;
                        // Content begins at offset 156, just right of the order-start block's rule
                        // at 155.
                        intForthLineX = intX + 156;
                    string t_strLongest = GetMaxLength(t_dtbOrderInfo, t_strGroup);
                    int intTmpFirstline = 0;
                    if (t_strLongest != string.Empty)
                    {
                        // Bracket x = the group's longest measured name + 30 + 175. Example: a
                        // width of 200 gives 405. The dosage box then starts at 415 and is 30 +
                        // 585 - 405 - 12 = 198 wide, ending at 613, just before the execution
                        // column at 615.
                        intTmpFirstline = (int)e.Graphics.MeasureString(t_strLongest, m_fntSmallContent).Width + intX +175;
                        DrawGorupRelation(e, t_dtbOrderInfo,
                           intTmpFirstline, m_intIndex, intYStart);
                    }
                    if (t_strLongest == string.Empty)
                    {
                        int Temp;
                        int.TryParse(t_dtbOrderInfo.Rows[m_intIndex]["QTYVIEWTYPE_INT"].ToString(), out Temp);
                        // Same split as the other template: types 3, 4 and 5 indent and drop the
                        // frequency, while all other rows print name, dosage and frequency
                        // together.
                        if (Temp == 3 || Temp == 4 || Temp == 5)
                        {
                            string strAfterOperatorOrders = "      "
                                + t_strOrderName + "   "
                                + t_strDosage;
                            e.Graphics.DrawString(strAfterOperatorOrders, m_fntSmallContent, System.Drawing.Brushes.Black,
                                new RectangleF(intForthLineX, intYStart, m_intNameWidth + 1000, 25), drawformat);
                            if (t_dtbOrderInfo.Rows[m_intIndex]["status_int"].ToString() == "-1")
                            {
                                SizeF sizeTemp = e.Graphics.MeasureString(strAfterOperatorOrders, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 3), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 8), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 8));
                            }
                        }
                        else
                        {
                            string strAfterOperatorOrders = " "
                                + t_strOrderName + "  "
                                + t_strDosage + " " + t_dtbOrderInfo.Rows[m_intIndex]["execfreqname"].ToString();
                            e.Graphics.DrawString(strAfterOperatorOrders, m_fntSmallContent, System.Drawing.Brushes.Black,
                                new RectangleF(intForthLineX, intYStart, 1000, 25), drawformat);
                            if (t_dtbOrderInfo.Rows[m_intIndex]["status_int"].ToString() == "-1")
                            {
                                SizeF sizeTemp = e.Graphics.MeasureString(strAfterOperatorOrders, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 3), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 8), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 8));
                            }
                        }
                    }
                    else
                    {
                        //医嘱内容
                        e.Graphics.DrawString(" "
                            + t_strOrderName, m_fntSmallContent, System.Drawing.Brushes.Black,
                            new RectangleF(intForthLineX, intYStart, 1000, 25), drawformat);

                        //剂量
                        e.Graphics.DrawString(t_strDosage + " " + t_dtbOrderInfo.Rows[m_intIndex]["execfreqname"].ToString(), m_fntSmallContent, System.Drawing.Brushes.Black,
                            new RectangleF(intTmpFirstline + 10, intYStart, intX + m_intForthLineX - intTmpFirstline - 12, 100), drawformat);
                        if (t_dtbOrderInfo.Rows[m_intIndex]["status_int"].ToString() == "-1")
                        {
                            SizeF sizeTemp = e.Graphics.MeasureString(" " + t_strOrderName, m_fntSmallContent);
                            e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 3), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 3));
                            e.Graphics.DrawLine(Pens.Black, new Point(intForthLineX + 1, intYStart + 8), new Point(intForthLineX + (int)sizeTemp.Width + 2, intYStart + 8));
                        }
                    }


                    if (!m_printContentOnly)
                    {
                        // Same continue-print test for the row underline as in the other template.
                        if (frmPreview.m_blnContinuePrint && !(frmPreview.m_intContinuePage < m_intNowRow))
                        {
                        }
                        else
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(intX + 0, intYStart + 20), new Point(800, intYStart + 20));//换行的底线
                        }
                    }

                    intYStart += intAdd;

                    m_blnIsNewPage = false;

                    // Same page-break rule as the other template: the cursor is advanced by hand,
                    // and the page number rises by one.
                    if (intYStart > c_intBottom)
                    {
                        if (m_intIndex < t_dtbOrderInfo.Rows.Count - 1)
                        {
                            m_intIndex++;
                            m_blnIsNewPage = true;
                            e.HasMorePages = true;
                            m_intNowRow++;
                            return intYStart;
                        }
                    }

                }

                // Same 以下为空 placement as in the other template.
                if (m_blnOutHjalriria == true)
                {
                    string str = "以下为空";
                    SizeF szf = e.Graphics.MeasureString(str, fontNull);
                    int intGGY = intX + (int)(0.5 * e.PageBounds.Width - szf.Width);
                    e.Graphics.DrawString(str, fontNull, m_bruName, intGGY, intYStart);
                }

                //打印剩余的空格
                if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                {
                    int intX3 = ((int)(c_intBottom - (intYStart)) / intAdd);
                    if (intX3 > 0 && !m_printContentOnly)
                    {
                        intX3 = c_intBottom - (intYStart);
                        int intX2 = intX3 / intAdd;
                        do
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(intX + 0, intYStart + intAdd - 10), new Point(800, intYStart + intAdd - 10));//换行的底线
                            intYStart += intAdd;
                            intX2--;
                        } while (intX2 > 0);
                    }
                }
                else if (!frmPreview.m_blnContinuePrint)
                {
                    int intX3 = ((int)(c_intBottom - (intYStart)) / intAdd);
                    if (intX3 > 0 && !m_printContentOnly)
                    {
                        intX3 = c_intBottom - (intYStart);
                        int intX2 = intX3 / intAdd;
                        do
                        {
                            e.Graphics.DrawLine(Pens.Black, new Point(intX + 0, intYStart + intAdd - 10), new Point(800, intYStart + intAdd - 10));//换行的底线
                            intYStart += intAdd;
                            intX2--;
                        } while (intX2 > 0);
                    }
                }
                e.HasMorePages = false;

                #endregion

                return intYStart;
                
            }
        }
        /// <summary>
        /// Prints one blank form with no patient values or orders. The rules are drawn first, then
        /// the header text and column lines.
        /// </summary>
        private void PrintGrid(PrintPageEventArgs e)
        {
            m_mthPrintContentGrid(e);
            m_mthPrintHeadGrid(e);
        }
        private void m_mthPrintContentGrid(PrintPageEventArgs e)
        {
            int intX = 30;

            // Rules start from m_intTopMargin * 20 / 5 (200 for a margin of 50) rather than from
            // measured titles. With a bottom of 1096, (1096 - 200) / 30 = 29 rules are drawn, from
            // 220 to 1060.
            int intYStart = Convert.ToInt32(m_intTopMargin * 20 / 5);

            int intAdd = 30;//行距

            if (m_intPosition == 1)
            {
                // The page label is drawn with no number beside it.
                e.Graphics.DrawString("（第  页）", m_fntSmallTitle, Brushes.Black, 670, 1100);
            }
            else if (m_intPosition == 2)
            {
                e.Graphics.DrawString("（第  页）", m_fntSmallTitle, Brushes.Black, 370, 1100);
            }
            else
            {
                e.Graphics.DrawString("（第  页）", m_fntSmallTitle, Brushes.Black, 670, Convert.ToInt32(m_intTopMargin * 75 / 50));
            }
            StringFormat drawformat = new StringFormat(StringFormatFlags.LineLimit);

            int i = 0;
            int intX3 = ((int)(c_intBottom - (intYStart)) / intAdd);
            // m_printContentOnly suppresses these rules as well.
            if (intX3 > 0 && !m_printContentOnly)
            {
                intX3 = c_intBottom - (intYStart);
                int intX2 = intX3 / intAdd;
                do
                {
                    e.Graphics.DrawLine(Pens.Black, new Point(intX + 0, intYStart + intAdd - 10), new Point(800, intYStart + intAdd - 10));//换行的底线
                    intYStart += intAdd;
                    intX2--;
                } while (intX2 > 0);
            }

            // HasMorePages false keeps the blank form to a single page.
            e.HasMorePages = false;
        }
        private void m_mthPrintHeadGrid(PrintPageEventArgs e)
        {
            // Grid-only headers for each template. The start/execute version adds a 备注 column at
            // 720 and puts 医师 at 530, with the execute date, time and nurse at 585, 640 and 680,
            // each with its own rule.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.长治医学院附属和平医院)
            {
                #region 起始执行打印模板

                //标题打印位置坐标
                float intY = Convert.ToInt32(m_intTopMargin * 11 / 5);
                int intX = 30;
                int intXWidth = 800;

                //日期和时间之后页码打印位置坐标
                float fltTitleY = Convert.ToInt32(m_intTopMargin * 14 / 5);

                #region 打印页首信息

                //a.医院信息
                float fltHeight = e.PageBounds.Width;
                SizeF szfInfo = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);

                fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

                e.Graphics.DrawString(printTitle,
                                        m_fntBoldTitle
                                        , Brushes.Black,
                                        fltHeight,
                                        m_intTopMargin);
                //必须重新定值
                float fltHeightDetail = (float)m_intTopMargin + szfInfo.Height;

                //b.打印内容
                szfInfo = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle);

                fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

                e.Graphics.DrawString(m_strTitle
                                       , m_fntLargeTitle
                                        , Brushes.Black,
                                        fltHeight,
                                        fltHeightDetail);

                intY = fltHeightDetail + szfInfo.Height + 10;

                fltTitleY = intY + 25;

                //医嘱单标题下一行打印病人的基本信息
                e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　", m_fntSmallTitle, Brushes.Black, 55, intY);
                e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈",
                    m_fntSmallTitle, Brushes.Black, 55, intY + 10);
                e.Graphics.DrawLine(Pens.Black, intX + 95, fltTitleY, intX + 95, c_intBottom);                      //开医嘱   日期   时间   的分割线
                e.Graphics.DrawLine(Pens.Black, intX + 55, fltTitleY + 25, intX + 55, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 25, intX + 95, fltTitleY + 25);                //开医嘱   日期   时间   的分割线
                e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY + 25, intX + 720, fltTitleY + 25);                //执行   日期   时间   的分割线
                e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY, intX + m_intForthLineX, c_intBottom);        //最后一根线
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);                                  //表头那根线
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);                        //开医嘱  小栏下第一横线
                e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);                            //表格底线
                e.Graphics.DrawLine(Pens.Black, intX + 640, fltTitleY + 25, intX + 640, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 680, fltTitleY + 25, intX + 680, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 720, fltTitleY, intX + 720, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 530, fltTitleY, intX + 530, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);
                e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);

                #endregion

                #region 医嘱列表开始行信息
                e.Graphics.DrawString(" 起始", m_fntSmallTitle, Brushes.Black, intX + 20, fltTitleY + 3);
                e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intX, (float)fltTitleY + 28);
                e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intX + 56, (float)fltTitleY + 28);
                e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intX + 196, fltTitleY + 18);
                e.Graphics.DrawString("医师", new Font("宋体", 14), Brushes.Black, intX + 530, fltTitleY + 18);
                e.Graphics.DrawString(" 执  行", m_fntSmallTitle, Brushes.Black, intX + 630, fltTitleY + 3);
                e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intX + m_intForthLineX + 2, fltTitleY + 28);

                e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intX + 640, fltTitleY + 28);
                e.Graphics.DrawString("护士", m_fntTimeTitle, Brushes.Black, intX + 680, fltTitleY + 28);
                e.Graphics.DrawString("备注", new Font("宋体", 14), Brushes.Black, intX + 720, fltTitleY + 18);

                #endregion

                #endregion
            }
            else
            {
                #region 通用打印模板

                //标题打印位置坐标
                float intY = Convert.ToInt32(m_intTopMargin * 11 / 5);
                // General grid header: the same columns as the general content header, drawn
                // without any continue-print check.
                int intX = 30;
                int intXWidth = 800;

                //日期和时间之后页码打印位置坐标
                float fltTitleY = Convert.ToInt32(m_intTopMargin * 14 / 5);

                #region 打印页首信息

                //a.医院信息
                float fltHeight = e.PageBounds.Width;
                SizeF szfInfo = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);

                fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

                e.Graphics.DrawString(printTitle,
                                        m_fntBoldTitle
                                        , Brushes.Black,
                                        fltHeight,
                                        m_intTopMargin);
                //必须重新定值
                float fltHeightDetail = (float)m_intTopMargin + szfInfo.Height;

                //b.打印内容
                szfInfo = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle);

                fltHeight = (e.PageBounds.Width - szfInfo.Width) / 2;

                e.Graphics.DrawString(m_strTitle
                                       , m_fntLargeTitle
                                        , Brushes.Black,
                                        fltHeight,
                                        fltHeightDetail);

                intY = fltHeightDetail + szfInfo.Height + 10;

                fltTitleY = intY + 25;

                //医嘱单标题下一行打印病人的基本信息
                e.Graphics.DrawString("姓名　　　　　　　 性别　　年龄    　　  病区　　　　　　　　 床号　　　　 住院号　　　　　　",
                    m_fntSmallTitle, Brushes.Black, 55, intY);

                e.Graphics.DrawString("    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈       ┈┈┈┈┈┈┈",
                    m_fntSmallTitle, Brushes.Black, 55, intY + 10);
                e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intX + 20, fltTitleY + 3);
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY, intXWidth, fltTitleY);                                  //表头那根线
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 50, intXWidth, fltTitleY + 50);                        //开医嘱  小栏下第一横线
                e.Graphics.DrawLine(Pens.Black, intX, c_intBottom, intXWidth, c_intBottom);                            //表格底线
                e.Graphics.DrawLine(Pens.Black, intX + 155, fltTitleY, intX + 155, c_intBottom);                      //开医嘱   小栏下第三横线
                e.Graphics.DrawLine(Pens.Black, intX + m_intForthLineX, fltTitleY, intX + m_intForthLineX, c_intBottom);        //最后一根线
                e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intX, fltTitleY + 28);
                e.Graphics.DrawLine(Pens.Black, intX + 0, fltTitleY + 25, intX + 155, fltTitleY + 25);                //开医嘱   日期   时间   的分割线
                e.Graphics.DrawLine(Pens.Black, intX + 55, fltTitleY + 25, intX + 55, c_intBottom);
                e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intX + 56, fltTitleY + 28);
                e.Graphics.DrawLine(Pens.Black, intX + 95, fltTitleY + 25, intX + 95, c_intBottom);
                e.Graphics.DrawString("开医嘱者", m_fntTimeTitle, Brushes.Black, intX + 96, fltTitleY + 28);

                e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intX + 300, fltTitleY + 18);
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.平乡医院)
                {
                    e.Graphics.DrawString("核对时间", m_fntSmallTitle, Brushes.Black, intX + m_intForthLineX + 2, fltTitleY + 18);
                    e.Graphics.DrawString("核对人", m_fntSmallTitle, Brushes.Black, intX + 680, fltTitleY + 18);
                }
                else
                {
                    e.Graphics.DrawString("执行时间", m_fntSmallTitle, Brushes.Black, intX + m_intForthLineX + 2, fltTitleY + 18);
                    e.Graphics.DrawString("执行者", m_fntSmallTitle, Brushes.Black, intX + 680, fltTitleY + 18);
                }
                //开医嘱  其他行信息
                e.Graphics.DrawLine(Pens.Black, intX + 680, fltTitleY, intX + 680, c_intBottom);

                #endregion

                #endregion
            }
        }
    }
}
