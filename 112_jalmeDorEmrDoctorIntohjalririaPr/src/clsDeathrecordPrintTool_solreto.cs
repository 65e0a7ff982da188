/*
 * Prints a death record form through the infPrintRecord print-tool calls: a title block with
 * patient details, a bordered table, and a sequence of row objects for dates, diagnoses, check
 * numbers, narrative sections and doctor signatures. Data arrives one of two ways:
 * m_mthSetPrintInfo takes a patient and open date and m_objGetPrintInfo then loads the record once
 * through m_mthInitPrintContent, or m_mthSetPrintContent(object) takes a ready
 * clsPrintInfo_DeathRecord. Either way m_mthSetPrintContent builds a clsPrintContext whose rows
 * share the record and print info and move one y position, m_intYPos, by reference.
 * m_mthInitPrintTool must create the fonts and page setting before m_mthPrintPage draws, and each
 * page draws title and frame, then rows until y passes 1025 and another page is requested. After a
 * completed job loaded from the data source, m_mthEndPrint stores the first print time back on the
 * record when it has none.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Holds per-job print state in instance fields, while m_blnIsPrintMark and m_fotItemHead are
    /// static and so shared by all instances.
    /// </summary>
    public class clsDeathrecordPrintTool_solreto : infPrintRecord
    {
        /// <summary>
        /// Chooses how the two diagnosis rows set up their text: true calls
        /// m_mthSetContextWithCorrectBefore with the record's first print date, false calls
        /// m_mthSetContextWithAllCorrect. Being static, the value left by the last
        /// m_mthGetPrintMarkConfig applies to every instance, including jobs fed through
        /// m_mthSetPrintContent(object), which does not refresh it.
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        #region 打印页面布局相关

        /// <summary>
        /// 打印页面设置
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 为不同表格打印项目配置坐标
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font f_objItemFont = new Font("宋体", 14, FontStyle.Bold);
                Font f_objHospFont = new Font("宋体", 18, FontStyle.Bold);
                // Subtracted from the x of the header items that use it, moving them 10 left; the
                // Dept, NativePlace, BedNo and Job items take their x as written.
                float f_fltHeaderShift = 10;   //高度补偿  

                PointF l_objPoint;

                // The int value of an enmItemDefination member picks a fixed point. For example
                // Name_Title gives (60 - 10, 200) = (50, 200) and Name gives (110, 200), both
                // inside the header row that m_mthPrintMainRectangle frames between y 190 and 225.
                switch (p_intItemName)
                {
                    // Page_HjalririaName resolves to (330, 120); m_mthPrintTitleInfo uses its x to
                    // centre the subtitle.
                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Page_HjalririaName):
                        l_objPoint = new PointF(340 - f_fltHeaderShift, 120);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Page_Name_Title):
                        l_objPoint = new PointF(340 - f_fltHeaderShift, 150);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Name_Title):
                        l_objPoint = new PointF(60 - f_fltHeaderShift, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Name):
                        l_objPoint = new PointF(120 - f_fltHeaderShift, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Sex_Title):
                        l_objPoint = new PointF(205 - f_fltHeaderShift, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Sex):
                        l_objPoint = new PointF(250 - f_fltHeaderShift, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Age_Title):
                        l_objPoint = new PointF(280 - f_fltHeaderShift, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Age):
                        l_objPoint = new PointF(325 - f_fltHeaderShift, 200);
                        break;

                    // The Dept and BedNo points share y 200 with the NativePlace and Job points
                    // and overlap their x ranges; m_mthPrintTitleInfo draws the NativePlace and
                    // Job items there, not the Dept or BedNo ones.
                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Dept_Name_Title):
                        l_objPoint = new PointF(380, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Dept_Name):
                        l_objPoint = new PointF(430, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.NativePlace_Name_Title):
                        l_objPoint = new PointF(410, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.NativePlace_Name):
                        l_objPoint = new PointF(460, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.BedNo_Title):
                        l_objPoint = new PointF(515, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.BedNo):
                        l_objPoint = new PointF(565, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Job_Title):
                        l_objPoint = new PointF(520, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Job):
                        l_objPoint = new PointF(570, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.InPatientID_Title):
                        l_objPoint = new PointF(615 - f_fltHeaderShift, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.InPatientID):
                        l_objPoint = new PointF(675 - f_fltHeaderShift, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Married_Title):
                        l_objPoint = new PointF(690 - f_fltHeaderShift, 200);
                        break;

                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Married):
                        l_objPoint = new PointF(745 - f_fltHeaderShift, 200);
                        break;
                    // The InPatentID pair sits at y 170, above the frame top at 190: the title at
                    // (660, 170) and the value at (735, 170).
                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.InPatentID_Title):
                        l_objPoint = new PointF(670 - f_fltHeaderShift, 170);
                        break;
                    case ((int)clsDeathrecordPrintTool_solreto.enmItemDefination.InPatentID):
                        l_objPoint = new PointF(745 - f_fltHeaderShift, 170);
                        break;

                    // Any value without a case, such as Page_Title, Print_Date or RecordSign1,
                    // falls back to (400, 400), which lies inside the table body.
                    default:
                        l_objPoint = new PointF(400, 400);
                        break;
                }

                return l_objPoint;
            }
        }
        /// <summary>
        /// In methods of the outer class this is 30: m_mthPrintPageSub adds it before the
        /// signatures and m_mthPrintTitleInfo passes it as an item key. The rows reach it only by
        /// the qualified name, which they use as their 30-unit y step.
        /// </summary>
        private const int m_intRecBaseX = 30;


        /// <summary>
        /// Created by m_mthInitPrintTool; m_mthPrintTitleInfo asks it for every header point, so
        /// pages can only be drawn after that call.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;  //打印页面配置对象

        /// <summary>
        /// Created in m_mthInitPrintContent on the branch that queries a record; m_mthEndPrint uses
        /// it to write the first print date when that record is present.
        /// </summary>
        private clsDeathRecordDomain m_objRecordsDomain;       //死亡记录Domain
        /// <summary>
        /// Built fresh by m_mthSetPrintInfo or taken whole from m_mthSetPrintContent(object); the
        /// rows receive it as the second element of their line info.
        /// </summary>
        private clsPrintInfo_DeathRecord m_objPrintInfo;          //打印内容
        private clsDeadRecord_VO m_objRecordContent;            //记录内容

        /// <summary>
        /// Set only by m_mthSetPrintInfo. m_mthPrintTitleInfo reads native place, job and marital
        /// status from it, so with supplied content and no patient set these print empty.
        /// </summary>
        private clsEmrPatient_VO m_objPatient;

        /// <summary>
        /// True after m_mthSetPrintInfo, false after m_mthSetPrintContent(object). It decides
        /// whether m_objGetPrintInfo loads from the database and whether m_mthEndPrint writes the
        /// first print time.
        /// </summary>
        private bool m_blnIsFromDataSource = true;    //打印数据是否来自数据源,区分打印方式

        #endregion

        #region 需要打印的内容
        /// <summary>
        /// Holds the value given to m_mthSetOutDateValue.
        /// </summary>
        private DateTime m_dtmOutDate = DateTime.MinValue;         //出院日期

        /// <summary>
        /// m_mthSetPrintInfo sets this back to true, so m_objGetPrintInfo loads once for each
        /// patient set.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Register id of the current patient, or empty; it keys both the record query and the
        /// first-print-date update.
        /// </summary>
        private string m_strRegisterID = String.Empty;
        /// <summary>
        /// Time chosen by m_mthSetPrintValue when the content is set up; m_mthEndPrint writes this
        /// value, not the moment the job ends.
        /// </summary>
        private DateTime dtmFirstPrintTime;
        #endregion

        #region 需要初始化的变量

        //打印字体
        private Font m_fotTitleFont; //标题
        private Font m_fotHeaderFont;//页眉
        private Font m_fotHjalririaFont;//医院行头
        private Font m_fotChildFont;//科室

        /// <summary>
        /// Public and static, so each m_mthInitPrintTool call replaces the one font that every
        /// instance uses for the bold header labels in m_mthPrintTitleInfo.
        /// </summary>
        public static Font m_fotItemHead;//标头

        private Font m_fotSmallFont; //表头文字
        private Pen m_GridPen;       //表格
        /// <summary>
        /// Brush for the title block; m_mthPrintFoot and the rows draw with Brushes.Black instead.
        /// </summary>
        private SolidBrush m_slbBrush;

        #endregion

        /// <summary>
        /// Does no setup; m_mthInitPrintTool and either m_mthSetPrintInfo or
        /// m_mthSetPrintContent(object) must run before pages are printed.
        /// </summary>
        public clsDeathrecordPrintTool_solreto()
        {
        }

        #region 设置打印数据
        /// <summary>
        /// Starts a job from the database: stores the patient, builds a new
        /// clsPrintInfo_DeathRecord with bed, department, area and patient fields, records the
        /// register id and re-reads the mark setting. The record itself is loaded later, on the
        /// first m_objGetPrintInfo call.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Switching back to data-source mode and re-arming the one-time load means a second
            // patient set on the same instance gets its own record.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            m_objPatient = p_objPatient;

            // A new object per call keeps the previous patient's values and record out of this
            // job.
            m_objPrintInfo = new clsPrintInfo_DeathRecord();

            if (m_objPatient != null)
            {
                #region 获取床位信息
                //从新的床位记录中取
                string strbedname; string strdeptname; string strareaname;
                // Bed, department and area come from the bed record for this register id as of the
                // open date.
                clsMessageDomain objTempDomain = new clsMessageDomain();
                long blnn = objTempDomain.m_lngGetmessagebyid(p_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strbedname,
                    out strdeptname, out strareaname);
                // All three must be non-empty to be used; if any one is empty, all three are taken
                // from the patient instead, and that branch casts the patient to
                // clsEmrInBedPatient_VO, which throws InvalidCastException for any other patient
                // type.
                if (strbedname != "" && strdeptname != "" && strareaname != "")
                {
                    m_objPrintInfo.m_strBedName = strbedname;
                    m_objPrintInfo.m_strDeptName = strdeptname;
                    m_objPrintInfo.m_strAreaName = strareaname;
                }
                else
                {
                    //如果没有在床位记录里找到信息,就从 做记录病人 取得信息
                    m_objPrintInfo.m_strBedName = ((clsEmrInBedPatient_VO)m_objPatient).m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
                #endregion


            }
            else
            {
                // With no patient every location field prints as an empty string.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }

            // Each patient field falls back to an empty string or DateTime.MinValue when there is
            // no patient; an empty m_strInPatentID later stops both the record query and the
            // first-print-date update.
            m_objPrintInfo.m_strInPatentID = (m_objPatient != null) ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = (m_objPatient != null) ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = (m_objPatient != null) ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = (m_objPatient != null) ? m_objPatient.m_strAGELONG_CHR : "";
            // Both the in-patient date and the HIS in date take m_dtmHISInDate; the dates row
            // shows and counts days from the HIS one.
            m_objPrintInfo.m_dtmInPatientDate = (m_objPatient != null) ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = (m_objPatient != null) ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = (m_objPatient != null) ? m_objPatient.m_strHISInPatientID : "";

            m_strRegisterID = (m_objPatient == null) ? "" : m_objPatient.m_strREGISTERID_CHR;

            //判断是否打印修改痕迹
            m_mthGetPrintMarkConfig();
        }

        //是否打印修改痕迹

        private void m_mthGetPrintMarkConfig()
        {
            // Reads setting 3012 for the current hjalriria id: only the exact string "0" turns
            // marks off, and any other returned value turns them on.
            string l_strIsMarked = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (l_strIsMarked == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// Loads the death record for the patient set by m_mthSetPrintInfo and builds the line
        /// context from it. m_objGetPrintInfo calls it through the m_blnWantInit flag; calling it
        /// before m_mthSetPrintInfo shows a message and leaves the context unbuilt.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // The flag is cleared before the checks, so m_objGetPrintInfo runs this at most once
            // per m_mthSetPrintInfo, even when it fails.
            m_blnWantInit = false;

            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            #region 获取末次病程

            // A base clsTrackRecordContent is passed by ref so the domain can replace it; only a
            // clsDeadRecord_VO result survives the cast below.
            clsTrackRecordContent objRecord = new clsTrackRecordContent();

            // Without an inpatient id or an open date no query runs and the record stays null, so
            // the record rows draw nothing beyond the line at y 255 from the dates row.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContent = null;
            }
            else
            {
                // The domain is kept in a field because m_mthEndPrint reuses it to write the first
                // print date.
                m_objRecordsDomain = new clsDeathRecordDomain();
                //目前openDate和旧的病程阶段时间保持一致
                long res = this.m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objRecord);
                // A non-positive result leaves the record null, so only the empty form prints.
                if (res <= 0)
                    m_objRecordContent = null;
                else
                    m_objRecordContent = (clsDeadRecord_VO)objRecord;
            }
            #endregion

            // The content is attached to m_objPrintInfo, where m_objGetPrintInfo and m_mthEndPrint
            // read it.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;

            // m_mthSetPrintValue must follow the assignment of m_objRecordContent, since it reads
            // that record's first print date.
            m_mthSetPrintValue();
            // The context gets the record and the print info's own m_dtmFirstPrintDate, not the
            // record's.
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);

        }

        #endregion

        /// <summary>
        /// Picks the time to stamp as the first print: now by default, or the record's stored first
        /// print date when it has one. For a record holding MinValue, the job stamps the moment
        /// this method ran.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            dtmFirstPrintTime = System.DateTime.Now;
            if (m_objRecordContent != null)
            {
                if (m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
                    dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }

        }


        /// <summary>
        /// Stores the given date in m_dtmOutDate.
        /// </summary>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            m_dtmOutDate = p_dtmOutDate;
        }
        /// <summary>
        /// Starts a job from ready-made content: the argument must be a clsPrintInfo_DeathRecord,
        /// whose m_objRecordContent becomes the record. The tool then leaves data-source mode, so
        /// no database load or first-print write happens for this job.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Cleared first so a later m_objGetPrintInfo does not trigger a database load, even if
            // the type check below fails.
            m_blnWantInit = false;
            // The check compares the runtime type's simple name, so a derived type is rejected,
            // and a null argument throws NullReferenceException here.
            if(p_objPrintContent.GetType().Name != "clsPrintInfo_DeathRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Set only after the check passes; a rejected argument leaves the mode and the
            // previous print info as they were.
            m_blnIsFromDataSource = false;
            m_objPrintInfo =(clsPrintInfo_DeathRecord)p_objPrintContent;
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent,m_objPrintInfo.m_dtmFirstPrintDate);
        }

        #region 进行打印操作

        //打印外部边框
        private  void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            //左边线               
            e.Graphics.DrawLine(m_GridPen, 40, 190, 40, 1045);
            // 右边线
            e.Graphics.DrawLine(m_GridPen, 792, 190, 792, 1045);
            // 上边
            e.Graphics.DrawLine(m_GridPen, 792, 190, 40, 190);
            // 下边
            e.Graphics.DrawLine(m_GridPen, 792, 1045, 40, 1045);

            // 表格第一行下面的分割线
            e.Graphics.DrawLine(m_GridPen, 40, 225, 792, 225);

            //贯穿外边框的列线
            e.Graphics.DrawLine(m_GridPen, 95, 190, 95, 225);
            // Column lines span only the header row from y 190 to 225, separating label and value
            // cells; for example x 95 falls between the Name_Title text at 50 and the Name value
            // at 110.
            e.Graphics.DrawLine(m_GridPen, 190, 190, 190, 225);
            e.Graphics.DrawLine(m_GridPen, 235, 190, 235, 225);
            e.Graphics.DrawLine(m_GridPen, 265, 190, 265, 225);
            e.Graphics.DrawLine(m_GridPen, 310, 190, 310, 225);
            e.Graphics.DrawLine(m_GridPen, 400, 190, 400, 225);
            e.Graphics.DrawLine(m_GridPen, 450, 190, 450, 225);
            e.Graphics.DrawLine(m_GridPen, 510, 190, 510, 225);
            e.Graphics.DrawLine(m_GridPen, 565, 190, 565, 225);
            e.Graphics.DrawLine(m_GridPen, 675, 190, 675, 225);
            e.Graphics.DrawLine(m_GridPen, 735, 190, 735, 225);
        }
        /// <summary>
        /// Returns the print info for the caller. In data-source mode it first requires
        /// m_mthSetPrintInfo, then runs the record load once while m_blnWantInit is set; with
        /// supplied content it returns that object unchanged.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (m_blnIsFromDataSource == true)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (this.m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            return m_objPrintInfo;
        }

        //初始化 打印 工具
        public  void m_mthInitPrintTool(object p_objArg)
        {
            // Fonts, pen, brush and page setting are created here and used by m_mthPrintTitleInfo
            // and m_mthPrintMainRectangle, so this must run before the first page.
            m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            m_fotItemHead = new Font("宋体", (float)10.5, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", (float)10.5);

            m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();


        }

        //释放
        public  void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes three fonts, the pen and the brush created by m_mthInitPrintTool, so
            // m_mthInitPrintTool must run again before another job draws.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();

            // Resets the y position so a following job starts at the first row, even if the last
            // one stopped part way down a page.
            m_intYPos = 205;
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Casts to PrintPageEventArgs and draws one page; the print document calls it again while
        /// e.HasMorePages is set.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Runs after the job: for database jobs that were not cancelled, with an inpatient id and
        /// a loaded record lacking a first print date, it saves dtmFirstPrintTime through the
        /// record domain, keyed by register id and open date.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Supplied content returns here, skipping both the write and m_mthEndPrintSub.
            if (m_blnIsFromDataSource == false)
                return;

            // A cancelled job writes nothing but still reaches m_mthEndPrintSub.
            if (((PrintEventArgs)p_objPrintArg).Cancel == false)
            {
                // These early returns also skip m_mthEndPrintSub.
                if (m_objPrintInfo.m_strInPatentID == "")
                    return;

                if (m_objPrintInfo.m_objRecordContent == null)
                    return;

                // The open date string uses the same yyyy-MM-dd HH:mm:ss form as the load in
                // m_mthInitPrintContent, so the update is keyed the same way as the query.
                if (m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                {
                    this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID,
                        m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
                }
            }

            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }


        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {

        }

        /// <summary>
        /// Draws one page: title and frame on every page, then rows through the shared context
        /// until they finish or y passes 1025. Row state and m_intYPos persist between calls, so a
        /// row cut at a page break continues on the next call.
        /// </summary>
        private  void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);

            // A new 10-point font is handed to each row as the normal text font; the rows shown
            // draw with their own fonts.
            Font l_fotCurrentFont = new Font("宋体", 10);
            while (m_objPrintLineContext.m_BlnHaveMoreLine == true)
            {
                this.m_objPrintLineContext.m_mthPrintNextLine(ref this.m_intYPos, e.Graphics, l_fotCurrentFont);
                // The break threshold 1025 leaves 20 units above the frame bottom at 1045. Rows
                // short of space add 500 to y, which forces this branch; for example
                // clsInHjalririaCase at y 970 sees 970 + 80 > 1045 and returns y 1470.
                if (m_intYPos > 1025 && m_objPrintLineContext.m_BlnHaveMoreLine == true)
                {
                    //这之前的项目已经打印完了
                    //处理余下项目

                    m_mthPrintFoot(e);

                    // Requests another page; the next call starts rows at y 235 and numbers the
                    // page one higher.
                    e.HasMorePages = true;
                    m_intYPos = 235;
                    m_intCurrentPage++;

                    return;
                }
            }

            //接收人签名
            m_intYPos += m_intRecBaseX;

            // A 6-point font is passed for the signature lines.
            Font l_fotSignFont = new Font("", 6);
            // Each signature line is drawn at x 40, 15 units below the previous one, starting 30
            // below where the rows stopped.
            while (m_objPrintLineContext.m_BlnHaveMoreSign == true)
            {
                this.m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, l_fotSignFont);
                m_intYPos += 15;
            }

            m_mthPrintFoot(e);

            // Resetting the context, y and page number lets the same tool print the record again
            // from page 1 at y 205.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        //最后一页左下的签名和页码
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // The page number sits 90 units above the bottom of e.PageBounds; for a page 1169 high
            // it is drawn at y 1079, with the label at x 365 and the number at x 405.
            float p_fltHeaderShiftX = 20;

            Font valueFont = new Font("宋体", (float)10.5);

            //打印第几页
            e.Graphics.DrawString("第      页", valueFont, Brushes.Black, 385 - p_fltHeaderShiftX, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), valueFont, Brushes.Black, 425 - p_fltHeaderShiftX, e.PageBounds.Height - 90);
        }
        //打印标题相关信息
        private  void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Draws the hjalriria name, the department subtitle and the patient items in and above
            // the header row. Native place, job and marital status come from m_objPatient and the
            // rest from m_objPrintInfo.
            int titlex;
            string nativeplacename;
            string job;
            string married;
            if (m_objPatient == null)
            {
                nativeplacename = "";
                job = "";
                married = "";
            }
            else
            {
                // Native place is cut to its first 3 characters, so a 5-character value prints its
                // first 3; shorter values print whole.
                if (m_objPatient.m_strNATIVEPLACE_VCHR.Length > 3)
                {
                    nativeplacename = m_objPatient.m_strNATIVEPLACE_VCHR.Substring(0, 3 );
                }
                else
                    nativeplacename = m_objPatient.m_strNATIVEPLACE_VCHR ;
                job = m_objPatient.m_strOCCUPATION_VCHR;
                married = m_objPatient.m_strMARRIED_CHR;
            }

            SizeF l_sizeText;
            SizeF l_sizeText1;
            // Widths of the name and subtitle in their own fonts feed the centring below.
            l_sizeText = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            l_sizeText1 = e.Graphics.MeasureString("（" + m_objPrintInfo.m_strDeptName + "）死亡记录", m_fotChildFont);
            // This centres the subtitle under the hjalriria name, which is drawn at x 330. For
            // example, with a 200 px name and a 300 px subtitle: 100 + 330 - 150 + 4 = 284, then
            // drawn at 274 (titlex - 10).
            titlex = (int)((l_sizeText.Width / 2) + m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Page_HjalririaName, 0).X - (l_sizeText1.Width / 2) + 4);
            // In the Basic version both title lines use fixed points and the computed titlex is
            // not used.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Basic) == true)
            {
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, 280, 120);
                e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）死亡记录", m_fotChildFont, m_slbBrush, 320, 150);
            }
            else
            {

                // Otherwise the name is drawn at the Page_HjalririaName point, (330, 120).
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));

                // The subtitle uses the computed x less 10 and the y of Page_Name_Title, 150.
                e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）死亡记录", m_fotChildFont, m_slbBrush,
                    titlex - 10, m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Page_Name_Title, 0).Y);

               
            }


            //打印 表格内 所需 要的 信息

            e.Graphics.DrawString("住院号：", m_fotItemHead, m_slbBrush,
             m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.InPatentID_Title, 0));

            // The outer m_intRecBaseX, 30, is passed as the item key; 30 is the int value of
            // enmItemDefination.InPatentID, so the inpatient number lands at (735, 170), right of
            // its label at (660, 170).
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(m_intRecBaseX, 0));


            // Each header item is a bold label at its _Title point followed by the value in the
            // regular small font at its value point.
            e.Graphics.DrawString("姓名    ", m_fotItemHead, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Name_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Name, 0));

            e.Graphics.DrawString("性别     ", m_fotItemHead, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Sex_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Sex, 0));

            e.Graphics.DrawString("年龄     ", m_fotItemHead, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Age_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Age, 0));

            //打印籍贯
            e.Graphics.DrawString("籍贯     ", m_fotItemHead, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.NativePlace_Name_Title, 0));
            e.Graphics.DrawString(nativeplacename, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.NativePlace_Name, 0));

            //打印职业
            e.Graphics.DrawString("职业     ", m_fotItemHead, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Job_Title, 0));
            // A job longer than 7 characters is drawn in a 120 by 50 rectangle from the Job point
            // (570, 200), so it wraps within that box; shorter text is drawn at the point.
            if (job.Length > 7)
                e.Graphics.DrawString(job, m_fotSmallFont, m_slbBrush,
                new RectangleF(m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Job, 0), new SizeF(120, 50)));
            else
                e.Graphics.DrawString(job, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Job, 0));

            //打印婚姻状况
            e.Graphics.DrawString("婚姻     ", m_fotItemHead, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Married_Title, 0));
            // Marital status goes at (735, 200), the last cell of the header row.
            e.Graphics.DrawString(married, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)clsDeathrecordPrintTool_solreto.enmItemDefination.Married, 0));

        }
        #endregion

        //设置打印信息内容
        private clsPrintContext m_objPrintLineContext;
        /// <summary>
        /// Page number printed by m_mthPrintFoot; m_mthPrintPageSub increments it at each break and
        /// sets it back to 1 after the last page.
        /// </summary>
        private int m_intCurrentPage = 1;	//当前正在打印的页
        /// <summary>
        /// Shared y position passed by ref to each row: 205 at the start of a job, 235 at the top
        /// of later pages.
        /// </summary>
        private int m_intYPos = 205;
        /// <summary>
        /// Builds the row list in print order and gives every row the same record and print info. A
        /// new context replaces any earlier one, so row state from a previous job does not carry
        /// over.
        /// </summary>
        private void m_mthSetPrintContent(clsDeadRecord_VO p_objContent,DateTime p_dtmFirstPrintDate)
        {
            //把 所有要打印的 行 看成一个行的集合
            m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[]

				{  
                    new clsPrintInPatientDate(),           //入院日期             
                    new clsInHjalririaDiagnose(),           //入院诊断
                    new clsFinallyDiagnose(),              //最后诊断
                    new clsPrintCheckID(),                 //检查号
                    new clsInHjalririaCase(),               //病史摘要
                    new clsInHjalririaProcess(),            //病程摘要
					new clsDeadProcess(),                  //死亡经过
                    new clsDeadDiagnose(),                 //尸解结果
                    new clsDocotrSign()                    //签名

				}
                );

            //给传入的各种打印行对象设置行数据内容
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // The pair must stay in this order: clsPrintCaseInfo casts element 0 to
            // clsDeadRecord_VO and element 1 to clsPrintInfo_DeathRecord.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[2] { p_objContent, m_objPrintInfo };
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #region 各种打印部分对象


        /// <summary>
        /// Its int values key m_getCoordinatePoint; members without a case there resolve to the
        /// default point.
        /// </summary>
        private enum enmItemDefination
        {
            //[标题]
            InPatientID_Title,		//住院号标题
            InPatientID,			//住院号
            Name_Title,				//姓名标题
            Name,					//姓名
            Sex_Title,				//性别标题
            Sex,					//性别
            Age_Title,				//年龄标题
            Age,					//年龄
            Dept_Name_Title,		//科别标题
            Dept_Name,				//科别
            BedNo_Title,			//床位号标题
            BedNo,					//床位号

            //页眉
            Page_HjalririaName,		//医院名称
            Page_Name_Title,		//住院人标题
            Page_Title,				//页码标题
            Page_Num,				//页码数
            Page_Of,				//页码的"/"
            Page_Count,				//页码总页数
            NativePlace_Name_Title,		 //籍贯标题
            NativePlace_Name,			//籍贯
            Print_Date_Title,		 //打印日期标题
            Print_Date,					//打印日期
            Job_Title,					//职业标题
            Job,						//职业
            RecordDate,					//病程日期
            RecordTime,					//病程时间
            RecordContent,				//病程的人工签名
            Married_Title,				//婚姻状况标题
            Married,					//婚姻状况
            InPatentID_Title,          //住院号标题
            InPatentID,                //住院号
            RecordSign1,				//病程签名 
            RecordSign2				    //行政组病程签名

        }

        //枚举框内 的 相关 内容
        public enum enmRectangleInfo
        {
            /// <summary>
            /// TopY, LeftX, RightX and BottomY match the frame drawn by m_mthPrintMainRectangle;
            /// rows use RowStep as a 25-unit step and BottomY as the page-space limit.
            /// </summary>
            TopY = 190,
            LeftX = 40,
            RightX = 792,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1045
        }


        #endregion

        /// <summary>
        /// Row that prints the doctor signatures at the fixed y 1055, just below the frame bottom
        /// at 1045, whatever the current y.
        /// </summary>
        private class clsDocotrSign : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                new System.Drawing.Font("宋体", (float)10.5, System.Drawing.FontStyle.Bold));
            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线
            private jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] m_signVO;
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Gathers names from the record's signers by control name, one string per role, then
            /// draws them on the first call and ends the row.
            /// </summary>
            public override void  m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Names with the same control name are joined, each followed by a space, so two
                // signers A and B in one role give A B with a trailing space.
                m_signVO = m_objContent.objSignerArr;
                string doctor_m = string.Empty;
                string doctor_z = string.Empty;
                string doctor_x = string.Empty;
                string doctor_s = string.Empty;
                // With no signer array all four strings stay empty, but the labels are still
                // drawn.
                if (m_signVO != null)
                {
                    for (int i = 0; i < m_signVO.Length; i++)
                    {
                        // Signers with any other control name are left out.
                        if (m_signVO[i].controlName == "m_txtMasterDoctorSign")
                        {
                            doctor_m += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            doctor_m += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtMainDoctorSign")
                        {
                            doctor_z += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            doctor_z += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtDoctorSign")
                        {
                            doctor_x += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            doctor_x += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtStudyDoctorSign")
                        {
                            doctor_s += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            doctor_s += " ";
                        }
                    }
                }

                //签名标题
                if (m_blnIsFirstPrint == true)
                {
                    
                        // Here m_intRecBaseX is the inherited 60, so labels start at x 40, 310 and
                        // 460, with the names at 220, 385 and 535.
                        p_objGrp.DrawString("科主任或副主任以上医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, 1055);
                        p_objGrp.DrawString(doctor_m, m_fotValueFont, Brushes.Black, m_intRecBaseX + 160, 1055);
                        p_objGrp.DrawString("主治医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 250, 1055);
                        p_objGrp.DrawString(doctor_z, m_fotValueFont, Brushes.Black, m_intRecBaseX + 325, 1055);
                        p_objGrp.DrawString("住院医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, 1055);
                        p_objGrp.DrawString(doctor_x, m_fotValueFont, Brushes.Black, m_intRecBaseX + 475, 1055);           
                    // The intern pair, at x 620 and 695, prints only when the version is not
                    // Basic.
                    if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Basic) == true)
                    {
                        p_objGrp.DrawString("实习医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 560, 1055);
                        p_objGrp.DrawString(doctor_s, m_fotValueFont, Brushes.Black, m_intRecBaseX + 635, 1055);
                    }
                    // After drawing, y advances 25 (30 - 5) and the row reports no more lines.
                    m_blnHaveMoreLine = false;
                    p_intPosY += clsDeathrecordPrintTool_solreto.m_intRecBaseX - 5;
                }	
			}

            /// <summary>
            /// Returns the row to its first-call state.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
            
        }

        //行信息 病人信息部分
        private class clsPrintInPatientDate : clsPrintCaseInfo
        {
            /// <summary>
            /// 画病程外边框
            /// </summary>
            /// <param name="p_objGrp"></param>
            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {
                // 上边线
                p_objGrp.DrawLine(m_GridPen, 40, 255, 792, 255);
            }
            /// <summary>
            /// The dates are drawn directly; this text context is only restarted by m_mthReset.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
               new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
               new System.Drawing.Font("宋体", (float)10.5, System.Drawing.FontStyle.Bold));

            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线
            private bool m_blnIsFirstPrint = true;

            //打印词条:时间

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The line at y 255 is drawn before the null check, so it appears even with no
                // record.
                m_mthPrintMainRectangle(p_objGrp);
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Everything is drawn in one call and the row then ends, so the dates never split
                // across pages.
                if (this.m_blnIsFirstPrint == true)
                {
                    // y moves 30 first, e.g. from the starting 205 to 235, and the labels and
                    // values use that y.
                    p_intPosY += clsDeathrecordPrintTool_solreto.m_intRecBaseX;

                    //入院时间

                    string inhosptime =
                        (this.m_objPrintInfo.m_dtmHISInDate == DateTime.MinValue) ? System.String.Empty :
                        this.m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日");

                    // Inherited m_intRecBaseX is 60 here, so labels sit at x 50, 270 and 600 and
                    // the cell lines at x 128, 265, 360, 590 and 680, each from y 225 to 255.
                    p_objGrp.DrawString("入院日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 225, m_intRecBaseX + 68, 255);
                    p_objGrp.DrawString(inhosptime, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 205, 225, m_intRecBaseX + 205, 255);


                    //死亡日期

                    string outhosptime =
                        (this.m_objContent.m_dtmDeadDate == DateTime.MinValue) ? System.String.Empty :
                        this.m_objContent.m_dtmDeadDate.ToString("yyyy年MM月dd日HH时");

                    // The death date includes the hour, unlike the admission date; MinValue prints
                    // as empty.
                    p_objGrp.DrawString("死亡日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 210, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 300, 225, m_intRecBaseX + 300, 255);
                    p_objGrp.DrawString(outhosptime, m_fotValueFont, Brushes.Black, m_intRecBaseX + 305, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 530, 225, m_intRecBaseX + 530, 255);

                    //住院天数
                    DateTime outdate;
                    // A missing death date, MinValue or the fixed sentinel date compared here,
                    // counts days up to the current time from clsGetCurrentTime instead.
                    if (this.m_objContent.m_dtmDeadDate == DateTime.MinValue || this.m_objContent.m_dtmDeadDate == new DateTime(1900, 1, 1))
                    {
                        clsGetCurrentTime currenttime = new clsGetCurrentTime();
                        outdate = currenttime.m_dtmDateTimeNow();
                    }
                    else
                    {
                        outdate = this.m_objContent.m_dtmDeadDate;
                    }

                    // The day count uses the HIS in date even when it is MinValue and the
                    // displayed date is empty.
                    string inHjalririaDays =
                        clsGlobalValueTool.s_intCalInHjalririaDays(this.m_objPrintInfo.m_dtmHISInDate, outdate).ToString();
                    p_objGrp.DrawString("住院天数", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 540, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 620, 225, m_intRecBaseX + 620, 255);
                    p_objGrp.DrawString(inHjalririaDays + " （天）", m_fotValueFont, Brushes.Black, m_intRecBaseX + 630, p_intPosY);

                    // y moves another 30, e.g. 235 to 265, just below the 255 line.
                    m_blnHaveMoreLine = false;
                    p_intPosY += clsDeathrecordPrintTool_solreto.m_intRecBaseX;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //住院诊断
        private class clsInHjalririaDiagnose : clsPrintCaseInfo
        {
            /// <summary>
            /// Text context for the admission diagnosis, reused across calls while its lines print.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                new System.Drawing.Font("宋体", (float)10.5, System.Drawing.FontStyle.Regular));
            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线
            private bool m_blnIsFirstPrint = true;

            private int intLine;    //记录内容为两行，画竖线用

            /// <summary>
            /// Prints the admission diagnosis one wrapped line per call, then closes the cell with
            /// a vertical line at x 128 and a full-width line under the text.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // The first call reads the text, flattens newlines to spaces so it wraps as one
                // paragraph, draws the label at x 50 and loads the context.
                if (m_blnIsFirstPrint == true)
                {

                    string l_strRecordContent = ctlRichTextBox.s_strGetRightText(
                        m_objContent.m_strInHjalririaDiagnose, m_objContent.m_strInHjalririaDiagnoseXML);
                    l_strRecordContent = l_strRecordContent.Replace("\n", " ");
                    SizeF Len = p_objGrp.MeasureString(l_strRecordContent, m_fotValueFont);
                    RectangleF recType = new RectangleF(m_intRecBaseX + 70, p_intPosY, 792 - (m_intRecBaseX + 70), 35);

                    p_objGrp.DrawString("入院诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    //设置上下文。标志用？
                    if (clsDeathrecordPrintTool_solreto.m_blnIsPrintMark == true)
                    {
                        // With marks on, the context is set with the record's first print date;
                        // with marks off it uses m_mthSetContextWithAllCorrect, which takes no
                        // date.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : l_strRecordContent, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML, m_objContent.m_dtmFirstPrintDate);

                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : l_strRecordContent, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    //宽度int intWidth, int intLeftX, int intY, Graphics g
                    m_objPrintContext.m_mthPrintLine(792 - m_intRecBaseX - 68, m_intRecBaseX + 70, p_intPosY - 8, p_objGrp);
                    // Each line is drawn 8 above y at x 130, 664 wide, and moves y down 15;
                    // intLine counts these lines and is cleared only by m_mthReset.
                    p_intPosY += 15;
                    intLine++;
                }

                // If no line has been printed, y still moves 15 so an empty diagnosis keeps a row
                // of height.
                if (intLine == 0) p_intPosY += 15;

                // More text returns here with the row still open; the outer loop calls again for
                // the next line.
                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }

                // For one line entered at y 265: text at 257, y becomes 280, the vertical runs
                // from 250 to 279, the rule sits at 279, and y leaves as 295.
                p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 250, m_intRecBaseX + 68, p_intPosY - 1);
                p_objGrp.DrawLine(m_GridPen, 40, p_intPosY - 1, 792, p_intPosY - 1);
                p_intPosY = p_intPosY + 15;


            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                intLine = 0;
                this.m_blnIsFirstPrint = true;
            }
        }

        //最后诊断
        private class clsFinallyDiagnose : clsPrintCaseInfo
        {
            /// <summary>
            /// Replaced on each first call by a context in the 10.5-point value font.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                new System.Drawing.Font("宋体", (float)9.5, System.Drawing.FontStyle.Regular));
            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线
            private bool m_blnIsFirstPrint = true;
            private int intLine;
            /// <summary>
            /// Prints the final diagnosis to the right of a wide label, one line per call, then
            /// draws its bottom rule at 315 or just below the text, whichever is lower.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint == true)
                {
                    // intLine is reset here per run. In clsInHjalririaDiagnose it is reset only in
                    // m_mthReset.
                    intLine = 0;
                    string l_strRecordContent = ctlRichTextBox.s_strGetRightText(m_objContent.m_strFinallyDiagnose, m_objContent.m_strFinallyDiagnoseXML);
                    l_strRecordContent = l_strRecordContent.Replace("\n", " ");
                    SizeF Len = p_objGrp.MeasureString(l_strRecordContent, m_fotValueFont);
                    RectangleF recType = new RectangleF(m_intRecBaseX + 210, p_intPosY, 792 - (m_intRecBaseX + 210), 35);

                    this.m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, m_fotValueFont);
                    // The label text differs between the Basic version and the others.
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Basic) == true)
                    {
                        p_objGrp.DrawString("死亡诊断（包括病理诊断）", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                    }
                    else
                    {
                        p_objGrp.DrawString("最后诊断（包括病理诊断）", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
                    //设置上下文。标志用？
                    if (clsDeathrecordPrintTool_solreto.m_blnIsPrintMark == true)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : l_strRecordContent, m_objContent == null ? "<root />" : m_objContent.m_strFinallyDiagnoseXML, m_objContent.m_dtmFirstPrintDate);

                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : l_strRecordContent, m_objContent == null ? "<root />" : m_objContent.m_strFinallyDiagnoseXML);
                    }
                    // An empty diagnosis adds 17 to y so the row keeps height without text.
                    if (string.IsNullOrEmpty(l_strRecordContent))
                    {
                        p_intPosY = p_intPosY + 17;
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    //宽度int intWidth, int intLeftX, int intY, Graphics g
                    m_objPrintContext.m_mthPrintLine(792 - (m_intRecBaseX + 195), m_intRecBaseX + 70 + 118, p_intPosY - 8, p_objGrp);
                    p_intPosY = p_intPosY + 15;
                    intLine++;
                    // Lines go at x 248, 537 wide, 8 above y; each adds 15 to y and draws a
                    // vertical at x 245 from 32 above to 2 below the new y.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 185, p_intPosY - 32, m_intRecBaseX + 185, p_intPosY + 2);//竖线

                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    // For one line entered at y 295: text at 287, y 310, vertical from 278 to 312;
                    // 310 is not above 315, so the rule goes at 315 and y becomes 325, the default
                    // top used by clsPrintCheckID.
                    if (p_intPosY > 265 + 50)
                    {
                        p_objGrp.DrawLine(m_GridPen, 40, p_intPosY + 2, 792, p_intPosY + 2);
                        p_intPosY = p_intPosY + 7;
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_GridPen, 40, 265 + 50, 792, 265 + 50);
                        p_intPosY = p_intPosY + 15;
                    }
                    m_blnHaveMoreLine = false;
                }

            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //技术检查部分
        private class clsPrintCheckID : clsPrintCaseInfo
        {
            //存储打印类
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                new System.Drawing.Font("宋体", (float)10.5, System.Drawing.FontStyle.Bold));
            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Draws the four check numbers in one row on the first call, with cell lines hung from
            /// the previous rule, then ends the row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint == true)
                {

                    string xrayNo = m_objContent.m_strXRayID;
                    string dianNo = m_objContent.m_strCardiogramID;
                    string naoDianNo = m_objContent.m_strBrainWaveID;
                    string bingliNo = m_objContent.m_strPathologyID;

                    //检查项目之间竖线的顶端位置
                    int checkLineTopY = 315;  //默认范围

                    // For y 325 the top stays 315; at y 340 it moves to 335, and the cell lines
                    // and the closing rule follow it.
                    if (p_intPosY > checkLineTopY + 12)//超过默认范围
                    {
                        checkLineTopY = p_intPosY - 5; //5 为范围的误差值
                    }


                    // Inherited m_intRecBaseX 60 puts labels at x 50, 215, 410 and 620, values at
                    // 130, 300, 510 and 720, and cell lines at 128, 210, 290, 400, 500, 610 and
                    // 710.
                    p_objGrp.DrawString("X 光 号", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Each cell line runs RowStep + 5 = 30 below checkLineTopY, e.g. 315 to 345,
                    // where the closing rule is drawn.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, checkLineTopY, m_intRecBaseX + 68, (checkLineTopY + (int)enmRectangleInfo.RowStep + 5));
                    p_objGrp.DrawString(xrayNo, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 150, checkLineTopY, m_intRecBaseX + 150, (checkLineTopY + (int)enmRectangleInfo.RowStep + 5));



                    // For one hjalriria setting, the Basic version prints different labels in the
                    // second and third check columns. The values shown under them are the same
                    // fields.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SolveliaHjalriria)
                    {   //判断是否为高级版
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Basic) == true)
                        {
                            p_objGrp.DrawString("MIR号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 155, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("心电图号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 155, p_intPosY);
                        }
                    }
                    else
                    {
                        p_objGrp.DrawString("心电图号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 155, p_intPosY);
                    }
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 230, checkLineTopY, m_intRecBaseX + 230, (checkLineTopY + (int)enmRectangleInfo.RowStep + 5));
                    p_objGrp.DrawString(dianNo, m_fotValueFont, Brushes.Black, m_intRecBaseX + 240, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 340, checkLineTopY, m_intRecBaseX + 340, (checkLineTopY + (int)enmRectangleInfo.RowStep + 5));

                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SolveliaHjalriria)
                    {   //判断是否为高级版
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Basic) == true)
                        {
                            p_objGrp.DrawString("超声号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("脑电图号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                        }

                    }
                    else
                    {
                        p_objGrp.DrawString("脑电图号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                    }
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 440, checkLineTopY, m_intRecBaseX + 440, (checkLineTopY + (int)enmRectangleInfo.RowStep + 5));
                    p_objGrp.DrawString(naoDianNo, m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 550, checkLineTopY, m_intRecBaseX + 550, (checkLineTopY + (int)enmRectangleInfo.RowStep + 5));


                    p_objGrp.DrawString("病 理 号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 560, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 650, checkLineTopY, m_intRecBaseX + 650, (checkLineTopY + (int)enmRectangleInfo.RowStep + 5));
                    p_objGrp.DrawString(bingliNo, m_fotValueFont, Brushes.Black, m_intRecBaseX + 660, p_intPosY);


                    //画分割线
                    p_objGrp.DrawLine(m_GridPen, 40, checkLineTopY + (int)enmRectangleInfo.RowStep + 5, 792, checkLineTopY + (int)enmRectangleInfo.RowStep + 5);

                    // y moves 30, e.g. 325 to 355.
                    this.m_blnHaveMoreLine = false;
                    p_intPosY += clsDeathrecordPrintTool_solreto.m_intRecBaseX;
                }


            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //病史摘要 
        private class clsInHjalririaCase : clsPrintCaseInfo
        {
            //存储打印类
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                new System.Drawing.Font("宋体", (float)10.5));
            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;   //边框换行打印纪录

            /// <summary>
            /// Prints the admission-state heading and then the text, one line per call; unlike the
            /// diagnosis rows it uses m_mthSetContextWithAllCorrect whatever m_blnIsPrintMark
            /// holds.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //当前页剩余的长度不足维持本行信息的呈现
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                {
                    // From y 966 on the row stays open and pushes y past 1025, so
                    // m_mthPrintPageSub breaks the page; the row resumes on the next page, heading
                    // included if it was not yet drawn.
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500; //用于打印换页，很大的无意义数据
                    return;
                }

                // The text is read on every call but only tested on the first.
                string l_strRecordContent = ctlRichTextBox.s_strGetRightText(m_objContent.m_strInHjalririaSituation, m_objContent.m_strInHjalririaSituationXML);

                if (m_blnIsFirstPrint == true)
                {

                    p_objGrp.DrawString("入院时情况：（主诉、主要病史及症状体征、主要化验及器械检查结果）",
                        m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY += 25;

                    if (m_objContent != null)
                    {
                        // An empty text ends the row after the heading, leaving the first-print
                        // flag set.
                        if (String.IsNullOrEmpty(l_strRecordContent) == true)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strInHjalririaSituation, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaSituationXML);

                    this.m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    // Lines start at x 70 (inherited 60 + 10), 712 wide, and each moves y down 30.
                    m_objPrintContext.m_mthPrintLine(712, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY += clsDeathrecordPrintTool_solreto.m_intRecBaseX;

                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //病程摘要 
        private class clsInHjalririaProcess : clsPrintCaseInfo
        {
            //存储打印类
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                new System.Drawing.Font("宋体", (float)10.5));
            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线

            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;   //边框换行打印纪录


            /// <summary>
            /// Same flow as clsInHjalririaCase, with a full-width rule above its heading.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //当前页剩余的长度不足维持本行信息的呈现
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                {
                    // Same 80-unit margin as the admission-state row: from y 966 on, the page
                    // breaks before this row prints.
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500; //用于打印换页，很大的无意义数据
                    return;
                }

                string l_strRecordContent = ctlRichTextBox.s_strGetRightText(m_objContent.m_strInHjalririaProcess, m_objContent.m_strInHjalririaProcessXML);

                if (m_blnIsFirstPrint == true)
                {
                    // The rule at the current y closes the previous section, then y moves 5 for
                    // the heading and 25 past it.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    p_intPosY += 5;

                    p_objGrp.DrawString("住院情况：（入院后病情及治疗情况）", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY += (int)enmRectangleInfo.RowStep;


                    if (m_objContent != null)
                    {
                        if (String.IsNullOrEmpty(l_strRecordContent) == true)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strInHjalririaProcess, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaProcessXML);

                    this.m_blnIsFirstPrint = false;

                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    m_objPrintContext.m_mthPrintLine(712, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY += clsDeathrecordPrintTool_solreto.m_intRecBaseX;

                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //死亡经过 
        private class clsDeadProcess : clsPrintCaseInfo
        {
            //存储打印类
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                new System.Drawing.Font("宋体", (float)10.5));
            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线

            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;   //边框换行打印纪录


            /// <summary>
            /// Same flow as the other text rows, but its page check has no margin.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //当前页剩余的长度不足维持本行信息的呈现
                if (p_intPosY > (int)enmRectangleInfo.BottomY)
                {
                    // Only y above 1045 forces a break here; smaller values go on and rely on the
                    // 1025 check in m_mthPrintPageSub after the line.
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500; //用于打印换页，很大的无意义数据
                    return;
                }

                string l_strRecordContent = ctlRichTextBox.s_strGetRightText(m_objContent.m_strDeadProcess, m_objContent.m_strDeadProcessXML);

                if (m_blnIsFirstPrint == true)
                {
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    p_intPosY += 5;
                    // For the same hjalriria setting, the Basic version uses a shorter heading.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SolveliaHjalriria)
                    {   //判断是否为高级版
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Basic) == true)
                        {
                            p_objGrp.DrawString("抢救经过、死亡时间、死亡原因",
                                m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("死亡经过：（抢救经过、死亡时间、死亡原因）",
                                   m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                        }

                    }
                    else
                    {
                        p_objGrp.DrawString("死亡经过：（抢救经过、死亡时间、死亡原因）",
                                                m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }

                    p_intPosY += (int)enmRectangleInfo.RowStep;

                    if (m_objContent != null)
                    {
                        if (String.IsNullOrEmpty(l_strRecordContent) == true)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    // The heading and text context are set on the first call; later calls only
                    // print lines.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strDeadProcess, m_objContent == null ? "<root />" : m_objContent.m_strDeadProcessXML);

                    this.m_blnIsFirstPrint = false;

                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    m_objPrintContext.m_mthPrintLine(712, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY += clsDeathrecordPrintTool_solreto.m_intRecBaseX;

                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //尸解结果
        private class clsDeadDiagnose : clsPrintCaseInfo
        {
            //存储打印类
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                new System.Drawing.Font("宋体", (float)10.5));
            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);		//值列所用字体
            private Font m_fotValueFont = new Font("宋体", (float)10.5);		//值列所用字体
            private Pen m_GridPen = new Pen(Color.Black, 1);       	//表格边线

            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;   //边框换行打印纪录


            /// <summary>
            /// Last text row, with a 10-unit margin: from y 1036 on it breaks the page before
            /// printing.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //当前页剩余的长度不足维持本行信息的呈现
                if (p_intPosY + 10 > (int)enmRectangleInfo.BottomY)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500; //用于打印换页，很大的无意义数据
                    return;
                }

                string l_strRecordContent = ctlRichTextBox.s_strGetRightText(m_objContent.m_strDeadDiagnose, m_objContent.m_strDeadDiagnoseXML);

                if (m_blnIsFirstPrint == true)
                {
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    p_intPosY += 5;

                    p_objGrp.DrawString("尸解结果：（如果没有尸解要注明没有尸解）",
                        m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY += (int)enmRectangleInfo.RowStep;

                    if (m_objContent != null)
                    {
                        if (String.IsNullOrEmpty(l_strRecordContent) == true)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strDeadDiagnose, m_objContent == null ? "<root />" : m_objContent.m_strDeadDiagnoseXML);

                    this.m_blnIsFirstPrint = false;

                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    // Lines start at x 70, 712 wide, each moving y down 30, as in the other text
                    // rows.
                    m_objPrintContext.m_mthPrintLine(712, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY += clsDeathrecordPrintTool_solreto.m_intRecBaseX;

                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //行信息基类 1
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// Adapts the shared line info to each row: the getter gives the row's more-lines flag
            /// and the setter unpacks the record and print info.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_blnHaveMoreLine;
                }
                set
                {
                    // A null value leaves the current record and print info in place.
                    if (value == null)
                        return;

                    // A value that is not an object[] with at least two elements of the expected
                    // types throws on these casts.
                    object[] l_objs = (object[])value;

                    this.m_objContent = (clsDeadRecord_VO)l_objs[0];
                    this.m_objPrintInfo = (clsPrintInfo_DeathRecord)l_objs[1];
                }
            }

            /// <summary>
            /// May be null; each row checks it first and ends at once without drawing, apart from
            /// the line at y 255 drawn by the dates row.
            /// </summary>
            protected clsDeadRecord_VO m_objContent;            //不同的行有不同的值
            protected clsPrintInfo_DeathRecord m_objPrintInfo;		//打印参数

            /// <summary>
            /// Inside the row classes a bare m_intRecBaseX resolves to this inherited field, 60,
            /// and not to the outer constant, 30. Only the qualified
            /// clsDeathrecordPrintTool_solreto.m_intRecBaseX gives 30. So "入院日期" at m_intRecBaseX -
            /// 10 lands at x 50, while each row's y step of
            /// clsDeathrecordPrintTool_solreto.m_intRecBaseX is 30.
            /// </summary>
            protected int m_intRecBaseX = 60;      //日期的一行占用的线条的起始X位置 病程其他行前是75
            protected int m_intPatientInfoX = 70;   //值列的纵向起始位置

        }
    }
}
