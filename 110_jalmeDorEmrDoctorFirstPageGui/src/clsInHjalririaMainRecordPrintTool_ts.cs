/*
 * Prints the inpatient main record (the first page of the inpatient case record) through the
 * infPrintRecord callbacks. Data comes in one of two ways: m_mthSetPrintInfo followed by
 * m_mthInitPrintContent loads it from the records domain, or m_mthSetPrintContent takes a ready
 * clsPrintInfo_InHjalririaMainRecord from outside. Both paths end in m_mthSetPrintValue. Printing
 * then runs m_mthInitPrintTool, m_mthBeginPrint, m_mthPrintPage once per page, m_mthEndPrint and
 * m_mthDisposePrintTools. The page loop shares m_objPrintContext, m_intYPos and m_bolIfFirst with
 * the reset logic. When the data came from the database and the job was not cancelled, the end of
 * a print saves the first print date back through the domain.
 */
using System;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_ts : infPrintRecord
    {
        #region 私有变量
        //住院主要记录领域对象
        private clsInHjalririaMainRecordDomain m_objRecordsDomain;


        //打印的数据载体
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;

        //打印数据集合
        private clsInHjalririaMainRecord_Collection m_objCollection;
       

        //当前处理的病人信息
        private clsEmrPatient_VO m_objCurrentPatient;

        //传过来的参数是否为虚拟病人
        private bool m_blnIsDummy;

        //打印上下文对象
        private clsPrintContext m_objPrintContext;

        //打印工具字体
        private Font m_fotTitleFont;
        private Font m_fotRetangleFont;

        private Font m_fotHeaderFont;

        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;


        clsPrintPageSettingForRecord m_objPageSetting;
        private clsPrintLine1 m_objLine1;
        private clsPrintLine2 m_objLine2;
        private clsPrintLine3 m_objLine3;
        private clsPrintLine4 m_objLine4;
        private clsPrintLine5 m_objLine5;
        private clsPrintLine6 m_objLine6;
        private clsPrintLine7 m_objLine7;
        private clsPrintLine8 m_objLine8;
        private clsPrintLine9 m_objLine9;
        private clsPrintLine10 m_objLine10;
        private clsPrintLine11 m_objLine11;
        private clsPrintLine12 m_objLine12;
        private clsPrintLine13 m_objLine13;
        private clsPrintLine14 m_objLine14;
        private clsPrintLine15 m_objLine15;
        private clsPrintLine16 m_objLine16;
        private clsPrintLine17 m_objLine17;
        private clsPrintLine18 m_objLine18;
        private clsPrintLine19 m_objLine19;
        private clsPrintLine20 m_objLine20;
        private clsPrintLine21 m_objLine21;

        #region 页眉
        private clsPrintLine100 m_objLine100;
        private clsPrintLine101 m_objLine101;
        private clsPrintLine102 m_objLine102;
        private clsPrintLine103 m_objLine103;
        private clsPrintLine104 m_objLine104;
        private clsPrintLine105 m_objLine105;
        private clsPrintLine106 m_objLine106;
        private clsPrintLine107 m_objLine107;
        private clsPrintLine108 m_objLine108;
        private clsPrintLine109 m_objLine109;
        private clsPrintLine110 m_objLine110;
        private clsPrintLine111 m_objLine111;
        private clsPrintLine112 m_objLine112;
        private clsPrintLine113 m_objLine113;
        private clsPrintLine114 m_objLine114;
        private clsPrintLine115 m_objLine115;
        private clsPrintLine116 m_objLine116;
        private clsPrintLine117 m_objLine117;
        private clsPrintLine118 m_objLine118;
        private clsPrintLine119 m_objLine119;
        private clsPrintLine120 m_objLine120;
        private clsPrintLine121 m_objLine121;
        private clsPrintLine122 m_objLine122;
        private clsPrintLine123 m_objLine123;
        private clsPrintLine124 m_objLine124;
        private clsPrintLine125 m_objLine125;
        private clsPrintLine126 m_objLine126;
        private clsPrintLine127 m_objLine127;
        private clsPrintLine128 m_objLine128;
        private clsPrintLine129 m_objLine129;
        #endregion


        #endregion

        #region 公有领域
        /// <summary>
        /// Write-only. False selects the real-print branch in m_mthPrintPage, which adds the dummy
        /// first-page pass when m_BlnIsDummy is also set.
        /// </summary>
        public bool m_BlnPreview
        {
            set
            {
                m_blnPreview = value;
            }
        }
        public bool m_BlnIsDummy
        {
            set
            {
                m_blnIsDummy = value;
            }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// The flag decides whether m_mthPrintPageSub draws the title block and the rule under it
        /// on the first page. The parameterless constructor leaves the flag at its default.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_ts(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }

        public clsInHjalririaMainRecordPrintTool_ts()
        {
        }
        #endregion

        //打印数据集合是从数据库读取,还是外部制定
        //如果是被设置则只打印指定的内容!如果是从数据库读取则按照要求判断
        private bool m_blnIsFromDataSource = true;

        //m_mthInitPrintContent被外部调用,所以就不需要在readasseemblystring中调用
        private bool m_blnWantInit = true;


        /// <summary>
        /// Each flag starts as "0" and is overwritten only when m_mthInitPrintContent finds a
        /// loaded content object.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        private string m_strRegisterID = string.Empty;

        private bool m_blnPreview = true;  //判断是否是预览,预览状态调用printInfo之前不需要调用mthInitPrintContent函数,而打印则必须提前调用

        #region 公有方法
        /// <summary>
        /// 初始化Bind变量,打印之前先调用
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,
                                      DateTime p_dtmOpenDate)
        {
            //save data to gui
            m_blnIsFromDataSource = true;

            // A new print info object and a new domain are created on every call, so anything
            // loaded earlier is dropped. m_mthInitPrintContent must run again before the tool has
            // content.
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain();
            m_objCurrentPatient = p_objPatient;
         
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);

            //获取出院日期和科室
            clsInHjalririaMainTransDeptInstance v_objInstance = null;

            // With a null patient the register ID is empty. It is still kept in m_strRegisterID,
            // and later domain calls receive that empty string.
            string strRegisterID = (p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : "");
            m_strRegisterID = strRegisterID;
            string v_strTmpDeptName = "";
            // Only a positive result with a non-null instance changes the departments and
            // discharge date. Otherwise those keep whatever the domain's m_mthSetPrintInfo put
            // there.
            long v_lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(strRegisterID, out v_objInstance);
            if (v_lngRes > 0 && v_objInstance != null)
            {
                // Both 1900-01-01 and DateTime.MinValue count as "not discharged". In that case
                // the discharge date filled in by the domain is left unchanged.
                if (v_objInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) && v_objInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = v_objInstance.m_demOutPatientDate;
                }

                m_objPrintInfo.m_strInHosptialSetionName = v_objInstance.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = v_objInstance.m_strInPatientBedName;

                m_objPrintInfo.m_strOutHosptialSetionName = v_objInstance.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = v_objInstance.m_strOutPatientBedName;

                // Only the first transfer target department is printed. With no transfers,
                // m_strChangeDept becomes an empty string rather than staying null.
                if (v_objInstance.m_strTransTargetDeptNameArr != null && v_objInstance.m_strTransTargetDeptNameArr.Length > 0)
                {
                    v_strTmpDeptName = v_objInstance.m_strTransTargetDeptNameArr[0];
                }
            }

            m_objPrintInfo.m_strChangeDept = v_strTmpDeptName;

        }
        public bool m_BlnNeedModifyFlag
        {
            set
            {
                m_blnNeedModifyFlag = value;
            }
        }
        private bool m_blnNeedModifyFlag = true;
        public void m_mthInitPrintContent()
        {
            // The flag is cleared before the null check. A call that fails here still stops
            // m_objGetPrintInfo from trying to load again.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                //没有先调用m_mthSetPrintInfo函数
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            //查询全数据
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue ||
                m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objCollection = null;
            }
            else
            {
                // The open date is passed as text in yyyy-MM-dd HH:mm:ss form. If the query fails,
                // the method returns at once: the collection is not attached, the day count is not
                // computed and m_mthSetPrintValue is not called.
                long v_lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);
                if (v_lngRes <= 0)
                {
                    return;
                }

                string v_strFirstPrintDate = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID ,out v_strFirstPrintDate);
                DateTime v_dtmOut;
                // With no recorded first print date, the current time is used. m_dtmFirstPrintTime
                // is then set, which lets m_mthEndPrint store a first print date after a print
                // that is not cancelled.
                if (v_strFirstPrintDate == null || v_strFirstPrintDate.Trim() == "")
                {
                    v_dtmOut = DateTime.Now;
                }
                else
                {
                    v_dtmOut = DateTime.Parse(v_strFirstPrintDate);
                }

                m_objPrintInfo.m_dtmFirstPrintTime = v_dtmOut;
            }

            m_objPrintInfo.m_objCollection = m_objCollection;


            //手动计算住院天数
            DateTime v_dtmTemp = m_objPrintInfo.m_dtmOutHjalririaDate;
            //判断是否为默认时间 
            if (v_dtmTemp == new DateTime(1900, 1, 1) || v_dtmTemp == DateTime.MinValue)
            {
                clsGetCurrentTime v_objOut = new clsGetCurrentTime();
                v_dtmTemp = v_objOut.m_dtmDateTimeNow();
            }

            // The count starts from the HIS admission date, m_dtmHISInPatientDate, not from
            // m_dtmInPatientDate, which is the date checked above.
            m_objPrintInfo.m_strInHjalririaDays =  clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, v_dtmTemp).ToString();

            // When there is no collection or no content, the three flags keep their previous
            // values. On a fresh instance those are "0".
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {

                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }

            m_mthSetPrintValue();
        }
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // The type is checked by class name only. After the message the cast below still runs,
            // so any other type ends in the cast failing.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            m_objCollection = m_objPrintInfo.m_objCollection;

            m_mthSetPrintValue();

        }
        /// <summary>
        /// Loads the content lazily for the database path if nothing has loaded it yet. Null is
        /// returned when there is no open date, so callers must handle null.
        /// </summary>
        public object m_objGetPrintInfo()
        {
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

            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            { return null; }
            return m_objPrintInfo;
        }

        /// <summary>
        /// Must run before any page is printed, because m_mthPrintPageSub and the title methods use
        /// these fonts, pens and the page setting. It also sets m_bolIfFirst so the first page
        /// starts with the title.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("黑体", 15);
            m_fotHeaderFont = new Font("黑体", 18, FontStyle.Bold);
            m_fotRetangleFont = new Font("SimSun", 16);
            m_fotSmallFont = new Font("SimSun", 10.5f);
            m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(Color.Black);


            m_objPageSetting = new clsPrintPageSettingForRecord();

            m_bolIfFirst = true;
        }
        /// <summary>
        /// Disposes only what m_mthInitPrintTool created. Calling this before m_mthInitPrintTool
        /// fails on the null fonts.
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
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        public void m_mthPrintPage(object p_objPrintArg)
        {
            System.Drawing.Printing.PrintPageEventArgs e = (System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg;
            // In preview each page is drawn once, in a single pass.
            if (m_blnPreview)
            {

                m_mthPrintPageSub(e);
            }
            else
            {
                // In dummy mode the first page is rendered once and wiped to white before the
                // visible pass. The reset then rewinds the print context and m_intYPos that the
                // first pass advanced.
                if (m_blnIsDummy && m_bolIfFirst)  //如果是虚拟打印
                {
                    m_mthPrintPageSub(e);
                    e.Graphics.Clear(Color.White);
                    m_mthResetWhenEndPrint();
                }

                m_mthPrintPageSub(e);
            }
        }
        /// <summary>
        /// The reset in m_mthEndPrintSub runs first, so the next preview or print starts at the
        /// top. The first print date is saved only for database-loaded data with an inpatient ID
        /// and a loaded collection, and only when the job was not cancelled.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);


            //保存首次打印时间
            if (!m_blnIsFromDataSource)
            { return; }

            if (m_objPrintInfo.m_strInPatentID == "")
            { return; }
            if (m_objPrintInfo.m_objCollection == null)
            { return; }



            //如果不是取消
            if (!((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel)
            {
                if (m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
                {
                    // A result of -40 shows the not-permitted message. Any other failure returns
                    // silently.
                    long v_lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);

                    if (v_lngRes <= 0)
                    {
                        switch (v_lngRes)
                        {
                            case -40:
                                clsEmrPublicMethod.s_mthShowNotPermitMessage();
                                break;
                            default:
                                break;
                        }

                        return;
                    }
                }
            }

        }
        #endregion

        #region 基础抽象方法
        //初始化打印工具出事的一部分变量
        void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        { }
        //这种重载可以减小打印控件打印负担
        //函数格式和PrintPageEvenArgs提供的很相似,但不只包括图形对象,还包含其他打印对象
        void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {

            //设置是否还有多页
            e.HasMorePages = false;
            // The caller's page unit is saved and put back at the end, so only this method's
            // drawing uses millimetre coordinates.
            GraphicsUnit v_unitIn = e.Graphics.PageUnit;
            //设置打印单位
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

            //打印标题和病人基本信息


            if (m_intPages != 1)
            {
                // Whenever m_intPages is not 1, a short header with the patient name and inpatient
                // ID is drawn at the top of the page.
                m_mthPrintTitleInfoTwo(e);
            }
            // The full title is drawn only on the first page of a job, and only when title
            // printing is on. The rule at y = 39 mm runs from x = 13 to x = 197 mm and sits just
            // above the starting m_intYPos of 41.
            if (m_bolIfFirst == true && s_blnPrintTitle)
            {

                m_mthPrintTitleInfo(e);
                //以下线条是以打印单位为MM的坐标系中的坐标

                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);//横线
            }
            // The print context moves m_intYPos forward one line at a time. The page breaks only
            // when it leaves m_intYPos at exactly 1000 while lines remain. The next page then
            // starts at 17 mm, with no title and m_bolIfFirst cleared.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                //打印上下文对象设置下个打印的内容的坐标,根据坐标打印
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    break;
                }

            }
            //恢复打印设置
            e.Graphics.PageUnit = v_unitIn;
        }
        /// <summary>
        /// The reset here is the one that rewinds the context after a job. Without it, a second
        /// preview would start where the last one stopped.
        /// </summary>
        void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            //如果还有多页,只会打印第一页，这时打印上下文没有reset
            //其实第一页未结束时候,m_mthEndPrintSub函数已经执行了,并没有返回，但却reset了，解决上面这个问题，我把下面语句放在private m_mthResetWhenEndPrint中

            m_mthResetWhenEndPrint();
        }
        private bool m_bolIfFirst = true;     //是否是本页第一次显示标题
        private int m_intYPos = 41;           //Y轴显示比例
        /// <summary>
        /// Puts the print context back on its first line and restores the first-page start position
        /// of 41 mm and the title flag. The dummy pass in m_mthPrintPage depends on this before it
        /// draws the visible page.
        /// </summary>
        void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();   //从头开始
            m_intYPos = 41;                   //Y轴比例初始化
            m_bolIfFirst = true;
        }

        #endregion

        #region 打印项目方法
        //打印标题和病人基本信息
        void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            float v_fltnum = 0;
            clsEveryRecordPageInfo v_objPageInfo = new clsEveryRecordPageInfo();

            //病案号
            if (m_objPrintInfo != null)
            {
                // When there is no content, the else branch further down clears this value again.
                // So the record number prints only when the collection has content.
                v_objPageInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
            }
            else
            {
                v_objPageInfo.m_strPatientHistoryNO = string.Empty;
            }

            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                v_objPageInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                // The admission count is printed only when content exists, even though it comes
                // from m_objPrintInfo rather than from the content.
                v_objPageInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                v_objPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                v_objPageInfo.m_strInsuranceNum = "";
                v_objPageInfo.m_strTimes = "";
                v_objPageInfo.m_strModeOfPayment = "";
                v_objPageInfo.m_strPatientHistoryNO = "";
            }

            //医保状态
            string tmp = v_objPageInfo.m_strModeOfPayment;
            // The first two characters of the payment mode are mapped to a code from 1 to 6. For
            // example, "自费医疗" starts with "自费" and prints as "3". Any unlisted prefix maps to "6",
            // and a string shorter than two characters is printed as it is.
            if (tmp.Length >= 2)
            {
                switch (tmp.Substring(0, 2))
                {
                    case "社会":
                        tmp = "1";
                        break;
                    case "商业":
                        tmp = "2";
                        break;
                    case "自费":
                        tmp = "3";
                        break;
                    case "公费":
                        tmp = "4";
                        break;
                    case "大病":
                        tmp = "5";
                        break;
                    case "其它":
                        tmp = "6";
                        break;
                    default:
                        tmp = "6";
                        break;
                }

            }
            GraphicsUnit v_unitIn = e.Graphics.PageUnit;
            //设置打印单位
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
            // The hospital name and the big title are measured in the title and header fonts so
            // the name can be centred over the title.
            SizeF v_objNameSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            SizeF v_objBigTitleString = e.Graphics.MeasureString("住 院 病 案 首 页 ※", m_fotHeaderFont);
            float v_fltX;
            PointF v_objPos = m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.One);


            // This centres the hjalriria name over the title: x = title X + title width / 2 − name
            // width / 2. For example, 60 + 90/2 − 40/2 = 85 mm.
            v_fltX = v_objPos.X + v_objBigTitleString.Width / 2 - v_objNameSize.Width / 2;


            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont, m_slbBrush, v_fltX, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Zero).Y);  //医院名称
            e.Graphics.DrawString("住 院 病 案 首 页 ※", m_fotHeaderFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.One)); //标题
            e.Graphics.DrawString("医疗付款方式：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two));
            // A 3 × 3 mm box at (44, 33) mm frames the payment code, which is drawn at the same x
            // on line Two. v_fltnum is 0, so every x offset on this row is used as written.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), 44 - v_fltnum, 33, 3, 3);
            e.Graphics.DrawString(tmp, m_fotSmallFont, m_slbBrush, 44 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y);
            e.Graphics.DrawString("医保号：", m_fotSmallFont, m_slbBrush, 55 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y);
            e.Graphics.DrawString(v_objPageInfo.m_strInsuranceNum, m_fotSmallFont, m_slbBrush, 69 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y);
            e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, 106 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y);
            e.Graphics.DrawString(v_objPageInfo.m_strTimes, m_fotSmallFont, m_slbBrush, 114 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y);
            // The record-number label includes a printed blank, and the number is drawn over it at
            // x = 169 mm.
            e.Graphics.DrawString("病案号：" + "___________ ", m_fotSmallFont, m_slbBrush, 153 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y);
            e.Graphics.DrawString(v_objPageInfo.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush, 169 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y);

            e.Graphics.PageUnit = v_unitIn;
        }

        /// <summary>
        /// 分页时打印的内容
        /// </summary>
        /// <param name="e"></param>
        void m_mthPrintTitleInfoTwo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            float v_fltnum = 0;
            clsEveryRecordPageInfo v_objPageInfo = new clsEveryRecordPageInfo();

          
            GraphicsUnit v_unitIn = e.Graphics.PageUnit;
            //设置打印单位
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

           
            // The continuation header is drawn 22 mm above line Two's y-position. The name goes at
            // 10 mm and 20 mm, and the inpatient ID label and value at 154 mm and 169 mm.
            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush, 10 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y-22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, 20 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y - 22);

            e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, 154 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, 169 - v_fltnum, m_objPageSetting.m_getCoordinatePoint(PrintPageSetting.LineNumber.Two).Y - 22);

            e.Graphics.PageUnit = v_unitIn;
        }
        #endregion
    }
}
