/*
 * Lays out and paginates a printed anaesthesia plan sheet with GDI+. Content arrives by one of two
 * routes: m_mthSetPrintInfo followed by m_mthInitPrintContent, which loads the record through
 * clsAnaesthesiaPlanDomain, or m_mthSetPrintContent with a record object passed in. Both routes
 * build the same fifteen line objects inside a clsPrintContext and fill them through
 * m_mthSetPrintValue. m_mthInitPrintTool creates the fonts, pen and brush that the page handler
 * draws with. m_mthPrintPage draws the header, then pulls lines from the context until Y reaches
 * 1020, requesting another page while lines remain. m_intYPos and m_intPages carry state between
 * page calls and are reset after the final page, together with the context, so a later print job
 * starts from the top.
 */
namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Ana.Base.Gui;
    using jalmeDor.Ana.Control.Gui;
    using jalmeDor.Ana.Base.CommonInfo;
    using jalmeDor.Ana.Control.Common;
    using jalmeDor.Ana.ValueObject;
    using jalmeDor.Ana.Print.Tool;
    using jalmeDor.Emr.ValueObject;
    

    /// <summary>
    /// 麻醉计划打印工具类
    /// </summary>
    public class clsAnaesthesiaPlanPrintTool
    {
        /// <summary>
        /// 记录操作类
        /// </summary>
        private clsAnaesthesiaPlanDomain m_objRecordsDomain;

        
        /// <summary>
        /// 私有变量：记录从数据源获取的数据
        /// </summary>
        private clsPrintInfo_AnaesthesiaPlan m_objPrintData;

        /// <summary>
        /// 从系统外部传入的记录
        /// </summary>
        private clsAnaesthesiaPlan m_objPrintInfo;

        /// <summary>
        /// 病人信息类
        /// </summary>
        private clsGlobalPatientBaseInfo_VO m_objPatient;

        /// <summary>
        /// 操作打印类
        /// </summary>
        private clsPrintContext m_objPrintContext;

        /// <summary>
        /// 操作打印类
        /// </summary>
        private clsPrintDateInfo m_objPrintDateInfo;

        #region 定义标题文本打印时用到的Font,Pen,Brush
        /// <summary>
        /// 标题打印时所用的Font型变量（宋体，12号）
        /// </summary>
        private Font m_fotTitleFont;

        /// <summary>
        /// Grid时所用的Header Font型变量（宋体，18号,粗体）
        /// </summary>
        private Font m_fotHeaderFont;

        /// <summary>
        /// Grid时所用的Text Font型变量（宋体，11号）
        /// </summary>
        private Font m_fotBigFont;

        /// <summary>
        /// Grid时所用的Text Font型变量（宋体，12号）
        /// </summary>
        private Font m_fotSmallFont;

        /// <summary>
        /// 打印线条为2个像素的Pen
        /// </summary>
        private Pen m_GridPen;

        /// <summary>
        /// 字体打印的笔刷，颜色为黑色
        /// </summary>
        private SolidBrush m_slbBrush;
        #endregion


        #region 打印行定义
        /// <summary>
        /// 不定行数的行打印对象
        /// </summary>
        private clsPrintManyLine[] m_objLineArr;

        /// <summary>
        /// 病人信息
        /// </summary>
        private clsPrintLine1 m_objLine1;

        /// <summary>
        /// ASA分级
        /// </summary>
        private clsPrintLine5 m_objLine5;

        /// <summary>
        /// 医生信息
        /// </summary>
        private clsPrintLine15 m_objLine15;

        /// <summary> 
        /// 用于判断打印的是否是最终的结果
        /// </summary>
        private DateTime dtmFirstPrintTime;
        #endregion


        /// <summary>
        /// 打印垂直值
        /// </summary>
        private int m_intYPos = 155;

        /// <summary>
        /// 打印的页数
        /// </summary>
        private int m_intPages = 1;
        
        /// <summary>
        /// 麻醉计划窗口
        /// </summary>                                        
        internal frmAnaesthesiaPlan_New m_objViewer = null;

        /// <summary>
        /// 窗体名称
        /// </summary>
        private string m_strMZDocFormId = "";

        /// <summary>
        /// 签名控件名称
        /// </summary>
        private string m_strMZDocTagId = "";

        /// <summary>
        /// 当前打印结果是否是调用的doclink获得数据源后再保存的db
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// 是否需要重新初始化打印内容
        /// </summary>
        private bool m_blnWantInit = true;

        #region 构造函数

        /// <summary>
        /// 构造函数,存值
        /// </summary>
        /// <param name="p_objFrom">记录窗口</param>
        public clsAnaesthesiaPlanPrintTool(frmViewBase p_objFrom)
        {
            // The cast throws InvalidCastException for any other form type. With a null form the
            // cast succeeds, but the next line throws NullReferenceException.
            m_objViewer = (jalmeDor.Ana.Opr.MedicalRecord.Gui.frmAnaesthesiaPlan_New)p_objFrom;
            m_strMZDocFormId = m_objViewer.Name;
            m_strMZDocTagId = this.m_objViewer.m_lsvAnaesthetist.Name;
        }
        #endregion        

        #region 接口实现

        /// <summary>
        /// 设置病人基本信息，对请求返回数据对象clsPrintInfo赋值
        /// </summary>
        /// <param name="p_objPatient">病人信息对象</param>
        /// <param name="p_strOperatorName">手术室</param>
        /// <param name="p_dtmInPatientDate">住院日期</param>
        /// <param name="p_dtmOpenDate">操作日期</param>
        public void m_mthSetPrintInfo(clsGlobalPatientBaseInfo_VO p_objPatient, string p_strOperatorName, DateTime p_dtmInPatientDate, DateTime p_dtmOpenDate)
        {
            // Marks the content as coming from the data source, so m_objGetPrintInfo may
            // initialise it later and m_mthEndPrintSub runs the first-print save.
            m_blnIsFromDataSource = true;
            m_objPrintData = new clsPrintInfo_AnaesthesiaPlan();
            // A null patient leaves every text field empty. An empty in-patient ID makes
            // m_mthInitPrintContent skip the record query and print a blank form.
            m_objPrintData.m_strInPatentID = p_objPatient == null ? "" : p_objPatient.m_strInPatientID;
            m_objPrintData.m_strPatientName = p_objPatient == null ? "" : p_objPatient.m_strName;
            m_objPrintData.m_strSex = p_objPatient == null ? "" : p_objPatient.m_strSex;
            m_objPrintData.m_strAge = p_objPatient == null ? "" : p_objPatient.m_strAge;
            m_objPrintData.m_strBedName = p_objPatient == null ? "" : p_objPatient.m_strBedName;
            m_objPrintData.m_strDeptName = p_objPatient == null ? "" : p_objPatient.m_strDaptName;
            m_objPrintData.m_dtmInPatientDate = p_dtmInPatientDate;
            m_objPrintData.m_strOperatorRoom = p_strOperatorName;
            m_objPrintData.m_dtmOpenDate = p_dtmOpenDate;
            // The patient object is kept only for the patient-ID query branch in
            // m_mthInitPrintContent. When the patient is null, that branch would dereference null.
            m_objPatient = p_objPatient;
        }

        /// <summary>
        /// 需要调用数据源来设置参数，暂时使用属性传递
        /// </summary> 
        /// <returns></returns>
        public void m_mthInitPrintContent()
        {
            // The line objects and context are rebuilt before the null check below. If that check
            // returns early, the context exists but no line has values.
            m_objLine1 = new clsPrintLine1();
            m_objLine5 = new clsPrintLine5();
            m_objLine15 = new clsPrintLine15();
            m_objLineArr = new clsPrintManyLine[12];
            for (int i = 0; i < this.m_objLineArr.Length;i++ )
                m_objLineArr[i] = new clsPrintManyLine();

            // The order of this array is the print order: patient row, diagnosis, planned
            // operation, special case, ASA grade, nine more text rows, then the anaesthetist line.
            // Each row reads its values from the matching slot set in m_mthSetPrintValue.
            m_objPrintContext = new clsPrintContext
                (new clsPrintLineBase[] {
                m_objLine1,
                this.m_objLineArr[0],
                this.m_objLineArr[1],
                this.m_objLineArr[2],
                m_objLine5,
                this.m_objLineArr[3],
                this.m_objLineArr[4],
                this.m_objLineArr[5],
                this.m_objLineArr[6],
                this.m_objLineArr[7],
                this.m_objLineArr[8],
                this.m_objLineArr[9],
                this.m_objLineArr[10],
                this.m_objLineArr[11],
                m_objLine15
                });
            // The context keeps the signatures that line setters register through m_mthAddSign.
            // The page handler prints them after the grid.
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();

            #region Read Value

            // Fires when m_mthSetPrintInfo has not run. m_blnWantInit stays true in that case.
            if (this.m_objPrintData == null)
            {
                clsMessageBox.Show("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            
            // With no in-patient ID or an unset open date, no record is queried. m_objPrintInfo
            // becomes null, and m_mthSetPrintValue fills every row with blanks but keeps its
            // caption.
            if (m_objPrintData.m_strInPatentID == "" ||
                m_objPrintData.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objPrintInfo = null;
            }
            else
            {
                this.m_objRecordsDomain = new clsAnaesthesiaPlanDomain();
                clsRecordContentBase objInfo = null;
                long lngRes = 0;
                if (this.m_objViewer != null)
                {
                    // Reads colAnaID from the first selected grid row. With no selected row, or a
                    // value that is not an integer, this throws rather than falling back to the
                    // patient query.
                    int intAnaID = Convert.ToInt32(this.m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
                    lngRes = this.m_objRecordsDomain.m_lngQueryPlanInfo(intAnaID, out objInfo,this.m_strMZDocFormId ,this.m_strMZDocTagId );
                }
                else
                {
                    // Queries by patient ID and open date. This runs only when m_objViewer is
                    // null.
                    lngRes = this.m_objRecordsDomain.m_lngGetRecordContentByPatientID (m_objPatient.m_strPatientID ,
                        m_objPrintData.m_dtmOpenDate ,out objInfo,this.m_strMZDocFormId ,this.m_strMZDocTagId );
                }

                // A result of zero or less returns before the lines are filled and before
                // m_blnWantInit is cleared, so a later m_objGetPrintInfo call can try again.
                if (!(lngRes >0))
                    return;

                m_objPrintInfo = (clsAnaesthesiaPlan)objInfo;
                // Only this branch hands the patient data to the first row. On the blank path, row
                // one prints its captions without name, sex or age.
                m_objLine1.objAnaPatient = this.m_objPrintData;
            }
            #endregion

            #region Set Value
            m_mthSetPrintValue();
            #endregion
            // After a successful load, repeated m_objGetPrintInfo calls return the cached record
            // without querying again.
            m_blnWantInit = false;
            m_blnIsFromDataSource = true;
        }

        /// <summary>
        /// 设置要用于打印的核心数据
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Null or any other type returns with all existing state unchanged, including the
            // flags.
            if (!(p_objPrintContent is clsAnaesthesiaPlan))
            {
                return;
            }

            // The caller's object is used as is; nothing is queried.
            this.m_objPrintInfo = (clsAnaesthesiaPlan)p_objPrintContent;

            m_objLine1 = new clsPrintLine1();
            m_objLine5 = new clsPrintLine5();
            m_objLine15 = new clsPrintLine15();
            m_objLineArr = new clsPrintManyLine[12];

            for (int i = 0; i < this.m_objLineArr.Length; i++)
                m_objLineArr[i] = new clsPrintManyLine();
          
            m_objPrintContext = new clsPrintContext
                (new clsPrintLineBase[] {
                m_objLine1,
                this.m_objLineArr[0],
                this.m_objLineArr[1],
                this.m_objLineArr[2],
                m_objLine5,
                this.m_objLineArr[3],
                this.m_objLineArr[4],
                this.m_objLineArr[5],
                this.m_objLineArr[6],
                this.m_objLineArr[7],
                this.m_objLineArr[8],
                this.m_objLineArr[9],
                this.m_objLineArr[10],
                this.m_objLineArr[11],
                this.m_objLine15
                });
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();

            #region Set value

            m_mthSetPrintValue();
            #endregion
            // Marks the content as external. m_objGetPrintInfo then returns it without
            // re-initialising, and m_mthEndPrintSub skips the first-print save.
            this.m_blnIsFromDataSource = false;
            this.m_blnWantInit = false;
        }


        /// <summary>
        /// 获得打印数据，用于保存数据 前调用m_mthGetPrintInfo获得输出参数的对象clsPrintInfo_OperatorRecordDoctor
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // Example: after m_mthSetPrintInfo with a failed query, m_objPrintInfo is null, so
            // null is returned. If a record was set but m_blnWantInit is still true, the record is
            // reloaded first and then returned.
            if (this.m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null) return null;

                if (this.m_blnWantInit) this.m_mthInitPrintContent();
            }
            return m_objPrintInfo;
        }
        #endregion

        #region 打印相关函数

        /// <summary>
        /// 初始化打印用的各种变量
        /// </summary>
        /// <param name="p_objArg">附加的输入参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // These GDI objects are read by m_mthPrintTitleInfo and the page handler, so this
            // method must run before the first page prints.
            m_objPrintDateInfo = new clsPrintDateInfo();
            m_fotTitleFont = new Font("SimSun", 12);
            m_fotHeaderFont = new Font("SimSun", 18, FontStyle.Bold);
            m_fotBigFont = new Font("SimSun", 11);
            m_fotSmallFont = new Font("SimSun", 12);
            m_GridPen = new Pen(Color.Black, 2f);
            m_slbBrush = new SolidBrush(Color.Black);

            // This replaces the line objects and context with fresh, unfilled ones. Content set by
            // m_mthSetPrintContent or m_mthInitPrintContent before this call no longer reaches the
            // page, so those methods must run after it.
            m_objLine1 = new clsPrintLine1();
            m_objLine5 = new clsPrintLine5();
            m_objLine15 = new clsPrintLine15();
            m_objLineArr = new clsPrintManyLine[12];
            for (int i = 0; i < this.m_objLineArr.Length;i++ )
                m_objLineArr[i] = new clsPrintManyLine();

            m_objPrintContext = new clsPrintContext
                (new clsPrintLineBase[] {
                m_objLine1,
                this.m_objLineArr[0],
                this.m_objLineArr[1],
                this.m_objLineArr[2],
                m_objLine5,
                this.m_objLineArr[3],
                this.m_objLineArr[4],
                this.m_objLineArr[5],
                this.m_objLineArr[6],
                this.m_objLineArr[7],
                this.m_objLineArr[8],
                this.m_objLineArr[9],
                this.m_objLineArr[10],
                this.m_objLineArr[11],
                this.m_objLine15
                });
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();
            
        }

        /// <summary>
        /// 释放打印用的各种变量
        /// </summary>
        /// <param name="p_objArg">附加的输入参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Assumes m_mthInitPrintTool has run; otherwise the first Dispose call throws
            // NullReferenceException.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// The argument must be a PrintEventArgs, or the cast throws.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// The argument must be a PrintPageEventArgs. The handler is called once per physical page
        /// until HasMorePages stays false.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// The argument must be a PrintEventArgs, or the cast throws.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion

        #region private methord
        /// <summary>
        /// 打印开始事件
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 解析函数，逐行解析
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            try
            {
                // Defaults to a last page. Only the page-break branch below sets this to true.
                e.HasMorePages = false;
                #region Print Title

                // The header is drawn on every page, so continuation pages repeat the hjalriria
                // name, date, ward, bed and room above the grid top at 150.
                m_mthPrintTitleInfo(e);
                #endregion


                // This font is passed to every line, though the line classes in this file draw
                // with fonts they create themselves.
                Font normaltText = new Font("SimSun", 11);
                // The grid's top rule at Y 150. It is drawn on every page, continuation pages
                // included.
                e.Graphics.DrawLine(this.m_GridPen, 12, 150, 787, 150);
                
                // Each call lets the current line draw one slice and advance m_intYPos by
                // reference. A multi-line row stays current until its text runs out.
                while (m_objPrintContext.m_BlnHaveMoreLine)
                {
                    m_objPrintContext.m_mthPrintNextLine(ref this.m_intYPos, e.Graphics, normaltText);

                    // The break test runs only after a slice is drawn, so a slice can cross 1020.
                    // Example: Y 1010 plus a 30-unit text slice gives 1040, and then the page
                    // breaks.
                    if (this.m_intYPos >= 1020 && m_objPrintContext.m_BlnHaveMoreLine)
                    {
                        e.HasMorePages = true;

                        // Closes the frame of this page down to wherever the last slice ended.
                        e.Graphics.DrawLine(this.m_GridPen, 12, 150, 12, m_intYPos);
                        e.Graphics.DrawLine(this.m_GridPen, 787, 150, 787, m_intYPos);
                        e.Graphics.DrawLine(this.m_GridPen, 12, m_intYPos, 787, m_intYPos);

                        this.m_intPages++;
                        // The context is not reset here, so the next page call resumes with the
                        // unfinished line. Rows already started skip their titles, and text starts
                        // right at the top rule at 150 rather than 155.
                        this.m_intYPos = 150;
                        return;
                    }
                }

                // Pulls the bottom border back up. The anaesthetist line adds 30, so the border
                // lands 1 unit below where that line began. Example: start 870, end 900, border at
                // 871. The doctor names written at 890 therefore sit just under the frame.
                this.m_intYPos -= 29;
                e.Graphics.DrawLine(this.m_GridPen, 12, 150, 12, m_intYPos);
                e.Graphics.DrawLine(this.m_GridPen, 787, 150, 787, m_intYPos);
                e.Graphics.DrawLine(this.m_GridPen, 12, m_intYPos, 787, m_intYPos);

                // Leaves a 50-unit gap below the frame, then prints one signature entry per 15
                // units at X 12.
                this.m_intYPos += 50;
                Font normalSign = new Font("", 6);
                while (m_objPrintContext.m_BlnHaveMoreSign)
                {
                    m_objPrintContext.m_mthPrintNextSign(12, this.m_intYPos, e.Graphics, normalSign);
                    this.m_intYPos += 15;
                }

                //reset to begin print next page
                m_objPrintContext.m_mthReset();
                this.m_intPages = 1;
                this.m_intYPos = 155;
            }
            catch (Exception ex)
            {
                // Any exception ends this page with whatever was already drawn. HasMorePages keeps
                // the value it had when the exception was raised.
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// 打印完成后的操作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Runs only for content loaded through the data-source path, as set by
            // m_mthSetPrintInfo and m_mthInitPrintContent.
            if (m_blnIsFromDataSource)
            {
                this.m_mthFirstPrintDateSave();
            }
        }

        /// <summary>
        /// 打印后保存首次打印时间
        /// </summary>
        private void m_mthFirstPrintDateSave()
        {                       
            
        }

        /// <summary>
        /// 设置打印的详细值
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Fills each row's slot array. Text rows take text, the XML used to render revisions,
            // a date slot, and a caption. The patient row takes weight, weight XML, a date, blood
            // type and blood type XML. The ASA row takes grade and emergency flag.
            if (this.m_objPrintInfo != null)
            {
                //体重与血型信息
                this.m_objLine1.m_ObjPrintLineInfo = new object[]
                              {
                                this.m_objPrintInfo.m_strWeight,
                                this.m_objPrintInfo.m_strWeightXML,
                                this.dtmFirstPrintTime ,
                                this.m_objPrintInfo.m_strBloodType,
                                this.m_objPrintInfo.m_strBloodTypeXML
                              };

                //术前诊断信息
                this.m_objLineArr[0].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strDiagnose,
                                this.m_objPrintInfo.m_strDiagnoseXML,
                                null,
                                " 术 前 诊 断"
                              };

                // Planned operation row.
                this.m_objLineArr[1].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strOperationName,
                                this.m_objPrintInfo.m_strOperationNameXML,
                                null,
                                " 拟 行 手 术"
                              };

                // Special circumstances row.
                this.m_objLineArr[2].m_ObjPrintLineInfo = new object[]
                              {                                  
                                  this.m_objPrintInfo.m_strSpecialCase,
                                this.m_objPrintInfo.m_strSpecialCaseXML,
                                null,
                                " 特 殊 情 况"
                              };

                //ASA分级
                this.m_objLine5.m_ObjPrintLineInfo = new object[] 
                {
                      this.m_objPrintInfo.m_strASALevel ,
                     this.m_objPrintInfo.m_bolASAEmergency 
                };

                // Anaesthesia method row.
                this.m_objLineArr[3].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strAnaMode,
                                this.m_objPrintInfo.m_strAnaModeXML,
                                  null,
                                " 麻 醉 方 法"
                              };

                // Monitoring selection row.
                this.m_objLineArr[4].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strObserveSelect,
                                this.m_objPrintInfo.m_strObserveSelectXML,
                                  null,
                                " 监 测 选 择"
                              };

                //诱导方式
                this.m_objLineArr[5].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strAnaInducement,
                                this.m_objPrintInfo.m_strAnaInducementXML,
                                  null,
                                " 诱 导 方 法"
                              };

                //诱导用药
                this.m_objLineArr[6].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strInducementDrug,
                                this.m_objPrintInfo.m_strInducementDrugXML,
                                  null,
                                " 诱 导 用 药"
                              };

                //麻醉维持用药
                this.m_objLineArr[7].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strKeepDrug,
                                this.m_objPrintInfo.m_strKeepDrugXML,
                                  null,
                                "术中维持用药"
                              };

                //抢救备用药
                this.m_objLineArr[8].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strRestoreDrug,
                                this.m_objPrintInfo.m_strRestoreDrugXML,
                                  null,
                                " 抢救备用药 "
                              };

                this.m_objLineArr[9].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strUnReusedDrug,
                                this.m_objPrintInfo.m_strUnReusedDrugXML,
                                  null,
                                " 一次性用品 "
                              };

                this.m_objLineArr[10].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strKeepLiquid,
                                this.m_objPrintInfo.m_strKeepLiquidXML,
                                  null,
                                " 液      体"
                              };

                this.m_objLineArr[11].m_ObjPrintLineInfo = new object[]
                              {
                                  this.m_objPrintInfo.m_strRemark,
                                this.m_objPrintInfo.m_strRemarkXML,
                                  null,
                                " 备      注"
                              };

                #region Sign Setting

                string strText = "";
                // Collects the last names of signers whose control is the anaesthetist list, each
                // followed by two spaces. Example: two matching signers give the caption followed
                // by both names, each with two trailing spaces. With no signers at all, the doctor
                // line receives no value.
                if (this.m_objPrintInfo.objSignerArr != null && this.m_objPrintInfo.objSignerArr.Count > 0)
                {
                    foreach (clsEmrSigns_VO objSign in this.m_objPrintInfo.objSignerArr)
                    {
                        if (objSign.controlName == "m_lsvAnaesthetist")
                        {
                            strText = strText + objSign.objEmployee.m_strLASTNAME_VCHR + "  ";
                        }
                    }
                    this.m_objLine15.m_ObjPrintLineInfo = "麻醉医生：" + strText;
                }
                #endregion
            }
            else
            {
                // The blank branch keeps every caption and the ASA and doctor captions, so an
                // empty form still prints a complete grid.
                this.m_objLine1.m_ObjPrintLineInfo = new object[]
                              {
                                 "",
                                "",
                                this.dtmFirstPrintTime ,
                                "",
                                ""
                              };
                this.m_objLineArr[0].m_ObjPrintLineInfo = new object[]
                              {
                                  "",
                                "",
                                null,
                                " 术 前 诊 断"
                              };

                this.m_objLineArr[1].m_ObjPrintLineInfo = new object[]
                              {
                                  "",
                                "",
                                null,
                                " 拟 行 手 术"
                              };

                this.m_objLineArr[2].m_ObjPrintLineInfo = new object[]
                              {
                                  "",
                                "",
                                null,
                                " 特 殊 情 况"
                              };
                
                // The ASA row needs a boolean in slot 1 because its setter unboxes it, so false is
                // supplied.
                this.m_objLine5.m_ObjPrintLineInfo = new object[] 
                {
                      "" ,
                     false
                };

                this.m_objLineArr[3].m_ObjPrintLineInfo = new object[]
                              {
                                 "",
                               "",
                                  null,
                                " 麻 醉 方 法"
                              };

                this.m_objLineArr[4].m_ObjPrintLineInfo = new object[]
                              {
                                 "",
                               "",
                                  null,
                                " 监 测 选 择"
                              };

                //诱导方式
                this.m_objLineArr[5].m_ObjPrintLineInfo = new object[]
                              {
                                 "",
                               "",
                                  null,
                                " 诱 导 方 法"
                              };

                //诱导用药
                this.m_objLineArr[6].m_ObjPrintLineInfo = new object[]
                              {
                                 "",
                               "",
                                  null,
                                " 诱 导 用 药"
                              };

                //麻醉维持用药
                this.m_objLineArr[7].m_ObjPrintLineInfo = new object[]
                              {
                               "",
                               "",
                                  null,
                                "术中维持用药"
                              };

                //抢救备用药
                this.m_objLineArr[8].m_ObjPrintLineInfo = new object[]
                              {
                                  "",
                                "",
                                  null,
                                " 抢救备用药"
                              };

                this.m_objLineArr[9].m_ObjPrintLineInfo = new object[]
                              {
                                  "",
                                "",
                                  null,
                                " 一次性用品"
                              };

                this.m_objLineArr[10].m_ObjPrintLineInfo = new object[]
                              {
                                  "",
                                "",
                                  null,
                                " 液     体"
                              };

                this.m_objLineArr[11].m_ObjPrintLineInfo = new object[]
                              {
                                  "",
                                "",
                                  null,
                                " 备     注"
                              };
                // Only the caption is printed on the anaesthetist line.
                object objSignCollector = new object();
                objSignCollector = "麻醉医生：";
                this.m_objLine15.m_ObjPrintLineInfo = objSignCollector;
            }
        }

        /// <summary>
        /// 打印题头信息
        /// </summary>
        /// <param name="e">附加参数e</param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The header puts the hjalriria name at Y 70, the sheet title at 90, and one row of
            // caption and value pairs at 130. Each value sits 50 to 60 units right of its caption.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, this.m_fotTitleFont, m_slbBrush, 340, 70);
            // The sheet title is drawn in the 18-point bold header font.
            e.Graphics.DrawString("麻  醉  计  划", this.m_fotHeaderFont, m_slbBrush, 310, 90);
            e.Graphics.DrawString("日期：", this.m_fotBigFont, m_slbBrush, 50, 130);
            // Only the date is guarded against missing print data; the ward, bed and room lines
            // below read m_objPrintData directly. The date prints as a four-digit year, month and
            // day separated by slashes.
            if (this.m_objPrintData != null)
                e.Graphics.DrawString(this.m_objPrintData.m_dtmOpenDate.ToString("yyyy/MM/dd"), this.m_fotSmallFont, m_slbBrush, 100, 130);
            e.Graphics.DrawString("病区：", this.m_fotBigFont, m_slbBrush, 220, 130);
            e.Graphics.DrawString(this.m_objPrintData.m_strDeptName, this.m_fotSmallFont, m_slbBrush, 270, 130);
            e.Graphics.DrawString("床号：", this.m_fotBigFont, m_slbBrush, 410, 130);
            e.Graphics.DrawString(this.m_objPrintData.m_strBedName, this.m_fotSmallFont, m_slbBrush, 460, 130);
            e.Graphics.DrawString("手术室：", this.m_fotBigFont, m_slbBrush, 530, 130);
            e.Graphics.DrawString(this.m_objPrintData.m_strOperatorRoom, this.m_fotSmallFont, m_slbBrush, 590, 130);
        }
        #endregion
        /// <summary>
        /// Prints the patient row in one call: captions and values for name, sex and age, captions
        /// for weight and blood type, nine vertical dividers, and the weight and blood type drawn
        /// as rich text with revision marks.
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// 用于本行体重打印的文本对象
            /// </summary>
            private clsPrintRichTextContext m_objText1;

            /// <summary>
            /// 用于本行血型打印的文本对象
            /// </summary>
            private clsPrintRichTextContext m_objText2;

            /// <summary>
            /// 病人基本信息对象
            /// </summary>
            private clsPrintInfo_AnaesthesiaPlan m_objAnaPatient;

            /// <summary>
            /// 初始化系统使用
            /// </summary>
            private DateTime dtmFirstPrint;

            /// <summary>
            /// 用于判断是否首次打印本行标题
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine1()
            {
                // One rich-text context for weight and one for blood type. Both are filled by the
                // m_ObjPrintLineInfo setter and rewound by m_mthReset.
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11));
                this.m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11));
            }

            /// <summary>
            /// 设置病人基本信息
            /// </summary>
            public clsPrintInfo_AnaesthesiaPlan objAnaPatient
            {
                set
                {
                    this.m_objAnaPatient = value;
                }
            }

            /// <summary>
            /// 打印一行文本
            /// </summary>
            /// <param name="p_intPosY">当前打印的行的绝对位置（y坐标）</param>
            /// <param name="p_objGrp">Graphics</param>
            /// <param name="p_fntNormalText">正常的Font</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Example: entering at 155, captions print at 160 and the row ends at 185. The row
                // is 30 high, counted from the 5-unit top padding.
                p_intPosY += 5;

                // This branch runs once per print job; m_mthReset restores the flag for a reprint.
                if (this.m_blnFirstPrint)
                {
                    p_objGrp.DrawString("姓名", new Font("SimSun", 11), Brushes.Black, 17, p_intPosY);
                    // Patient values print only when m_objAnaPatient was set, which happens only
                    // on the query path in m_mthInitPrintContent.
                    if (this.m_objAnaPatient != null)
                        p_objGrp.DrawString(this.m_objAnaPatient.m_strPatientName, new Font("SimSun", 11), Brushes.Black, 67, p_intPosY);
                    p_objGrp.DrawString("性别", new Font("SimSun", 11), Brushes.Black, 162, p_intPosY);
                    if (this.m_objAnaPatient != null)
                        p_objGrp.DrawString(this.m_objAnaPatient.m_strSex, new Font("SimSun", 11), Brushes.Black, 212, p_intPosY);
                    p_objGrp.DrawString("年龄", new Font("SimSun", 11), Brushes.Black, 262, p_intPosY);
                    if (this.m_objAnaPatient != null)
                        p_objGrp.DrawString(this.m_objAnaPatient.m_strAge, new Font("SimSun", 11), Brushes.Black, 312, p_intPosY);

                    p_objGrp.DrawString("体重", new Font("SimSun", 11), Brushes.Black, 382, p_intPosY);

                    p_objGrp.DrawString("血型", new Font("SimSun", 11), Brushes.Black, 522, p_intPosY);

                    p_intPosY += 25;


                    // Dividers run from the grid top at 150 down to the row bottom. Each value
                    // sits between the divider after its caption and the next caption.
                    p_objGrp.DrawLine(Pens.Black, 62, 150, 62, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 157, 150, 157, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 207, 150, 207, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 257, 150, 257, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 302, 150, 302, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 377, 150, 377, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 422, 150, 422, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 517, 150, 517, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 567, 150, 567, p_intPosY);

                    this.m_blnFirstPrint = false;
                }

                //print context

                int j;

                // The rich text is drawn only when patient data is present, so on the blank path
                // weight and blood type stay empty.
                if (this.m_objAnaPatient != null)
                {
                    // The rectangle starts 30 above the row bottom, i.e. at the row top. Example:
                    // Y 185 gives top 155, X 427, width 100, height 30. Blood type goes to X 584.
                    Rectangle r = new Rectangle(92 + 335, p_intPosY - 25 - 5, 100, 30);

                    this.m_objText1.m_blnPrintAllBySimSun(10, r, p_objGrp, out j, false);

                    r = new Rectangle(237 + 335 + 12, p_intPosY - 25 - 5, 100, 30);
                    this.m_objText2.m_blnPrintAllBySimSun(10, r, p_objGrp, out j, false);

                    m_blnHaveMoreLine = false;
                }

                // The row never spans pages: it reports no more lines after a single call.
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置打印
            /// </summary>
            public override void m_mthReset()
            {
                // Rewinds both rich-text contexts, so a reprint draws weight and blood type from
                // their first line again.
                m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
                this.m_objText2.m_mthRestartPrint();
            }

            /// <summary>
            /// 设置用于打印的对象
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // The value must be an object array of five entries with a DateTime at index
                    // 2. Null text or XML entries become empty strings.
                    if (value != null)
                    {
                        object[] objPrintText = (object[])value;
                        this.dtmFirstPrint = (DateTime)objPrintText[2];
                        string strValue = "";
                        string strXML = "";
                        if (objPrintText[0] != null)
                        {
                            strValue = objPrintText[0].ToString();
                        }
                        if (objPrintText[1] != null)
                        {
                            strXML = objPrintText[1].ToString();
                        }

                        string strValue2 = "";
                        string strXML2 = "";
                        if (objPrintText[3] != null)
                        {
                            strValue2 = objPrintText[3].ToString();
                        }
                        if (objPrintText[4] != null)
                        {
                            strXML2 = objPrintText[4].ToString();
                        }
                        // The true flag makes the context render the stored revisions from the
                        // XML. The modifier list it builds is registered as signatures under the
                        // weight and blood type captions.
                        this.m_objText1.m_mthSetContextWithCorrectBefore(strValue, strXML, this.m_dtmFirstPrintTime, true);
                        base.m_mthAddSign("体重：", this.m_objText1.m_ObjModifyUserArr);
                        this.m_objText2.m_mthSetContextWithCorrectBefore(strValue2, strXML2, this.m_dtmFirstPrintTime, true);
                        base.m_mthAddSign("血型：", this.m_objText2.m_ObjModifyUserArr);

                        #region Modify Font's color

                        // Revision text stored in white would be invisible on paper, so it is
                        // redrawn in black. Other colours are kept.
                        ctlRichTextBox.clsModifyUserInfo[] temp1 = this.m_objText1.m_ObjModifyUserArr;
                        if (temp1 != null)
                        {
                            for (int j = 0; j < temp1.Length; j++)
                            {
                                if (temp1[j].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    temp1[j].m_clrText = Color.Black;
                                }
                            }
                        }
                        temp1 = this.m_objText2.m_ObjModifyUserArr;
                        if (temp1 != null)
                        {
                            for (int j = 0; j < temp1.Length; j++)
                            {
                                if (temp1[j].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    temp1[j].m_clrText = Color.Black;
                                }
                            }
                        }
                        #endregion

                    }
                }
            }
        }

        /// <summary>
        /// 多行打印类
        /// </summary>
        private class clsPrintManyLine : clsPrintLineBase
        {
            /// <summary>
            /// 用于本行内容打印的文本对象
            /// </summary>
            private clsPrintRichTextContext m_objDiagnose;

            /// <summary>
            /// 行标题文本
            /// </summary>
            private string m_strTitle;

            /// <summary>
            /// 本行开始点打印行
            /// </summary>
            private int m_intStartPointPosY;

            /// <summary>
            /// 标记是否打印过，由于有可能一行没打印完，所以只在第一次时打印标题
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// 自动打印标签使用
            /// </summary>
            private DateTime dtmFirstPrint = DateTime.Now;

            /// <summary>
            /// 用于判断是否将线画两道
            /// </summary>
            private int m_intTimes = 0;

            /// <summary>
            /// 用于判断行高
            /// </summary>
            private int m_intHeight = 0;

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintManyLine()
            {
                this.m_objDiagnose = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 12));
            }

            /// <summary>
            /// 打印一行文本
            /// </summary>
            /// <param name="p_intPosY">当前打印的行的绝对位置（y坐标）</param>
            /// <param name="p_objGrp">Graphics</param>
            /// <param name="p_fntNormalText">正常的Font</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Remembers where this slice began, so the divider below spans only this slice.
                this.m_intStartPointPosY = p_intPosY;

                if (m_blnFirstPrint)
                {
                    // The top rule and caption are drawn only on the first slice. Continued rows
                    // on a new page have no caption.
                    p_objGrp.DrawLine(Pens.Black, 12, p_intPosY, 787, p_intPosY);
                    p_objGrp.DrawString(this.m_strTitle, new Font("SimSun", 12), Brushes.Black, 17, p_intPosY + 25 - 5);
                    m_blnFirstPrint = false;
                }

                m_blnHaveMoreLine = false;
                // Draws at most one wrapped line, 660 wide starting at X 137, 5 units below the
                // slice top.
                if (m_objDiagnose.m_BlnHaveNextLine()) m_objDiagnose.m_mthPrintLine(660, 137, p_intPosY + 5, p_objGrp);

                // Text remaining keeps the row current and advances 30. Example: a three-line text
                // entered at 185 gives slices at 185, 215 and 245 and ends at 275.
                if (m_objDiagnose.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 30;
                    this.m_intHeight = p_intPosY - this.m_intStartPointPosY;
                    this.m_intTimes++;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // A row that finished in its first call, including an empty one, is made 55
                    // high. Example: entered at 185, it ends at 240. A wrapped row's last slice
                    // adds only 30.
                    if (this.m_intHeight < 30)
                        p_intPosY += 55;
                    else
                        p_intPosY += 30;
                }

                // The divider between caption and text at X 127 is drawn slice by slice, so it
                // follows the row across a page break.
                p_objGrp.DrawLine(Pens.Black, 127, this.m_intStartPointPosY, 127, p_intPosY);
            }

            /// <summary>
            /// 重置打印
            /// </summary>
            public override void m_mthReset()
            {
                // m_intHeight is not cleared here, so it keeps the value set by the last wrapping
                // call.
                this.m_intTimes = 0;
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                this.m_objDiagnose.m_mthRestartPrint();
            }

            /// <summary>
            /// 设置用于打印的对象
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        object[] objPrintText = (object[])value;
                        // Slot 3 must hold the caption; a null there throws. Slot 2 is not read by
                        // this class.
                        this.m_strTitle = objPrintText[3].ToString();
                        string strValue = "";
                        if (objPrintText[0] != null)
                        {
                            strValue = objPrintText[0].ToString();
                        }
                        string strXML = "";
                        if (objPrintText[1] != null)
                        {
                            strXML = objPrintText[1].ToString();
                        }

                        // Without XML, the plain text is set and no signature is registered. With
                        // XML, revisions are rendered and their modifiers are registered under the
                        // trimmed caption.
                        if (objPrintText[1] == null || objPrintText[1].ToString() == "")
                        {
                            this.m_objDiagnose.m_mthSetContextWithCorrectBefore(strValue, strXML, this.dtmFirstPrint);
                        }
                        else
                        {
                            this.m_objDiagnose.m_mthSetContextWithCorrectBefore(strValue, strXML, this.dtmFirstPrint, true);
                            base.m_mthAddSign(this.m_strTitle.Trim(), this.m_objDiagnose.m_ObjModifyUserArr);
                        }

                        // White revision text is recoloured black so it stays visible when
                        // printed.
                        if (this.m_objDiagnose.m_ObjModifyUserArr != null)
                        {
                            for (int j = 0; j < this.m_objDiagnose.m_ObjModifyUserArr.Length; j++)
                            {
                                if (this.m_objDiagnose.m_ObjModifyUserArr[j].m_clrText.ToArgb() == Color.White.ToArgb())
                                    this.m_objDiagnose.m_ObjModifyUserArr[j].m_clrText = Color.Black;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ASA分级行
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            /// <summary>
            /// ASA分级
            /// </summary>
            private string strASALevel;

            /// <summary>
            /// 是否急诊
            /// </summary>
            private bool strASAEmergency;

            /// <summary>
            /// 用于控件绘图
            /// </summary>
            private clsPublicControlPaint m_objCPaint;

            /// <summary>
            /// 是否首次打印
            /// </summary>
            private bool m_blnPrintFirst = true;

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine5()
            {
                // The paint helper is created here but not used by the drawing code in this class.
                m_objCPaint = new clsPublicControlPaint();
            }

            /// <summary>
            /// 打印一行文本
            /// </summary>
            /// <param name="p_intPosY">当前打印的行的绝对位置（y坐标）</param>
            /// <param name="p_objGrp">Graphics</param>
            /// <param name="p_fntNormalText">正常的Font</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The top rule is drawn on every call, but the row completes in one call, so it is
                // drawn once per job.
                p_objGrp.DrawLine(Pens.Black, 12, p_intPosY, 787, p_intPosY);

                if (this.m_blnPrintFirst)
                {
                    // Example: entering at 300, text prints at 320, the divider runs from 300 to
                    // 355, and the row ends at 355.
                    p_intPosY += 20;
                    p_objGrp.DrawString("ASA分级", new Font("SimSun", 11), Brushes.Black, 22, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 127, p_intPosY - 20, 127, p_intPosY + 25 + 10);
                    //输出文本
                    p_objGrp.DrawString(this.strASALevel, new Font("SimSun", 11), Brushes.Black, 142, p_intPosY);

                    this.m_blnPrintFirst = false;
                }
                p_intPosY += 35;
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置打印
            /// </summary>
            public override void m_mthReset()
            {
                // Restores the first-print flag so a reprint draws the caption and grade again.
                this.m_blnHaveMoreLine = true;
                this.m_blnPrintFirst = true;
            }

            /// <summary>
            /// 设置用于打印的对象
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        object[] objPrintText = (object[])value;

                        // Both slots are required: a null grade throws on ToString, and slot 1
                        // must be a boolean.
                        this.strASALevel = objPrintText[0].ToString();
                        this.strASAEmergency = (bool)objPrintText[1];
                    }
                }
            }
        }

        /// <summary>
        /// 麻醉医生签名行
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            /// <summary>
            /// Caption plus signer names, as built by m_mthSetPrintValue.
            /// </summary>
            private string strDoctors;

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine15()
            {
            }

            /// <summary>
            /// 打印一行文本
            /// </summary>
            /// <param name="p_intPosY">当前打印的行的绝对位置（y坐标）</param>
            /// <param name="p_objGrp">Graphics</param>
            /// <param name="p_fntNormalText">正常的Font</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Text goes 20 below the entry Y and the row takes 30, so the page handler's
                // 29-unit pull-back places the frame above this text.
                p_objGrp.DrawString(this.strDoctors, new Font("SimSun", 11), Brushes.Black, 17, p_intPosY + 20);
                m_blnHaveMoreLine = false;
                p_intPosY += 30;
            }

            /// <summary>
            /// 重置打印
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 设置用于打印的对象
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Any object is accepted and printed through ToString; null keeps the
                        // previous text.
                        object strDoctors = value;
                        this.strDoctors = strDoctors.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Records layout numbers that the drawing code above also uses as literals, such as grid
        /// top 150, left 12, right 787 and the page-break limit 1020.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 最高的Y轴位置
            /// </summary>
            TopY = 150,

            /// <summary>
            /// 最左侧X坐标
            /// </summary>
            LeftX = 12,

            /// <summary>
            /// 最右侧X坐标
            /// </summary>
            RightX = 787,

            /// <summary>
            /// 每个行之间的间距
            /// </summary>
            RowStep = 25,

            /// <summary>
            /// 除了第6号以外的行的行间距
            /// </summary>
            SmallRowStep = 25,

            /// <summary>
            /// 记录的总行数
            /// </summary>
            RowLinesNum = 32,

            /// <summary>
            /// 第一栏标题后面的直线0位置
            /// </summary>
            ColumnsMark1 = 35,

            /// <summary>
            /// 压低打勾项目使之与文字对齐
            /// </summary>
            CheckShift = 15,

            /// <summary>
            /// 在第二行下打印血型时，为与左边的文本对齐的间距
            /// </summary>
            BottomLineShift = 15,

            /// <summary>
            ///  底部纵坐标
            /// </summary>
            BottomY = 1020
        }
    }
}
