/*
 * Prints a one-page-or-more "death within 24 hours of admission" record form for a patient. A
 * caller first fills the shared print state, either from a patient object plus a database read
 * (m_mthSetPrintInfo, then m_mthInitPrintContent) or from a ready-made print info object
 * (m_mthSetPrintContent). Both routes end in m_mthSetPrintValue, which builds six section lines
 * and the print context that the page handler walks. During printing, m_mthInitPrintTool must run
 * before any page so fonts and coordinates exist; each page draws a header, the first page adds
 * basic patient details, and sections are drawn until the cursor passes the page bottom. At the
 * end of a database-backed print, the first print date is written back if none was stored yet.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Implements infPrintRecord: callers supply data through the set/init methods, then the print
    /// framework calls init tool, begin, page (once per page), end and dispose in that order, all
    /// sharing the instance fields below.
    /// </summary>
    public class clsDeathRecordIn24HoursPrintTool_gy : infPrintRecord
    {
        #region 常量
        /// <summary>
        /// Page frame measurements; the drawing code uses literals with the same values (left 40,
        /// right 780, top 115, bottom 1024) rather than reading this enum.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 115,
            LeftX = 40,
            RightX = 780,
            RowStep = 20,
            SmallRowStep = 20,
            ColumnsMark1 = 110,
            BottomLineShift = 15,
            BottomY = 1024
        }

        /// <summary>
        /// Keys for the coordinate lookup; callers cast a member to int and m_getCoordinatePoint
        /// casts it back, so the numeric values must stay unique.
        /// </summary>
        enum enmItemDefination
        {
            Department_Title = 0,
            Department = 1,
            Area_Title = 2,
            Area = 3,
            Bed_Title = 4,
            Bed = 5,
            InPatientID_Title = 6,
            InPatientID = 7,
            Name_Title = 8,
            Name = 9,
            Sex_Title = 10,
            Sex = 11,
            Age_Title = 12,
            Age = 13,
            Occupation_Title = 14,
            Occupation = 15,
            Native_Title = 16,
            Native = 17,
            Folk_Title = 18,
            Folk = 19,
            IsMarried_Title = 20,
            IsMarried = 21,
            Company_Title = 22,
            Company = 23,
            Company_Phone_Title = 24,
            Company_Phone = 25,
            Address_Title = 26,
            Address = 27,
            Address_Phone_Title = 28,
            Address_Phone = 29,
            SickTeller_Title = 30,
            SickTeller = 31,
            ID_Card_Title = 32,
            ID_Card = 33,
            CardiogramID_Title = 34,
            CardiogramID = 35,
            XRayID_Title = 36,
            XRayID = 37,
            UltrasonicID_Title = 38,	
            UltrasonicID = 39,
            MRIID_Title = 40,
            MRIID = 41,
            BrainID_Title = 42,
            BrainID = 43,
            Page_HjalririaName = 44,
            Page_Name_Title = 45,
            Page_Title = 46,
            Page_Num = 47,
            Page_Of = 48,
            Page_Count = 49,
            Print_Date_Title = 50,
            Print_Date = 51,
        }
        /// <summary>
        /// Holds the fixed page positions of header items; it keeps no state, so one instance is
        /// created per m_mthInitPrintTool call.
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            #region
            public clsPrintPageSettingForRecord()
            { }
            /// <summary>
            /// 坐标说明
            /// 所有坐标均以该item的左上角为基准
            /// xx_Title表示该项目所在列的栏目栏坐标
            /// </summary>
            /// <param name="p_intItemName"></param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Only the page titles and the header row items have a case; any other key, such
                // as Company or Address, falls to the default position.
                switch ((enmItemDefination)p_intItemName)
                {
                   
                    //page information
                    case enmItemDefination.Page_HjalririaName:
                        // Hospital name sits highest, at y 30, with the form title 30 points below
                        // it.
                        return new PointF(330, 30);
                    case enmItemDefination.Page_Name_Title:
                        return new PointF(280, 60);

                    case enmItemDefination.Department:
                        return new PointF(40, 100);
                    case enmItemDefination.Department_Title:
                        return new PointF(120, 100);

                    case enmItemDefination.Area:
                        return new PointF(425, 100);
                    case enmItemDefination.Area_Title:
                        return new PointF(380, 100);

                    case enmItemDefination.Bed:
                        return new PointF(605, 100);
                    case enmItemDefination.Bed_Title:
                        return new PointF(565, 100);

                    // Header label and value pairs share the y 100 row, each value just right of
                    // its label, e.g. the in-patient ID label at x 635 and the ID itself at x 690.
                    case enmItemDefination.InPatientID_Title:
                        return new PointF(635, 100);
                    case enmItemDefination.InPatientID:
                        return new PointF(690, 100);
                    case enmItemDefination.Name_Title:
                        return new PointF(60, 100);
                    case enmItemDefination.Name:
                        return new PointF(105, 100);

                    case enmItemDefination.Sex_Title:
                        return new PointF(195, 100);
                    case enmItemDefination.Sex:
                        return new PointF(240, 100);

                    case enmItemDefination.Age_Title:
                        return new PointF(275, 100);
                    case enmItemDefination.Age:
                        return new PointF(320, 100);

                    case enmItemDefination.Occupation:
                        return new PointF(380, 100);
                    case enmItemDefination.Native_Title:
                        return new PointF(405, 100);

                    case enmItemDefination.Native:
                        return new PointF(480, 100);
                    case enmItemDefination.Folk_Title:
                        return new PointF(560, 100);

                    case enmItemDefination.Folk:
                        return new PointF(610, 100);
                    case enmItemDefination.IsMarried_Title:
                        return new PointF(690, 100);

                    case enmItemDefination.IsMarried:
                        return new PointF(730, 100);

                    // Fallback point for keys with no case, placed mid-page so a missing entry
                    // still prints somewhere visible.
                    default:
                        return new PointF(400, 400);
                }
            }
            #endregion
        }

        #endregion

        #region 变量

        //数据领域
        clsDeathRecordIn24HoursDomain m_objRecordsDomain;
        /// <summary>
        /// Patient header fields plus the record content; the object m_objGetPrintInfo hands out
        /// and m_mthSetPrintContent takes back in.
        /// </summary>
        clsPrintInfo_DeathRecordIn24Hours m_objPrintInfo;				//要打印信息
        /// <summary>
        /// Loaded or supplied record; null means the form prints with titles only and no signature
        /// name or record date.
        /// </summary>
        clsEMR_DeathRecordIn24HoursValue m_objRecordContent;					//记录明细内容
        /// <summary>
        /// Owns the six section lines and the signature list; rebuilt on each m_mthSetPrintValue
        /// call and reset after the last page.
        /// </summary>
        clsPrintContext m_objPrintContext;								//页面打印控制
        /// <summary>
        /// The six section lines in print order, wired into m_objPrintContext.
        /// </summary>
        clsPrintLine1[] m_objLine1Arr;									//打印行

        //打印相关
        Font m_fotTitleFont;
        /// <summary>
        /// Fonts, pens and brush are created in m_mthInitPrintTool, so printing before that call
        /// would hit null fields.
        /// </summary>
        Font m_fotHeaderFont;
        Font m_fotSmallFont;
        Pen m_GridPen;
        Pen m_LinePen;
        SolidBrush m_slbBrush;
        /// <summary>
        /// Coordinate source for the header, also created in m_mthInitPrintTool.
        /// </summary>
        clsPrintPageSettingForRecord m_objPageSetting;					//打印页面设置
        /// <summary>
        /// True when content came from the database; only then does m_mthEndPrint write the first
        /// print date back.
        /// </summary>
        private bool m_blnIsFromDataSource = true;						//判断Print Content是来自数据库还是被从外部设置
        /// <summary>
        /// While true, m_objGetPrintInfo loads content on demand before returning.
        /// </summary>
        private bool m_blnWantInit = true;								//判断调用m_objGetPrintInfo()之前是否调用过m_mthInitPrintContent()而出初始化
        /// <summary>
        /// Stored first print date or the current time, fixed once in m_mthSetPrintValue so every
        /// section and the saved date agree.
        /// </summary>
        DateTime dtmFirstPrintTime;                                     //同时打印两份首次打印时间相同
        /// <summary>
        /// Key for both the record lookup and the first-print-date update.
        /// </summary>
        string m_strRegisterID = string.Empty;
        /// <summary>
        /// Vertical cursor carried between page calls: 220 on the first page, 135 on continuation
        /// pages.
        /// </summary>
        int m_intYPos = 122;									//换行起始位置
        /// <summary>
        /// Page counter; only page 1 prints the basic info block.
        /// </summary>
        int m_intPages = 1;										//当前页数
        #endregion
        /// <summary>
        /// 设定打印文件所需要的信息
        /// </summary>
        /// <param name="p_objPatient">病人信息对象VO</param>
        /// <param name="p_dtmOpenDate">文书打开时间</param>
        public void m_mthSetPrintInfo(
            clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Both flags are reset so that a later m_objGetPrintInfo call reloads content from the
            // database for this patient.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            clsEmrPatient_VO objPatient_VO = p_objPatient;
            //病区	科室	床号	姓名	性别	年龄	职业	国籍	出生地	民族	婚否	单位	单位电话	住址	电话	身份证号

            m_objPrintInfo = new clsPrintInfo_DeathRecordIn24Hours();

            // With a patient, bed, department and area are looked up for the register ID as of the
            // open date.
            if (objPatient_VO != null)
            {
                string strCode, strDeptName, strAreaName;
                clsMessageDomain objMessageDomain = new clsMessageDomain();
                objMessageDomain.m_lngGetmessagebyid(objPatient_VO.m_strREGISTERID_CHR, p_dtmOpenDate, out strCode, out strDeptName, out strAreaName);
                // The looked-up values are used only when all three are non-empty; if any one is
                // empty, all three come from the patient object instead, e.g. a found bed but
                // empty area still uses the patient object's bed.
                if (!(strCode == "" || strDeptName == "" || strAreaName == ""))
                {

                    m_objPrintInfo.m_strBedName = strCode;
                    m_objPrintInfo.m_strDeptName = strDeptName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
                }
                else
                {
                    m_objPrintInfo.m_strBedName = objPatient_VO.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = objPatient_VO.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = objPatient_VO.m_strAreaName;
                }
                
            }
            else
            {
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            // Every remaining field falls back to an empty string, or DateTime.MinValue for dates,
            // when no patient is given.
            m_objPrintInfo.m_strInPatentID = objPatient_VO == null ? "" : objPatient_VO.m_strINPATIENTID_CHR;
            m_objPrintInfo.m_strPatientName = objPatient_VO == null ? "" : objPatient_VO.m_strLASTNAME_VCHR;
            m_objPrintInfo.m_strSex = objPatient_VO == null ? "" : objPatient_VO.m_strSEX_CHR;
            m_objPrintInfo.m_strAge = objPatient_VO == null ? "" : objPatient_VO.m_strAGELONG_CHR;
            
            // The admission date takes the HIS admission date, the same source as m_dtmHISInDate
            // below.
            m_objPrintInfo.m_dtmInPatientDate = objPatient_VO == null ? DateTime.MinValue : objPatient_VO.m_dtmHISInDate;	//入院日期

            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

            // Native and Address are both filled from the home address field.
            m_objPrintInfo.m_strNative = objPatient_VO == null ? "" : objPatient_VO.m_strHOMEADDRESS_VCHR;
            m_objPrintInfo.m_strOccupation = objPatient_VO == null ? "" : objPatient_VO.m_strOCCUPATION_VCHR;
            m_objPrintInfo.m_strIsMarried = objPatient_VO == null ? "" : objPatient_VO.m_strMARRIED_CHR;
            m_objPrintInfo.m_strFolk = objPatient_VO == null ? "" : objPatient_VO.m_strRACE_VCHR;
            m_objPrintInfo.m_strCompany = objPatient_VO == null ? "" : objPatient_VO.m_strEMPLOYER_VCHR;
            m_objPrintInfo.m_strCompanyPhone = objPatient_VO == null ? "" : objPatient_VO.m_strOFFICEPHONE_VCHR;
            m_objPrintInfo.m_strAddress = objPatient_VO == null ? "" : objPatient_VO.m_strHOMEADDRESS_VCHR;
            m_objPrintInfo.m_strAddressPhone = objPatient_VO == null ? "" : objPatient_VO.m_strHOMEPHONE_VCHR;
            m_objPrintInfo.m_strIDCard = objPatient_VO == null ? "" : objPatient_VO.m_strIDCARD_CHR;
            
            m_objPrintInfo.m_strHISInPatientID = objPatient_VO == null ? "" : objPatient_VO.m_strHISInPatientID;
            m_objPrintInfo.m_dtmHISInDate = objPatient_VO == null ? DateTime.MinValue : objPatient_VO.m_dtmHISInDate;
            // Kept separately because m_mthInitPrintContent and m_mthEndPrint key the database
            // calls on it.
            m_strRegisterID = objPatient_VO == null ? "" : objPatient_VO.m_strREGISTERID_CHR;
            
            // Discharge date comes from the session entry picked by the patient's selected session
            // index.
            m_objPrintInfo.m_dtmOutPatientDate = objPatient_VO == null ? DateTime.MinValue : objPatient_VO.m_arlSessionInfo[objPatient_VO.m_intSelectedSessionIndex].m_dtmOutDate;
        }

        /// <summary>
        /// 初始化打印文件内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared first, so m_objGetPrintInfo will not call this again even when the method
            // returns early below.
            m_blnWantInit = false;	//如果不是从外部设置打印内容,而是从数据库读取时
            //判断当没有设置打印人和文件打开时间就调用m_mthInitPrintContent()时抛出出错信息
            if (m_objPrintInfo == null)
            {
                // Without print info there is no key to load by, so the user is told to call
                // m_mthSetPrintInfo first.
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            //如果条件不成立,说明是从新文件打印
            if (m_objPrintInfo.m_strInPatentID == "" ||
                m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                // No in-patient ID or no open date means a new, unsaved document, so the blank
                // form is printed.
                m_objRecordContent = null;
            }
            else
            {
                // Kept in a field because m_mthEndPrint uses the same domain object to write the
                // first print date.
                m_objRecordsDomain = new clsDeathRecordIn24HoursDomain();
                clsTrackRecordContent objContent = new clsTrackRecordContent();
                // The record is found by register ID and the open date formatted to whole seconds
                // as yyyy-MM-dd HH:mm:ss.
                long lngResult = m_objRecordsDomain.m_lngGetRecordContent(
                    m_strRegisterID,m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),//将打开时间精确到秒
                    ref objContent);
                // On a failed read no record content is used, and the blank form is built instead.
                if (lngResult <= 0)
                {
                    objContent = null;
                }
                // The generic content is cast to the death record type; after a failed read this
                // is a null cast and yields null.
                m_objRecordContent = (clsEMR_DeathRecordIn24HoursValue)objContent;
            }

            // Stored on the print info so the object returned by m_objGetPrintInfo carries the
            // content, and m_mthEndPrint can check it.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            // Builds the section lines from whatever content is now set, null included.
            m_mthSetPrintValue();                        

        }

        /// <summary>
        /// 外部调用打印文件时需要先调用此函数
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Marking content as external stops m_objGetPrintInfo from reloading and m_mthEndPrint
            // from writing to the database.
            m_blnWantInit = false;	//外面设置好了,而打印从命令行执行
            m_blnIsFromDataSource = false;	//打印信息是从外部设置的,而不是从数据库读取
            m_objPrintInfo = (clsPrintInfo_DeathRecordIn24Hours)p_objPrintContent;

            // The supplied object must be a clsPrintInfo_DeathRecordIn24Hours; its content may be
            // null, which gives the blank form.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// Returns the shared print info, loading content first when it comes from the database and
        /// was not loaded yet.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            //当从数据库读取打印信息时,要首先确认是否调用过m_mthInitPrintContent函数,
            //这可以避免当使用者调用此函数之前又没有调用m_mthSetPrintInfo或m_mthInitPrintContent函数的可能
            if (m_blnIsFromDataSource)
            {
                // With no patient info the method shows a message and returns null instead of
                // loading.
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (m_blnWantInit)
                {
                    // Lazy load for callers that set patient info but skipped
                    // m_mthInitPrintContent.
                    m_mthInitPrintContent();
                }
            }

            return m_objPrintInfo;
        }

        #region 这里开始是打印预览接口

        /// <summary>
        /// Creates the drawing resources and coordinate table; must run before m_mthPrintPage since
        /// the header and basic info use them.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            #region  这里定义打印所需要的字体和字形等

            m_fotTitleFont = new Font("SimSun", 16, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 18, FontStyle.Bold);
            m_fotSmallFont = new Font("SimSun", 11);
            m_GridPen = new Pen(Color.Black, 1);
            m_LinePen = new Pen(Color.Gray, 0.5f);
            m_slbBrush = new SolidBrush(Color.Black);

            #endregion

            m_objPageSetting = new clsPrintPageSettingForRecord();

        }

        /// <summary>
        /// Releases the fonts, grid pen and brush created in m_mthInitPrintTool after printing
        /// ends.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// The argument is cast to PrintEventArgs, so the caller must pass the begin-print event
        /// arguments.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 进行打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of the current page event.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
            // External content, no in-patient ID or no record content ends the method here,
            // skipping both the database update and m_mthEndPrintSub.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" ||
                m_objPrintInfo.m_objRecordContent == null)
                return;

            // The first print date is written only for a print that was not cancelled and a record
            // without one yet, using the same time printed on the sections.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID,
                   m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), //将打开时间精确到秒
                   dtmFirstPrintTime);
            
            // Runs only when the early return above was not taken.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion

        #region 生成打印信息

        /// <summary>
        /// Nothing is needed at print start; all state is prepared before printing begins.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            ;
        }

        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Assume one page; set true below only when sections remain after the page bottom.
            e.HasMorePages = false;		//默认是false,即不会超过一页

            //打印页眉
            m_mthPrintTitleInfo(e);
            // Default font passed to each section line.
            Font fntDefault = new Font("SimSun", 12);

            //如果是第一页则需要打印信息
            if (m_intPages == 1)
            {
                //定位基本记录信息的起始位置

                m_intYPos = 220;

                //打印病患基本信息
                m_mthPrintBasicInfo(e);
            }
            //画分割线
            e.Graphics.DrawLine(m_GridPen, 40, 115,
                   780, 115);
            //换行
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                // Each call prints one whole section and moves the cursor down by its height.
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fntDefault);

                // Once the cursor reaches 1024 with sections left, the frame is closed at the
                // current y and another page is requested; the context is not reset, so the next
                // page continues with the remaining sections from y 135.
                if (m_intYPos >= 1024 && m_objPrintContext.m_BlnHaveMoreLine)
                {

                    e.HasMorePages = true;
                    //画左右邊框
                    e.Graphics.DrawLine(m_GridPen, 40, 115,
                           40, m_intYPos);
                    e.Graphics.DrawLine(m_GridPen, 780, 115,
                           780, m_intYPos);

                    //画底框
                    e.Graphics.DrawLine(m_GridPen, 40, m_intYPos,
                           780, m_intYPos);

                    m_intPages++;
                    m_intYPos = 135;
                    return;
                }
            }

            // After the last section, the signature block starts 30 points lower.
            m_intYPos += 30;
            //经治医师签名的固定语
            e.Graphics.DrawString("医师签名:",
                new Font("SimSun", 12), Brushes.Black, 480, m_intYPos);
            //经治医师签名
            if (m_objRecordContent != null)
            {
                // The signer's name follows its label at x 567, only when a record exists.
                e.Graphics.DrawString(m_objRecordContent.m_strDOCTORSIGNNAME,
                    new Font("SimSun", 12), Brushes.Black, 567, m_intYPos);
            }
            m_intYPos += 30;
            //经治医师签名日期的固定语
            e.Graphics.DrawString("记录日期:",
                new Font("SimSun", 12), Brushes.Black, 480, m_intYPos);
            //经治医师签名日期
            if (m_objRecordContent != null)
            {
                // Record date printed as year, month, day, hour and minute in Chinese units.
                e.Graphics.DrawString(m_objRecordContent.m_dtmRECORDDATE.ToString("yyyy年MM月dd日HH时mm分"), 
                    new Font("SimSun", 12), Brushes.Black, 567, m_intYPos);
            }
            m_intYPos += 25;

            // A short last page still gets its frame extended to 1024; a longer one ends the frame
            // below the content, e.g. cursor 1080 keeps 1080.
            if (m_intYPos < 1024)
            {
                m_intYPos = 1024;	//将最后一行划到指定位置
            }

            //画左右邊框
            e.Graphics.DrawLine(m_GridPen, 40, 115,
                   40, m_intYPos);
            e.Graphics.DrawLine(m_GridPen, 780, 115,
                   780, m_intYPos);

            //画底框
            e.Graphics.DrawLine(m_GridPen, 40, m_intYPos,
                   780, m_intYPos);

            // Revision signatures print below the frame in a 6-point font, one every 10 points.
            m_intYPos += 35;
            Font small = new Font("", 6);
            while (m_objPrintContext.m_BlnHaveMoreSign)
            {
                m_objPrintContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, small);
                m_intYPos += 10;
            }

            // Context, page number and cursor are reset so a second run on the same instance, such
            // as print after preview, starts again from page 1.
            m_objPrintContext.m_mthReset();

            //复位内部变量
            m_intPages = 1;
            // This value is replaced by 220 on the next first page.
            m_intYPos = 115;
        }

        /// <summary>
        /// 结束文件打印后引发的事件
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            ;
        }

        #region 对打印页面中内部变量赋初值
        /// <summary>
        /// Builds the six section lines and the print context from m_objRecordContent, whether it
        /// came from the database or from outside.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // A stored first print date wins over now, so a reprint shows the original date.
            dtmFirstPrintTime = DateTime.Now;
            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;

            //初始化打印行对象
            m_objLine1Arr = new clsPrintLine1[6];

            for (int i = 0; i < m_objLine1Arr.Length; i++)
            {
                m_objLine1Arr[i] = new clsPrintLine1();
            }
            // The context prints lines in the order given here, matching the section layout bands
            // in clsPrintLine1.
            m_objPrintContext = new clsPrintContext(m_objLine1Arr[0],m_objLine1Arr[1],
                m_objLine1Arr[2], m_objLine1Arr[3], m_objLine1Arr[4],m_objLine1Arr[5]);
            
            // Fresh signature list; section lines add their revision signatures through
            // m_mthAddSign2 when their data is set.
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();
            if (m_objRecordContent != null)
            {
                // Chief complaint text and its XML markup.
                m_objLine1Arr[0].m_ObjPrintLineInfo = new object[]{
                    m_objRecordContent.m_strMAINDESCRIPTION,
                    m_objRecordContent.m_strMAINDESCRIPTIONXML,
                   dtmFirstPrintTime,
                   "　 主诉:"
                };
                m_objLine1Arr[1].m_ObjPrintLineInfo = new object[]{
                    m_objRecordContent.m_strINHJALRIRIAINSTANCE,
                    m_objRecordContent.m_strINHJALRIRIAINSTANCEXML,
                   dtmFirstPrintTime,
                   "　 入院情况:"
                };
                m_objLine1Arr[2].m_ObjPrintLineInfo = new object[]{
                    m_objRecordContent.m_strINHJALRIRIADIAGNOSE1,
                    m_objRecordContent.m_strINHJALRIRIADIAGNOSE1XML,
                   dtmFirstPrintTime,
                   "　 入院诊断:"
                };
                m_objLine1Arr[3].m_ObjPrintLineInfo = new object[]{
                    m_objRecordContent.m_strSALVAGEINSTANCE,
                    m_objRecordContent.m_strSALVAGEINSTANCEXML,
                   dtmFirstPrintTime,
                   "　 抢救经过:"
                };
                m_objLine1Arr[4].m_ObjPrintLineInfo = new object[]{
                    m_objRecordContent.m_strDEATHCAUSATION1,
                    m_objRecordContent.m_strDEATHCAUSATION1XML,
                   dtmFirstPrintTime,
                   "　 死亡原因:"
                };
                m_objLine1Arr[5].m_ObjPrintLineInfo = new object[]{
                    m_objRecordContent.m_strDEATHDIAGNOSE1,
                    m_objRecordContent.m_strDEATHDIAGNOSE1XML,
                   dtmFirstPrintTime,
                   "　 死亡诊断:"
                };
            }
            else
            {
                // Without a record every section gets empty text and XML, so only titles and
                // frames print.
                m_objLine1Arr[0].m_ObjPrintLineInfo = new object[]{
                    "",
                    "",
                    dtmFirstPrintTime,
                   "　 主诉:"
                };
                m_objLine1Arr[1].m_ObjPrintLineInfo = new object[]{
                    "",
                    "",
                    dtmFirstPrintTime,
                   "　 入院情况:"
                };
                m_objLine1Arr[2].m_ObjPrintLineInfo = new object[]{
                    "",
                    "",
                    dtmFirstPrintTime,
                   "　 入院诊断:"
                };
                m_objLine1Arr[3].m_ObjPrintLineInfo = new object[]{
                    "",
                    "",
                    dtmFirstPrintTime,
                   "　 抢救经过:"
                };
                m_objLine1Arr[4].m_ObjPrintLineInfo = new object[]{
                    "",
                    "",
                    dtmFirstPrintTime,
                   "　 死亡原因:"
                };
                m_objLine1Arr[5].m_ObjPrintLineInfo = new object[]{
                    "",
                    "",
                    dtmFirstPrintTime,
                   "　 死亡诊断:"
                };
            }
        }
        #endregion

        #region 打印页眉(教学医院名称,文件名和页码)
        /// <summary>
        /// First-page block of five rows from y 130 to 210, 20 points apart, below the header
        /// separator.
        /// </summary>
        private void m_mthPrintBasicInfo(PrintPageEventArgs e)
        {
            //打印病患基本信息
            e.Graphics.DrawString(
                "籍贯:" + m_objPrintInfo.m_strNative,
                m_fotSmallFont, m_slbBrush, 60, 130);

            e.Graphics.DrawString(
                "民族:" + m_objPrintInfo.m_strFolk,
                m_fotSmallFont, m_slbBrush, 400, 130);
            e.Graphics.DrawString(
                "婚否:" + m_objPrintInfo.m_strIsMarried,
                m_fotSmallFont, m_slbBrush, 600, 130);

            e.Graphics.DrawString(
                "职业:" + m_objPrintInfo.m_strOccupation,
                m_fotSmallFont, m_slbBrush, 60, 150);
            e.Graphics.DrawString(
                "单位:" + m_objPrintInfo.m_strCompany,
                m_fotSmallFont, m_slbBrush, 240, 150);
            e.Graphics.DrawString(
                "电话:" + m_objPrintInfo.m_strCompanyPhone,
                m_fotSmallFont, m_slbBrush, 600, 150);

            e.Graphics.DrawString(
                "住址:" + m_objPrintInfo.m_strAddress,
                m_fotSmallFont, m_slbBrush, 60, 170);
            e.Graphics.DrawString(
                "电话:" + m_objPrintInfo.m_strAddressPhone,
                m_fotSmallFont, m_slbBrush, 600, 170);


            // The history informant comes from the record, so the label prints alone when there is
            // none.
            if (m_objRecordContent != null)
            {
                e.Graphics.DrawString(
                    "病史陈述者:" + m_objRecordContent.m_strREPRESENTOR,
                    m_fotSmallFont, m_slbBrush, 60, 190);
            }
            else
            {
                e.Graphics.DrawString(
                    "病史陈述者:",
                    m_fotSmallFont, m_slbBrush, 60, 190);
            }

            e.Graphics.DrawString(
                "身份证号码:" + m_objPrintInfo.m_strIDCard,
                m_fotSmallFont, m_slbBrush, 440, 190);

            string strDateValue;
            // A MinValue admission date prints a blank date template; otherwise the HIS admission
            // date is printed.
            if (m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                strDateValue = "入院日期: " + m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日HH时mm分");
            }
            else
            {
                strDateValue = "入院日期:     年  月  日  时  分";
            }
            e.Graphics.DrawString(
                strDateValue,
                m_fotSmallFont, m_slbBrush, 60, 210);

            // Same rule for the discharge date taken from the selected session.
            DateTime dtmOut = m_objPrintInfo.m_dtmOutPatientDate;
            if (dtmOut != DateTime.MinValue)
            {
                strDateValue = "出院日期: " + dtmOut.ToString("yyyy年MM月dd日HH时mm分");
            }
            else
            {
                strDateValue = "出院日期:     年  月  日  时  分";
            }
            e.Graphics.DrawString(
                strDateValue,
                m_fotSmallFont, m_slbBrush, 350, 210);
        }

        /// <summary>
        /// Page header drawn on every page: hospital name from global settings, the form title,
        /// then the patient row at y 100.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            //教学医院名称
            e.Graphics.DrawString(
               clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR,
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Page_HjalririaName)));
            //新的标题名称
            e.Graphics.DrawString(
                "入院２４小时内死亡记录",
                m_fotTitleFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Page_Name_Title)));

            e.Graphics.DrawString(
                "姓名:",
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Name_Title)));
            e.Graphics.DrawString(
                m_objPrintInfo.m_strPatientName,
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Name)));

            e.Graphics.DrawString(
                "性别:",
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Sex_Title)));
            e.Graphics.DrawString(
                m_objPrintInfo.m_strSex,
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Sex)));

            e.Graphics.DrawString(
                "年龄:",
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Age_Title)));
            e.Graphics.DrawString(
                m_objPrintInfo.m_strAge,
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Age)));

            e.Graphics.DrawString(
                "病区：",
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Area_Title)));
            e.Graphics.DrawString(
                m_objPrintInfo.m_strAreaName,
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Area)));

            e.Graphics.DrawString(
                "床号：",
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Bed_Title)));
            e.Graphics.DrawString(
                m_objPrintInfo.m_strBedName,
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.Bed)));

            e.Graphics.DrawString(
                "住院号：",
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.InPatientID_Title)));
            e.Graphics.DrawString(
                m_objPrintInfo.m_strHISInPatientID,
                m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)(enmItemDefination.InPatientID)));
        }
        #endregion
        #endregion

        #region 打印时文字初始化类相关
        /// <summary>
        /// One form section printed in a single call inside a fixed vertical band; overflow from
        /// one section shrinks the next through the shared static margin.
        /// </summary>
        class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// Rich text holder for the section body, including revision marks from the XML.
            /// </summary>
            clsPrintRichTextContext m_objDiagnose;
            string m_strTitle;
            DateTime dtmFirstPrint;
            /// <summary>
            /// Band bottoms: c_intTop2 to c_intTop6 close the first five named sections, c_intTop1
            /// the default layout, and the last section uses 790 directly.
            /// </summary>
            const int c_intTop1 = 200;
            const int c_intTop2 = 300;
            const int c_intTop3 = 430;
            const int c_intTop4 = 560;
            const int c_intTop5 = 690;
            const int c_intTop6 = 720;
            const int c_intOneRowHeight = 25;

            /// <summary>
            /// Shared by every instance, so each section sees how far the previous one ran past its
            /// band; m_mthReset does not clear it.
            /// </summary>
            static int s_intHeightMargin;
            static int s_intMarginTemp = 0;

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine1()
            {
                //申明打印体
                m_objDiagnose = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 12));
            }

            /// <summary>
            /// 进行打印操作
            /// </summary>
            /// <param name="p_intPosY">当前打印到的位置</param>
            /// <param name="p_objGrp">打印画布对象</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //申明title打印字体
                Font fntTitle = new Font("SimSun", 11);
                //申明line笔
                Pen penLine = new Pen(Color.Gray, 0.5f);
                //打印title
                p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, 40, p_intPosY + c_intOneRowHeight);
                //申明打印区域
                Rectangle rtgPrintRegion = new Rectangle(40, p_intPosY, 0, 0);
                //是否加入首次打印时间
                bool blnPrintFirstDate = true;
                // 0 for the named sections, 3 for the default layout; 0 adds an extra 27-point gap
                // after the section.
                int intclsIndex = 0;
                int intBottomY = 0;
                int intPrintedHeight;

                // Trim removes the leading full-width spaces added in m_mthSetPrintValue so the
                // title matches a case label; an unmatched title uses the default layout.
                switch (m_strTitle.Trim()) 
                {
                    // Chief complaint box: X 100, width 780-100-30 = 650, height 60 minus the
                    // carried margin, e.g. margin 20 gives 40.
                    case "主诉:" :
                        rtgPrintRegion.X = 40 + 30; 
                        rtgPrintRegion.X += 30;
                        rtgPrintRegion.Y += c_intOneRowHeight;
                        rtgPrintRegion.Width = 780 - rtgPrintRegion.X - 30;
                        blnPrintFirstDate = false;
                        rtgPrintRegion.Height = 60 - s_intHeightMargin;
                        // Heights below one row become one row; a negative height also resets the
                        // margin to its size, e.g. margin 70 gives -10, margin 10 and height 25.
                        if (rtgPrintRegion.Height < c_intOneRowHeight)
                        {
                            if (rtgPrintRegion.Height < 0)
                            {
                                s_intHeightMargin = Math.Abs(rtgPrintRegion.Height);
                            }

                            rtgPrintRegion.Height = c_intOneRowHeight;
                        }
                        // A cursor past 300 after this section carries the excess into the next
                        // one.
                        intBottomY = c_intTop2;
                        break;
                     // Sections after the first use X 40+40+50 = 130 and width 780-130-50 = 600,
                     // with a base height of 90.
                     case "入院情况:":
                        rtgPrintRegion.X += 40;
                        rtgPrintRegion.X += 50;
                        rtgPrintRegion.Y += c_intOneRowHeight;
                        rtgPrintRegion.Width = 780 - rtgPrintRegion.X - 50;
                        blnPrintFirstDate = false;
                        rtgPrintRegion.Height = 90 - s_intHeightMargin;
                        if (rtgPrintRegion.Height < c_intOneRowHeight)
                        {
                            if (rtgPrintRegion.Height < 0)
                            {
                                s_intHeightMargin = Math.Abs(rtgPrintRegion.Height);
                            }

                            rtgPrintRegion.Height = c_intOneRowHeight;
                        }
						intBottomY = c_intTop3;
                        break;
                    case "入院诊断:":
                        rtgPrintRegion.X += 40;
                        rtgPrintRegion.X += 50;
                        rtgPrintRegion.Y += c_intOneRowHeight;
                        rtgPrintRegion.Width = 780 - rtgPrintRegion.X - 50;
                        blnPrintFirstDate = false;
                        rtgPrintRegion.Height = 90 - s_intHeightMargin;
                        if (rtgPrintRegion.Height < c_intOneRowHeight)
                        {
                            if (rtgPrintRegion.Height < 0)
                            {
                                s_intHeightMargin = Math.Abs(rtgPrintRegion.Height);
                            }

                            rtgPrintRegion.Height = c_intOneRowHeight;
                        }
						intBottomY = c_intTop4;
                        break;
                    case "抢救经过:":
                        rtgPrintRegion.X += 40;
                        rtgPrintRegion.X += 50;
                        rtgPrintRegion.Y += c_intOneRowHeight;
                        rtgPrintRegion.Width = 780 - rtgPrintRegion.X - 50;
                        blnPrintFirstDate = false;
						rtgPrintRegion.Height = 90 - s_intHeightMargin;
                        if (rtgPrintRegion.Height < c_intOneRowHeight)
                        {
                            if (rtgPrintRegion.Height < 0)
                            {
                                s_intHeightMargin = Math.Abs(rtgPrintRegion.Height);
                            }

                            rtgPrintRegion.Height = c_intOneRowHeight;
                        }
						intBottomY = c_intTop5;
                        break;
                    case "死亡原因:":
                        rtgPrintRegion.X += 40;
                        rtgPrintRegion.X += 50;
                        rtgPrintRegion.Y += c_intOneRowHeight;
                        rtgPrintRegion.Width = 780 - rtgPrintRegion.X - 50;
                        blnPrintFirstDate = false;
                        // Base height -10 is always under one row, so this box is always 25 high;
                        // with margin 0 the margin is set to 10 before printing.
                        rtgPrintRegion.Height = -10 - s_intHeightMargin;
                        if (rtgPrintRegion.Height < c_intOneRowHeight)
                        {
                            if (rtgPrintRegion.Height < 0)
                            {
                                s_intHeightMargin = Math.Abs(rtgPrintRegion.Height);
                            }
                            rtgPrintRegion.Height = c_intOneRowHeight;
                        }

						intBottomY = c_intTop6;
                        break;
                    case "死亡诊断:":
                        rtgPrintRegion.X += 40;
                        rtgPrintRegion.X += 50;
                        rtgPrintRegion.Y += c_intOneRowHeight;
                        rtgPrintRegion.Width = 780 - rtgPrintRegion.X - 50;
                        blnPrintFirstDate = false;
                        rtgPrintRegion.Height = 60 - s_intHeightMargin;
                        if (rtgPrintRegion.Height < c_intOneRowHeight)
                        {
                            if (rtgPrintRegion.Height < 0)
                            {
                                s_intHeightMargin = Math.Abs(rtgPrintRegion.Height);
                            }

                            rtgPrintRegion.Height = c_intOneRowHeight;
                        }
						// Last section band ends at 790.
						intBottomY = 790;
                        break;
                    // Layout for an unmatched title: X 130, Y +23, width 650, one row high, band
                    // bottom 200, no extra gap.
                    default :
                        intclsIndex = 3;
                        rtgPrintRegion.X += 90;
                        rtgPrintRegion.Y += 23;
                        rtgPrintRegion.Width = 780 - rtgPrintRegion.X;
                        blnPrintFirstDate = false;
                        rtgPrintRegion.Height = c_intOneRowHeight;
                        intBottomY = c_intTop1;
                        break;
                }

                //获得打印区域长度并执行打印
                m_objDiagnose.m_blnPrintAllBySimSun(11, rtgPrintRegion, p_objGrp, out intPrintedHeight, blnPrintFirstDate);
                // The cursor advances by the larger of the box and the printed text, e.g. box 90
                // with 120 printed adds 125, with 60 printed adds 90.
                if (intPrintedHeight > rtgPrintRegion.Height)
                {
                    p_intPosY = p_intPosY + (intPrintedHeight + 5);
                }
                else
                {
                    p_intPosY = p_intPosY + rtgPrintRegion.Height;
                }

                //改变行距
                if (intclsIndex == 0)
                {
                    // Gap before the next section title.
                    p_intPosY = p_intPosY + 27;
                }
                //当打印完毕后发现所占空间大于值
                if (p_intPosY > intBottomY)
                {
                    s_intHeightMargin += p_intPosY - intBottomY;
                }
                else
                {
                    s_intHeightMargin = 0;
                }

                // Default layout only: a margin below s_intMarginTemp is raised to it and the
                // cursor moves down by the difference.
                if (intclsIndex == 3 && s_intHeightMargin < s_intMarginTemp)
                {
                    p_intPosY = p_intPosY + (s_intMarginTemp - s_intHeightMargin);
                    s_intHeightMargin = s_intMarginTemp;
                }

                //销毁没用的fonts
                fntTitle.Dispose();
                penLine.Dispose();

                //设置没有多余行
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重新初始化参数
            /// </summary>
            public override void m_mthReset()
            {
                // Marks the section as printable again and restarts the rich text so the next run
                // prints it from the start.
                m_blnHaveMoreLine = true;
                m_objDiagnose.m_mthRestartPrint();
            }

            #region 抄表数据
            /// <summary>
            /// Unpacks the section array built in m_mthSetPrintValue; a null value leaves the
            /// section unchanged.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_ObjPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        object[] objPrintArr = value as object[];
                        m_strTitle = objPrintArr[3].ToString();
                        dtmFirstPrint = (DateTime)objPrintArr[2];

                        // Empty XML loads plain text; with XML, the revision marks load too and
                        // their users are added to the signature list under the section title.
                        if (objPrintArr[1].ToString() == "")
                        {
                            m_objDiagnose.m_mthSetContextWithAllCorrect(objPrintArr[0].ToString(),"");
                        }
                        else
                        {
                            m_objDiagnose.m_mthSetContextWithAllCorrect(objPrintArr[0].ToString(), objPrintArr[1].ToString());
                            base.m_mthAddSign2(m_strTitle.Trim(), m_objDiagnose.m_ObjModifyUserArr);
                        }

                        // Revision users whose text colour is white are switched to black so their
                        // text does not print white.
                        if (m_objDiagnose.m_ObjModifyUserArr != null)
                        {
                            for (int i = 0; i < m_objDiagnose.m_ObjModifyUserArr.Length; i++)
                            {
                                if (m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
                                }
                            }
                        }

                    }
                }
            }

            #endregion


        }
        #endregion

    }
}
