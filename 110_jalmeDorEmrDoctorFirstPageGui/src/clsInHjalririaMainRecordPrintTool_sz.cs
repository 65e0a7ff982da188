/*
 * Builds and prints the inpatient front-page record for one patient, getting its data through
 * clsInHjalririaMainRecordDomain_sz and drawing each page in millimetres onto the Graphics of the
 * print events. The data side runs first: m_mthSetPrintInfo loads the patient's basic and
 * transfer-department fields, and then either m_mthInitPrintContent reads the full record
 * collection from the domain or m_mthSetPrintContent takes a ready-made info object from the
 * caller; both end in m_mthSetPrintValue. m_objGetPrintInfo runs the database initialisation on
 * demand, at most once. The print side expects m_mthInitPrintTool before any page and
 * m_mthDisposePrintTools afterwards. Each page goes through m_mthPrintPage, which picks the
 * standard layout or the alternating QO layout from the preview dialog's print type. Pages share
 * m_intYPos, m_bolIfFirst, m_blnQO and m_objPrintContext, and m_mthEndPrint resets that state and
 * may write the first print date back through the domain.
 */
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using System;
using System.Drawing;
using System.Windows.Forms ;
using jalmeDor.Pub.DictionaryTool.Gui;

using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;        
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// CLASS(住院病案首页)   声明:住院病案首页 
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {
        /// <summary>
        /// FIELD(m_objRecordsDomain)    功能:记录单域层对象   
        /// </summary>
        private clsInHjalririaMainRecordDomain_sz m_objRecordsDomain;
        /// <summary>
        /// FIELD(m_objPrintInfo)    功能:记录单打印信息   
        /// </summary>
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;
        /// <summary>
        /// FIELD(m_objCollection)    功能:3版病案首页打印集合信息   
        /// </summary>
        private clsInHjalririaMainRecord_Collection m_objCollection;	
        /// <summary>
        /// FIELD(m_intQOZNum)    功能:病案首页的总页数   
        /// </summary>
        private int m_intQOZNum;
        /// <summary>
        /// FIELD(frmPf)    功能:打印预览框体   
        /// </summary>
        jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frmPf;
        #region 异常汇报的相关
        /// <summary>
        /// FIELD(m_blnIsFromDataSource)    功能:打印表单的信息是否是从数据库中获取的(而非调用者设置)   
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// FIELD(m_blnWantInit)    功能:指定打印表单是否需要从数据库中获取打印信息   
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// FIELD(m_objCurrentPatient)    功能:当前打印的病人身份   
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objCurrentPatient;
        /// <summary>
        /// FIELD(m_blnIsDummy)    功能:是否是空打印   
        /// </summary>
        private bool m_blnIsDummy = false;
        #endregion
        /// <summary>
        /// FIELD(m_objPrintContext)    功能:打印环境   
        /// </summary>
        private clsPrintContext m_objPrintContext;
        //字体定义
        /// <summary>
        /// FIELD(m_fotTitleFont)    功能:标题字体   
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// FIELD(m_fotRetangleFont)    功能:窗口字体   
        /// </summary>
        private Font m_fotRetangleFont;
        /// <summary>
        /// FIELD(m_fotHeaderFont)    功能:内容字体   
        /// </summary>
        private Font m_fotHeaderFont;
        /// <summary>
        /// FIELD(m_fotSmallFont)    功能:小字体   
        /// </summary>
        private Font m_fotSmallFont;
        //定义画笔和笔刷
        /// <summary>
        /// FIELD(m_GridPen)    功能:画笔   
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// FIELD(m_slbBrush)    功能:笔刷   
        /// </summary>
        private SolidBrush m_slbBrush;
        //定义打印的页面对象
        /// <summary>
        /// FIELD(m_objPageSetting)    功能:打印页面设置   
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        //定义所有的打印行
        /// <summary>
        /// FIELD(m_objLine1)    功能:第1行打印对象   
        /// </summary>
        private clsPrintLine1 m_objLine1;
        /// <summary>
        /// FIELD(m_objLine130)    功能:第130行打印对象   
        /// </summary>
        private clsPrintLine130 m_objLine130;
        /// <summary>
        /// FIELD(m_objLine2)    功能:第2行打印对象   
        /// </summary>
        private clsPrintLine2 m_objLine2;
        /// <summary>
        /// FIELD(m_objLine131)    功能:第131行打印对象   
        /// </summary>
        private clsPrintLine131 m_objLine131;
        /// <summary>
        /// FIELD(m_objLine132)    功能:第132行打印对象   
        /// </summary>
        private clsPrintLine132 m_objLine132;
        /// <summary>
        /// FIELD(m_objLine4)    功能:第4行打印对象   
        /// </summary>
        private clsPrintLine4 m_objLine4;
        /// <summary>
        /// FIELD(m_objLine3)    功能:第3行打印对象   
        /// </summary>
        private clsPrintLine3 m_objLine3;
        /// <summary>
        /// FIELD(m_objLine5)    功能:第5行打印对象   
        /// </summary>
        private clsPrintLine5 m_objLine5;
        /// <summary>
        /// FIELD(m_objLine133)    功能:第133行打印对象   
        /// </summary>
        private clsPrintLine133 m_objLine133;
        /// <summary>
        /// FIELD(m_objLine6)    功能:第6行打印对象   
        /// </summary>
        private clsPrintLine6 m_objLine6;
        /// <summary>
        /// FIELD(m_objLine7)    功能:第7行打印对象   
        /// </summary>
        private clsPrintLine7 m_objLine7;
        /// <summary>
        /// FIELD(m_objLine8)    功能:第8行打印对象   
        /// </summary>
        private clsPrintLine8 m_objLine8;
        /// <summary>
        /// FIELD(m_objLine10)    功能:第10行打印对象   
        /// </summary>
        private clsPrintLine10 m_objLine10;
        /// <summary>
        /// FIELD(m_objLine11)    功能:第11行打印对象   
        /// </summary>
        private clsPrintLine11 m_objLine11;
        /// <summary>
        /// FIELD(m_objLine12)    功能:第12行打印对象   
        /// </summary>
        private clsPrintLine12 m_objLine12;
        /// <summary>
        /// FIELD(m_objLine13)    功能:第13行打印对象   
        /// </summary>
        private clsPrintLine13 m_objLine13;
        /// <summary>
        /// FIELD(m_objLine14)    功能:第14行打印对象   
        /// </summary>
        private clsPrintLine14 m_objLine14;
        /// <summary>
        /// FIELD(m_objLine15)    功能:第15行打印对象   
        /// </summary>
        private clsPrintLine15 m_objLine15;
        /// <summary>
        /// FIELD(m_objLine16)    功能:第16行打印对象   
        /// </summary>
        private clsPrintLine16 m_objLine16;
        /// <summary>
        /// FIELD(m_objLine124)    功能:第124行打印对象   
        /// </summary>
        private clsPrintLine124 m_objLine124;
        /// <summary>
        /// FIELD(m_objLine19)    功能:第19行打印对象   
        /// </summary>
        private clsPrintLine19 m_objLine19;
        /// <summary>
        /// FIELD(m_objLine20)    功能:第20行打印对象   
        /// </summary>
        private clsPrintLine20 m_objLine20;
        /// <summary>
        /// FIELD(m_objLine21)    功能:第21行打印对象   
        /// </summary>
        private clsPrintLine21 m_objLine21;
        /// <summary>
        /// FIELD(m_objLine100)    功能:第100行打印对象   
        /// </summary>
        private clsPrintLine100 m_objLine100;
        /// <summary>
        /// FIELD(m_objLine101)    功能:第101行打印对象   
        /// </summary>
        private clsPrintLine101 m_objLine101;
        /// <summary>
        /// FIELD(m_objLine102)    功能:第102行打印对象   
        /// </summary>
        private clsPrintLine102 m_objLine102;
        /// <summary>
        /// FIELD(m_objLine134)    功能:第134行打印对象   
        /// </summary>
        private clsPrintLine134 m_objLine134;
        /// <summary>
        /// FIELD(m_objLine135)    功能:第135行打印对象   
        /// </summary>
        private clsPrintLine135 m_objLine135;
        /// <summary>
        /// FIELD(m_objLine136)    功能:第136行打印对象   
        /// </summary>
        private clsPrintLine136 m_objLine136;
        /// <summary>
        /// FIELD(m_objLine137)    功能:第137行打印对象   
        /// </summary>
        private clsPrintLine137 m_objLine137;
        /// <summary>
        /// FIELD(m_objLine103)    功能:第103行打印对象   
        /// </summary>
        private clsPrintLine103 m_objLine103;
        /// <summary>
        /// FIELD(m_objLine104)    功能:第104行打印对象   
        /// </summary>
        private clsPrintLine104 m_objLine104;
        /// <summary>
        /// FIELD(m_objLine105)    功能:第105行打印对象   
        /// </summary>
        private clsPrintLine105 m_objLine105;
        /// <summary>
        /// FIELD(m_objLine106)    功能:第106行打印对象   
        /// </summary>
        private clsPrintLine106 m_objLine106;
        /// <summary>
        /// FIELD(m_objLine107)    功能:第107行打印对象   
        /// </summary>
        private clsPrintLine107 m_objLine107;
        /// <summary>
        /// FIELD(m_objLine108)    功能:第108行打印对象   
        /// </summary>
        private clsPrintLine108 m_objLine108;
        /// <summary>
        /// FIELD(m_objLine109)    功能:第109行打印对象   
        /// </summary>
        private clsPrintLine109 m_objLine109;
        /// <summary>
        /// FIELD(m_objLine110)    功能:第110行打印对象   
        /// </summary>
        private clsPrintLine110 m_objLine110;
        /// <summary>
        /// FIELD(m_objLine111)    功能:第111行打印对象   
        /// </summary>
        private clsPrintLine111 m_objLine111;
        /// <summary>
        /// FIELD(m_objLine112)    功能:第112行打印对象   
        /// </summary>
        private clsPrintLine112 m_objLine112;
        /// <summary>
        /// FIELD(m_objLine113)    功能:第113行打印对象   
        /// </summary>
        private clsPrintLine113 m_objLine113;
        /// <summary>
        /// FIELD(m_objLine114)    功能:第114行打印对象   
        /// </summary>
        private clsPrintLine114 m_objLine114;
        /// <summary>
        /// FIELD(m_objLine115)    功能:第115行打印对象   
        /// </summary>
        private clsPrintLine115 m_objLine115;
        /// <summary>
        /// FIELD(m_objLine116)    功能:第116行打印对象   
        /// </summary>
        private clsPrintLine116 m_objLine116;
        /// <summary>
        /// FIELD(m_objLine117)    功能:第117行打印对象   
        /// </summary>
        private clsPrintLine117 m_objLine117;
        /// <summary>
        /// FIELD(m_objLine118)    功能:第118行打印对象   
        /// </summary>
        private clsPrintLine118 m_objLine118;
        /// <summary>
        /// FIELD(m_objLine119)    功能:第119行打印对象   
        /// </summary>
        private clsPrintLine119 m_objLine119;
        /// <summary>
        /// FIELD(m_objLine139)    功能:第139行打印对象   
        /// </summary>
        private clsPrintLine139 m_objLine139;
        /// <summary>
        /// FIELD(m_objLine120)    功能:第120行打印对象   
        /// </summary>
        private clsPrintLine120 m_objLine120;
        /// <summary>
        /// FIELD(m_objLine121)    功能:第121行打印对象   
        /// </summary>
        private clsPrintLine121 m_objLine121;
        /// <summary>
        /// FIELD(m_objLine122)    功能:第122行打印对象   
        /// </summary>
        private clsPrintLine122 m_objLine122;
        /// <summary>
        /// FIELD(m_objLine123)    功能:第123行打印对象   
        /// </summary>
        private clsPrintLine123 m_objLine123;
        /// <summary>
        /// FIELD(m_objLine125)    功能:第125行打印对象   
        /// </summary>
        private clsPrintLine125 m_objLine125;
        /// <summary>
        /// FIELD(m_objLine126)    功能:第126行打印对象   
        /// </summary>
        private clsPrintLine126 m_objLine126;
        /// <summary>
        /// FIELD(m_objLine127)    功能:第127行打印对象   
        /// </summary>
        private clsPrintLine127 m_objLine127;
        /// <summary>
        /// FIELD(m_objLine140)    功能:第140行打印对象   
        /// </summary>
        private clsPrintLine140 m_objLine140;
        /// <summary>
        /// FIELD(m_objLine141)    功能:第141行打印对象   
        /// </summary>
        private clsPrintLine141 m_objLine141;
        /// <summary>
        /// FIELD(m_objLine142)    功能:第142行打印对象   
        /// </summary>
        private clsPrintLine142 m_objLine142;
        /// <summary>
        /// FIELD(m_objLine143)    功能:第143行打印对象   
        /// </summary>
        private clsPrintLine143 m_objLine143;
        /// <summary>
        /// FIELD(m_objLine144)    功能:第144行打印对象   
        /// </summary>
        private clsPrintLine144 m_objLine144;
        /// <summary>
        /// FIELD(m_objLine145)    功能:第145行打印对象   
        /// </summary>
        private clsPrintLine145 m_objLine145;
        /// <summary>
        /// FIELD(m_objLine146)    功能:第146行打印对象   
        /// </summary>
        private clsPrintLine146 m_objLine146;
        /// <summary>
        /// FIELD(m_objLine147)    功能:第147行打印对象   
        /// </summary>
        private clsPrintLine147 m_objLine147;
        /// <summary>
        /// FIELD(m_objLine148)    功能:第148行打印对象   
        /// </summary>
        private clsPrintLine148 m_objLine148;
        /// <summary>
        /// FIELD(m_objLine128)    功能:第128行打印对象   
        /// </summary>
        private clsPrintLine128 m_objLine128;
        /// <summary>
        /// FIELD(m_objLine129)    功能:第129行打印对象   
        /// </summary>
        private clsPrintLine129 m_objLine129;
        /// <summary>
        /// FIELD(m_objLine138)    功能:第138行打印对象   
        /// </summary>
        private clsPrintLine138 m_objLine138;
        #region 因工烧伤的相关成员
        /// <summary>
        /// Write-only switch for m_blnPrintPage's main branch: when m_blnPreview is true each page
        /// is laid out once; when false, a dummy print lays its first page out twice so only the
        /// second layout remains.
        /// </summary>
        public bool m_BlnPreview{set{m_blnPreview = value;}}
       
        /// <summary>
        /// Print type copied from the preview dialog whenever its M_intPrintType is not 1; on the
        /// first page m_mthPrintPageSubQO sets m_blnQO to true only when this value is 2.
        /// </summary>
        private int m_intQOType = 1;
       
        /// <summary>
        /// Write-only switch that, together with m_blnPreview set to false and m_bolIfFirst still
        /// true, makes m_mthPrintPage run the throw-away first layout pass.
        /// </summary>
        public bool m_BlnIsDummy{set{m_blnIsDummy = value;}}

        /// <summary>
        /// FIELD(m_strOperation)    功能:准备从输入表单中获取手术次数,用于因公烧伤时候打印次数   
        /// </summary>
        public string m_strOperation = "0";
        /// <summary>
        /// FIELD(m_strBaby)    功能:婴儿的信息   
        /// </summary>
        public string m_strBaby = "0";
        /// <summary>
        /// FIELD(m_strChemotherapy)    功能:化疗的信息   
        /// </summary>
        public string m_strChemotherapy = "0";
        #endregion 
        #region 打印程序需要的查询参数
        /// <summary>
        /// FIELD(m_strRegisterID)    功能:住院登记号   
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// FIELD(m_blnPreview)    功能:是否已经完成打印预览(默认为是)   
        /// </summary>
        private bool m_blnPreview = true;
        #endregion
        #region 需要改变处方笺的时候
        /// <summary>
        /// FLAG(m_blnNeedModifyFlag)    功能:是否需要改变处方笺药味最后一行的那个”，***药治疗“    Y/N     
        /// </summary>
        private bool m_blnNeedModifyFlag = true;
        /// <summary>
        /// FIELD(m_intYPos)    功能:整体打印YY坐标的偏移量   
        /// </summary>
        private int m_intYPos = 41;
        #endregion
        /// <summary>
        /// FIELD(m_bolIfFirst)    功能:是否为第一页   
        /// </summary>
        private bool m_bolIfFirst = true;
       
        //打印工具主函数

        public clsInHjalririaMainRecordPrintTool_sz(bool p_blnPrintTitle)
        {
            // Only stores the title flag in s_blnPrintTitle; fonts, pens and data objects are
            // created later by m_mthInitPrintTool and the data methods.
            s_blnPrintTitle = p_blnPrintTitle;  
        }
        /// <summary>
        /// Leaves every field at its initializer, so m_blnIsFromDataSource starts true and
        /// m_intYPos starts at 41.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_sz()
        { 
        
        }
        #region 信息提供的方法
        /// <summary>
        /// FUNCTION(m_mthSetPrintInfo)    功能:准备病案首页打印    参数:p_objPatient 病人身份    p_dtmOpenDate 打开病案的时间    返回:无   
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the data as database-sourced, so m_objGetPrintInfo may call
            // m_mthInitPrintContent lazily and m_mthEndPrint may update the stored first print
            // date.
            m_blnIsFromDataSource = true;

            // A new info object and a new domain object are made on each call, so calling again
            // for another patient discards everything loaded before.
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();

            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_sz();

            // The patient is passed to the domain unchecked; the register ID read below is the
            // only place a null patient is handled.
            m_objCurrentPatient = p_objPatient;

            // 获取3版病案首页的基本信息
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient,
                                                 p_dtmOpenDate,
                                                 ref m_objPrintInfo);

            clsInHjalririaMainTransDeptInstance objInstance = null;
            // A null patient gives an empty register ID, which is then used for the transfer
            // lookup here and for the later queries in m_mthInitPrintContent and m_mthEndPrint.
            string p_strRegisterId = p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : "";
            m_strRegisterID = p_strRegisterId;
            string strChanfe = "";
            // The department and ward fields below are overwritten only when the lookup returns a
            // positive result and a non-null instance; otherwise the values filled by the domain's
            // m_mthSetPrintInfo stay.
            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(p_strRegisterId, out objInstance);
            if (lngRes > 0 && objInstance != null)
            {
                // Both 1900-01-01 and DateTime.MinValue count as no discharge date here, so in
                // those cases the discharge date set by the domain is kept.
                if (objInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) && objInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = objInstance.m_demOutPatientDate;
                }
                // Admission department and ward come from the transfer record and replace the
                // domain's values.
                m_objPrintInfo.m_strInHosptialSetionName = objInstance.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = objInstance.m_strInPatientBedName;

                // 出院 科室/病区
                m_objPrintInfo.m_strOutHosptialSetionName = objInstance.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = objInstance.m_strOutPatientBedName;
                // 转科科别
                if (objInstance.m_strTransTargetDeptNameArr != null && objInstance.m_strTransTargetDeptNameArr.Length > 0)
                {
                    // Only the first transfer target is printed; with a longer array, for example
                    // two names, the first name is stored and ChangeDept is set to true.
                    strChanfe = objInstance.m_strTransTargetDeptNameArr[0];
                    if (objInstance.m_strTransTargetDeptNameArr.Length > 1)
                    {
                        
                        ChangeDept = true;
                    }
                }
            }
            // Assigned on every path, so a failed lookup or an empty target array sets the
            // transfer department to an empty string.
            m_objPrintInfo.m_strChangeDept = strChanfe;
        }

        public bool m_BlnNeedModifyFlag { set { m_blnNeedModifyFlag = value; } }

        /// <summary>
        /// FUNCTION(m_mthInitPrintContent)    功能:初始化打印内容(将要打印的内容读取并保存在PrintInfo)    参数:无    返回:无   
        /// </summary>
        public void m_mthInitPrintContent()
        {
            //已经调用该函数之后不需要再调用读取数据库方法
            m_blnWantInit = false;

            // m_mthSetPrintInfo must run first. Because m_blnWantInit has already been cleared,
            // m_objGetPrintInfo will not call this method again after this early return.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");

                return;
            }

            long lngRes;
            string strFirstPrintDate;
            DateTime dtmFirstPrintTime;

            // Without an inpatient ID, admission date or open date there is no query: the
            // collection becomes null, but the stay length is still computed and
            // m_mthSetPrintValue still runs.
            if (m_objPrintInfo.m_strInPatentID == string.Empty ||
                m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue ||
                m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objCollection = null;
            }
            else
            {
                //将3版病案首页的信息添加到PrintInfo的属性中
                lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID,
                                                       m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                                                       out m_objCollection);

                // On a failed query the method returns before the collection is attached, the stay
                // length is computed or m_mthSetPrintValue is called.
                if (lngRes <= 0)
                {
                    return;
                }

                strFirstPrintDate = "";

                // An empty or null result means the record has never been printed, so the current
                // time is used instead; any other text goes through DateTime.Parse, which throws
                // if it is not a date.
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strFirstPrintDate);

                if (strFirstPrintDate == null || strFirstPrintDate.Trim() == "")
                {
                    dtmFirstPrintTime = System.DateTime.Now;
                }
                else
                {
                    dtmFirstPrintTime = System.DateTime.Parse(strFirstPrintDate);
                }

                // On this path the first print time is never DateTime.MinValue, which is the
                // condition m_mthEndPrint checks before it updates the stored date.
                m_objPrintInfo.m_dtmFirstPrintTime = dtmFirstPrintTime;
            }

            // May attach null when the query above was skipped; the title drawing then prints
            // blank payment and card fields.
            m_objPrintInfo.m_objCollection = m_objCollection;

            DateTime dtEndTime = m_objPrintInfo.m_dtmOutHjalririaDate;

            // The 1900 sentinel and DateTime.MinValue both mean the patient is still in hjalriria,
            // so the stay is counted up to the current time.
            if (dtEndTime == new DateTime(1900, 1, 1) || dtEndTime == DateTime.MinValue)
            {
                //如果没有出院日期,则认为目前的时间为出院时间
                jalmeDor.Base.Global.Info.clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
                dtEndTime = objCurrentTime.m_dtmDateTimeNow();
            }
            // The count starts from m_dtmHISInPatientDate, not the m_dtmInPatientDate checked
            // above, and runs to the discharge date or the current time; the result is stored as
            // text.
            m_objPrintInfo.m_strInHjalririaDays = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, dtEndTime).ToString();

            // The operation, baby and chemotherapy values are copied only when content exists;
            // otherwise the public fields keep their earlier values, which start as "0".
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }
            // Called last, so it sees the collection, the first print time and the day count set
            // above.
            m_mthSetPrintValue();
        }
       
        
        /// <summary>
        /// FUNCTION(m_mthSetPrintContent)    功能:设置打印表单内容    参数:表单指针，指向一个clsPrintInfo_InHjalririaMainRecord对象    返回:无   
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            //初始化函数调用的时候不需要自己从数据库中读取数据,极大地节省资源
            m_blnWantInit = false;

            // p_objPrintContent must be a non-null clsPrintInfo_InHjalririaMainRecord.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                // After the message, execution carries on: the cast below throws for any other
                // type, and a null argument already throws at GetType.
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }

            // Marks the data as caller-supplied, so m_objGetPrintInfo skips lazy loading and
            // m_mthEndPrint returns before any database update.
            m_blnIsFromDataSource = false;

            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;

            // The collection comes from the supplied object, so the title drawing and the line
            // printing read the same data.
            m_objCollection = m_objPrintInfo.m_objCollection;

            m_mthSetPrintValue();
        }

        
        /// <summary>
        /// FUNCTION(m_objGetPrintInfo)    功能:获取打印内容    参数:无    返回:打印信息   
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // m_blnIsFromDataSource starts true, so an instance on which neither setter was called
            // is caught by the null check below.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");

                    return null;
                }


                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }

            // Both sources return null when the open date was never set, so callers treat a null
            // result as no record.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }

            return m_objPrintInfo;
        }
        #endregion
        #region 打印的步骤
        /// <summary>
        /// Must run before the first page because every drawing call uses these objects. Sizes are
        /// in the Graphics units in force at draw time, so with millimetre page units the grid pen
        /// is 0.2 mm wide.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            
            m_fotTitleFont = new Font("黑体", 12, FontStyle.Bold);
            m_fotHeaderFont = new Font("黑体", 14, FontStyle.Bold);
            m_fotRetangleFont = new Font("宋体", 16);
            m_fotSmallFont = new Font("宋体", 10.5f);
            m_GridPen = new Pen(Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();

            //在打印之前如果不重置为第一页,则只能打印一次
            m_bolIfFirst = true;
        }
        /// <summary>
        /// Disposes the six drawing objects made by m_mthInitPrintTool; calling it before that
        /// method has run throws a NullReferenceException.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        /// <summary>
        /// The argument must be a PrintEventArgs; any other type throws an InvalidCastException.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;
            // frmPf is set only by frmPreview_m_evtPrintContent, so a direct call without the
            // preview dialog uses the standard layout, as does a dialog whose print type is 1.
            if (frmPf != null && frmPf.M_intPrintType != 1)
            {
                // In preview each page is laid out once, with no dummy pass.
                if (m_blnPreview)
                {
                    m_mthPrintPageSubQO(e);
                }
                else
                {
                    // A dummy print lays the first page out once, wipes it with Clear(White),
                    // resets the shared print context and m_intYPos, and lays it out again. Only
                    // the second pass stays on the page.
                    if (m_blnIsDummy && m_bolIfFirst)
                    {
                        m_mthPrintPageSubQO(e);

                        e.Graphics.Clear(Color.White);
                        m_objPrintContext.m_mthReset();
                        m_intYPos = 41;
                        m_bolIfFirst = true;
                    }
                    m_mthPrintPageSubQO(e);
                }
            }
            else
            {
                if (m_blnPreview)
                {
                    
                    m_mthPrintPageSub(e);
                }
                else
                {
                    // Standard-layout version of the dummy double pass described in the QO branch
                    // above.
                    if (m_blnIsDummy && m_bolIfFirst)
                    {
                        
                        m_mthPrintPageSub(e);

                        e.Graphics.Clear(Color.White);
                        m_objPrintContext.m_mthReset();
                        m_intYPos = 41;
                        m_bolIfFirst = true;
                    }

                    
                    m_mthPrintPageSub(e);
                }
            }
           
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // State is reset first, so the next print starts from the top even when the database
            // update below is skipped.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);

            if (!m_blnIsFromDataSource)
            {
                return;
            }

            // With no inpatient ID or no collection there is no record to stamp, so the update is
            // skipped.
            if (m_objPrintInfo.m_strInPatentID == string.Empty ||
                m_objPrintInfo.m_objCollection == null)
            {
                return;
            }


            // The stored first print date is updated only when the print was not cancelled and
            // m_mthInitPrintContent set a first print time.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                long lngRes;

                
                // A result of -40 is the only failure that shows the not-permitted message; other
                // failures return with no message.
                lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);

                if (lngRes <= 0)
                {
                    if (lngRes == -40)
                    {
                        clsEmrPublicMethod.s_mthShowNotPermitMessage();
                    }

                    return;
                }
            }
        }
        /// <summary>
        /// Shows the preview dialog modally and connects its begin, end, content and frame events
        /// to this object, so all paging runs inside ShowDialog.
        /// </summary>
        public void m_mthPrintPage()
        {
            jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            frmPreview.ShowDialog();
            // Clearing m_blnTJ makes the next m_mthResetWhenEndPrint skip m_lngCommitToRecord and
            // set the flag back to true.
            m_blnTJ = false;
        }
        #region PrintPage事件处理
        void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            m_mthBeginPrint(e);
            
        }
        /// <summary>
        /// Left empty, so the preview dialog's frame pass draws nothing; all output comes from the
        /// content event.
        /// </summary>
        void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            
        }

        void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            
            // The sender is kept in frmPf because m_mthPrintPage(object) reads its print type to
            // choose the layout.
            frmPf = (frmPrintPreviewDialogPF)sender;
            if (frmPf.M_intPrintType != 1)
            {
                // The dialog's m_nudView.Maximum, converted from decimal to int, becomes the page
                // limit at which m_mthPrintPageSubQO stops asking for more pages.
                m_intQOZNum = System.Convert.ToInt32(frmPf.m_nudView.Maximum);
                m_intQOType = frmPf.M_intPrintType;
            }
           
           
            m_mthPrintPage(e);
        }

        void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }
        #endregion
        #region 打印子函数定义
        /// <summary>
        /// Does nothing; drawing objects come from m_mthInitPrintTool, not from this begin step.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

        }

        /// <summary>
        /// Standard layout: m_blnQO is set to true so the title helpers draw their content. Page 1
        /// gets the full title and the separator line at 39 mm, and later pages get only the name
        /// and ID header.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_blnQO = true;

            // Stays false unless the line loop below overflows the page with lines still left.
            e.HasMorePages = false;

            GraphicsUnit objPrintUnit = e.Graphics.PageUnit;

            // The overflow return below leaves the unit in millimetres; only a page that finishes
            // all its lines restores the original unit.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            //判断是否是第一页 如果是第一页打印标题和表格行,否则只打印表格行
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }
            else
            {
                m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);

                //如果还有多余的行
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    //设置需要打印下一页
                    e.HasMorePages = true;

                    m_bolIfFirst = false;

                    //下一次从17mm开始
                    m_intYPos = 17;

                    return;
                }
            }

            e.Graphics.PageUnit = objPrintUnit;
        }
        /// <summary>
        /// Alternating layout. With m_intQOType 2, page 1 starts with m_blnQO true, so its title is
        /// drawn and the first overflow ends the page. With any other type m_blnQO starts false, so
        /// the title helper draws nothing and the first overflow keeps drawing on the same
        /// Graphics.
        /// </summary>
        private void m_mthPrintPageSubQO(PrintPageEventArgs e)
        {
            if (m_intPages == 1)
            {
                if (m_intQOType == 2)
                {
                    m_blnQO = true;
                }
                else
                {
                    m_blnQO = false;
                }
            }
            e.HasMorePages = false;
          
            GraphicsUnit objPrintUnit = e.Graphics.PageUnit;
            
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            //判断是否是第一页 如果是第一页打印标题和表格行,否则只打印表格行
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }
            else
            {
                m_mthPrintTitleInfo(e);
            }

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);

                //如果还有多余的行
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // m_blnQO flips on every overflow. When it is true the physical page ends.
                    // When it is false the lines carry on from 17 mm on the same Graphics under a
                    // short header, and the next overflow ends the page.
                    if (m_blnQO)
                    {
                        //设置需要打印下一页
                        e.HasMorePages = true;

                        m_bolIfFirst = false;

                        //下一次从17mm开始
                        m_intYPos = 17;
                        m_blnQO = !m_blnQO;
                        
                        // When the page number equals the total taken from the dialog, no further
                        // page is requested even though lines remain, so output stops at that page
                        // count.
                        if (m_intPages == m_intQOZNum)
                        {
                            e.HasMorePages = false;
                        }
                        return;
                    }
                    else
                    {
                       
                        m_bolIfFirst = false;

                        //下一次从17mm开始
                        m_intYPos = 17;
                        m_blnQO = !m_blnQO;
                        m_mthPrintTitleInfoTwo(e);
                    }
                    
                }
            }
            
            e.Graphics.PageUnit = objPrintUnit;
        }
        
        /// <summary>
        /// All end-of-print work is in m_mthResetWhenEndPrint.
        /// </summary>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }
        #endregion
        #region 工具定义
        /// <summary>
        /// FUNCTION(m_mthResetWhenEndPrint)    功能:打印完毕之后进行的动作   
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            //需要重置打印环境,否则一次打印之后无法打印下一次
            m_objPrintContext.m_mthReset();
            // 41 is the starting Y offset of a first page, the same value the dummy pass restores;
            // continuation pages start at 17.
            m_intYPos = 41;
            //在打印之前如果不重置为第一页,则只能打印一次
            m_bolIfFirst = true;
            // The commit runs only when m_blnTJ is already true; a false flag is set to true and
            // the commit is skipped once.
            if (m_blnTJ == false) { m_blnTJ = true; return; }
            try
            {
                // The commit key is the register ID and open date of the collection's main record.
                // Any exception here, including one from a null m_objCollection or an unparseable
                // date, is caught and not shown to the user.
                m_objRecordsDomain.m_lngCommitToRecord(m_objCollection.m_objMain.m_strRegisterID, System.Convert.ToDateTime(m_objCollection.m_objMain.m_strOpenDate));
            }
            catch (Exception fr) {string str = fr.Message; }
        }
        /// <summary>
        /// Page-1 title: header values are gathered first, but everything drawn sits inside the
        /// m_blnQO check, so with m_blnQO false only the page unit is switched and restored.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            float floExtraDisLeft = 0;//临时增加的调整字的偏移量
            Pen p = new Pen(Brushes.Black, 0.1f);
            clsEveryRecordPageInfo objEveryPageInfo = new clsEveryRecordPageInfo();
            if (m_objPrintInfo != null)
            {
                // The record number printed on the title is the HIS inpatient ID, not
                // m_strInPatentID.
                objEveryPageInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
                
            }
            else { objEveryPageInfo.m_strPatientHistoryNO = string.Empty; }

            // Without content all four header values become empty, including the record number set
            // just above.
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                objEveryPageInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                objEveryPageInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                objEveryPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else{
                objEveryPageInfo.m_strInsuranceNum = "";
                objEveryPageInfo.m_strTimes = "";
                objEveryPageInfo.m_strModeOfPayment = "";
                objEveryPageInfo.m_strPatientHistoryNO = "";
            }

            //定义医疗付费方式
            string strToDecide = objEveryPageInfo.m_strModeOfPayment;

            // An empty payment mode stays empty, so the box is drawn blank. Known names map to "1"
            // to "8", and "其它" or any other name maps to "9"; for example "全自费" becomes "7".
            if (strToDecide.Length >= 1)
            {
                switch (strToDecide)
                {
                    case "城镇职工基本医疗保险":
                        {
                            strToDecide = "1";
                            break;
                        }
                    case "城镇居民基本医疗保险":
                        {
                            strToDecide = "2";
                            break;
                        }
                    case "新型农村合作医疗":
                        {
                            strToDecide = "3";
                            break;
                        }
                    case "贫困救助":
                        {
                            strToDecide = "4";
                            break;
                        }
                    case "商业医疗保险":
                        {
                            strToDecide = "5";

                            break;
                        }
                    case "全公费":
                        {
                            strToDecide = "6";
                            break;
                        }
                    case "全自费":
                        {
                            strToDecide = "7";
                            break;
                        }
                    case "其他社会保险":
                        {
                            strToDecide = "8";
                            break;
                        }
                    case "其它":
                        {
                            strToDecide = "9";
                            break;
                        }
                    default:
                        {
                            strToDecide = "9";
                            break;
                        }
                }
            }

            //宽度设置
            GraphicsUnit OriginUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            SizeF objSizeF = e.Graphics.MeasureString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR
                                        , m_fotTitleFont);

            SizeF objSizeF2 = e.Graphics.MeasureString("住 院 病 案 首 页 ", m_fotHeaderFont);

            //计算标题偏移
            float floOffSetX = m_objPageSetting.m_getCoordinatePoint(13).X;
            float floDx1 = objSizeF2.Width / 2 - objSizeF.Width / 2;
            float floDx2 = objSizeF.Width / 2;

            if (m_blnQO)
            {
                // Opens the frame 1 mm below coordinate point 12: a top rule from x 13 to 197 mm
                // and two 26 mm side rules.
                e.Graphics.DrawLine(p, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1);
                e.Graphics.DrawLine(p, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 27);
                e.Graphics.DrawLine(p, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 27);
                // The institution name is drawn at x 56 over the underscores of the label that
                // starts at x 33; the agency code at x 150 sits inside the bracketed label that
                // starts at x 120. floExtraDisLeft is 0, so these positions apply unchanged.
                e.Graphics.DrawString("医疗机构_______________________________",
                                          m_fotTitleFont,
                                          m_slbBrush,
                                          33 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
                e.Graphics.DrawString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR,
                                        m_fotTitleFont,
                                        m_slbBrush,
                                        56 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
                e.Graphics.DrawString("（组织机构代码：___________）", m_fotTitleFont, m_slbBrush,
                                  120 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
                e.Graphics.DrawString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strAgencyID,
                                      m_fotTitleFont,
                                      m_slbBrush,
                                      150 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);

                e.Graphics.DrawString("住 院 病 案 首 页 ",
                    m_fotHeaderFont,
                    m_slbBrush,
                    m_objPageSetting.m_getCoordinatePoint(13));
                e.Graphics.DrawString("医疗付费方式：", m_fotSmallFont, m_slbBrush,
                                         15 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
                // A 3 by 3 mm box at x 44 holds the payment code digit, which is drawn from the
                // same corner.
                e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f),
                                            44 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(13).Y + 1, 3, 3);
                e.Graphics.DrawString(strToDecide, m_fotSmallFont, m_slbBrush,
                        44 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
                e.Graphics.DrawString("健康卡号：", m_fotSmallFont, m_slbBrush,
                                        15 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
                string strHealthNum;
                // With no collection the health card number prints as an empty string.
                if (m_objCollection == null)
                {
                    strHealthNum = "";
                }
                else { strHealthNum = m_objCollection.m_objContent.m_strHealthNum; }
                e.Graphics.DrawString(strHealthNum,
                                      m_fotSmallFont, m_slbBrush,
                                        39 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
                // The admission count at x 94 lands in the gap of the "第     次住院" label that
                // starts at x 86.
                e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush,
                                        86 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
                e.Graphics.DrawString(objEveryPageInfo.m_strTimes, m_fotSmallFont, m_slbBrush,
                                        94 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
                // The record number at x 169 is drawn over the underscores of the label that
                // starts at x 153.
                e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush,
                                        153 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
                e.Graphics.DrawString(objEveryPageInfo.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush,
                                        169 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
                // Separator at 39 mm from x 13 to 197, the same line m_mthPrintPageSub also draws
                // on page 1.
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }

            e.Graphics.PageUnit = OriginUnit;
        }

        /// <summary>
        /// Continuation header: patient name and inpatient ID are drawn 22 mm above coordinate
        /// point 2's Y, only while m_blnQO is true, and m_objPrintInfo must already be set.
        /// </summary>
        private void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {
            float floExtraDisLeft = 0;//临时增加的调整字的偏移量

            clsEveryRecordPageInfo objEveryPageInfo = new clsEveryRecordPageInfo();

            //宽度设置
            GraphicsUnit OriginUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            if (m_blnQO)
            {
                //姓名     打印18ZK
                e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush,
                                         10 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
                e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush,
                                         20 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y-22);
                e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush,
                                        154 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
                e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush,
                                        169 - floExtraDisLeft, m_objPageSetting.m_getCoordinatePoint(2).Y - 22); 
            }

            // Restores the caller's page unit so the line printing that follows keeps its own
            // unit.
            e.Graphics.PageUnit = OriginUnit;
        }


        #endregion
        #endregion
    }
}
