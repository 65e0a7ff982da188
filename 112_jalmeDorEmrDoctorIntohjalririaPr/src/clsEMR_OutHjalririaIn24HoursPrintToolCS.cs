using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// 【出院24小时内病历记录单】打印工具类
    /// </summary>
    public class clsEMR_OutHjalririaIn24HoursPrintToolCS : infPrintRecord
    {
        #region 打印信息

        /// <summary>
        /// 从数据库读取时，由使用者打印前设置
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// 从数据库读取时，是否已经初始化过内容
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// 病人的住院号主键，用于作废记录前的校验，当m_objPrintInfo.m_strInpatientID为“”时，值为“”
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// 关于本记录单的特殊名称
        /// </summary>
        /// 
        public string m_StrTitleName { set { m_strTitleName = value; } }
        /// <summary>
        /// Backing field for the write-only m_StrTitleName property. m_mthPrintTitleInfo measures
        /// and draws it as the subtitle under the hjalriria name, so it stays empty unless a caller
        /// sets it before printing.
        /// </summary>
        private string m_strTitleName = string.Empty;
        #endregion

        #region 打印时的动态变量
        /// <summary>
        /// 当前页码，从1开始标号
        /// </summary>
        private int m_intCurrentPage = 1;

        /// <summary>
        /// y轴位置
        /// </summary>
        private int m_intYPos = 205;
        #endregion

        #region 公共方法
        /// <summary>
        /// 从数据库初始化打印信息，m_objContent为空则重新初始化，否则只签名
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, System.DateTime p_dtmOpenDate)
        {
            // Puts the tool in database mode and marks the content as not yet loaded;
            // m_objGetPrintInfo checks both flags and calls m_mthInitPrintContent on its next
            // call.
            this.m_blnIsFromDataSource = true;
            this.m_blnWantInit = true;
            clsEmrPatient_VO p_objEmrPatient_VO = p_objPatient;

            // A new info object is made on every call, so nothing from an earlier patient is
            // carried over, and its record content stays unset until m_mthInitPrintContent or
            // m_mthSetPrintContent fills it.
            this.m_objPrintInfo = new clsPrintInfo_OutHjalririaIn24Hours();
            if (p_objEmrPatient_VO != null)
            {
                string strBedName;
                string strDeptName;
                string strAreaName;
           
                          
                jalmeDor.Emr.Base.Gui.clsMessageDomain t_objComm = new jalmeDor.Emr.Base.Gui.clsMessageDomain();
                // Looks up bed, department and area names for the register ID at the given open
                // date, which can differ from the values stored on the patient object.
                t_objComm.m_lngGetmessagebyid(p_objEmrPatient_VO.m_strREGISTERID_CHR,p_dtmOpenDate, out strBedName, out strDeptName, out strAreaName);
                // The looked-up names are used only when all three are non-empty. For example, bed
                // "12" with an empty department sends all three fields to the patient object's own
                // values, so the three are never mixed from two sources.
                if (strBedName != "" && strDeptName != "" && strAreaName != "")
                {
                    this.m_objPrintInfo.m_strBedName = strBedName;
                    this.m_objPrintInfo.m_strDeptName = strDeptName;
                    this.m_objPrintInfo.m_strAreaName = strAreaName; 
                }
                else
                {
                    //1.病床
                    this.m_objPrintInfo.m_strBedName = p_objEmrPatient_VO.m_strCODE_CHR;
                    //2.科室名
                    this.m_objPrintInfo.m_strDeptName = p_objEmrPatient_VO.m_strDeptName;
                    //3.病区名
                    this.m_objPrintInfo.m_strAreaName = p_objEmrPatient_VO.m_strAreaName;
                }
            }
            else
            {
                // With no patient the location fields become empty strings, so the header drawing
                // code can pass them to DrawString without a null check.
                this.m_objPrintInfo.m_strBedName = "";
                this.m_objPrintInfo.m_strDeptName = "";
                this.m_objPrintInfo.m_strAreaName = "";
            }


            //0.住院号
            this.m_objPrintInfo.m_strInPatentID = p_objEmrPatient_VO == null ? "" : p_objEmrPatient_VO.m_strINPATIENTID_CHR;
            //4.姓名
            this.m_objPrintInfo.m_strPatientName = p_objEmrPatient_VO == null ? "" : p_objEmrPatient_VO.m_strLASTNAME_VCHR;
            //5.性别
            this.m_objPrintInfo.m_strSex = p_objEmrPatient_VO == null ? "" : p_objEmrPatient_VO.m_strSEX_CHR;
            //6.年龄
            this.m_objPrintInfo.m_strAge = p_objEmrPatient_VO == null ? "" : p_objEmrPatient_VO.m_strAGELONG_CHR;
            //7.入院日期
            this.m_objPrintInfo.m_dtmInPatientDate = p_objEmrPatient_VO == null ? System.DateTime.MinValue : p_objEmrPatient_VO.m_dtmHISInDate;

            //8.出院日期
            this.m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

            //10.籍贯
            this.m_objPrintInfo.m_strNative = p_objEmrPatient_VO == null ? "" : p_objEmrPatient_VO.m_strNATIVEPLACE_VCHR;
            //11.职业
            this.m_objPrintInfo.m_strOccupation = p_objEmrPatient_VO == null ? "":p_objEmrPatient_VO.m_strOCCUPATION_VCHR;
            //12.婚姻状况
            this.m_objPrintInfo.m_strIsMarried = p_objEmrPatient_VO == null ? "":p_objEmrPatient_VO.m_strMARRIED_CHR;
            //13.民族
            this.m_objPrintInfo.m_strFolk = p_objEmrPatient_VO == null ? "":p_objEmrPatient_VO.m_strRACE_VCHR;
            //14.居住地
            this.m_objPrintInfo.m_strAddress = p_objEmrPatient_VO == null ? "" : p_objEmrPatient_VO.m_strHOMEADDRESS_VCHR;
            //15.HIS住院号
            this.m_objPrintInfo.m_strHISInPatientID = p_objPatient == null ? "" : p_objPatient.m_strHISInPatientID;

            // The register ID is the key for the record lookup in m_mthInitPrintContent and for
            // the first-print-date update in m_mthEndPrint; it is empty when no patient is passed.
            this.m_strRegisterID = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;

            // Refreshes the static print-mark switch each time print info is set, so the section
            // printers see the current setting on the next print run.
            this.m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// 通过HIS加载修改打印标记。
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // The setting is read for the current hjalriria's ID.
            string t_strSettingValue = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Exactly "0" turns print marks off; any other returned value turns them on.
            if (t_strSettingValue == "0")
            {
                // This flag is static, so it changes the behaviour of every instance and of all
                // section printers: false makes each section load its text with
                // m_mthSetContextWithAllCorrect and skip m_mthAddSign2.
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// 初始化m_objPrintContent中的内容;设置未能签名的打印状态
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // The load flag is cleared before any check, so a failed or empty load is not retried
            // automatically by later m_objGetPrintInfo calls; a new m_mthSetPrintInfo call is
            // needed.
            this.m_blnWantInit = false;
            if (this.m_objPrintInfo == null)
            {
                // Without print info there is nothing to key the lookup on, so the method shows
                // the message and leaves the print context untouched.
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // With no inpatient ID or no open date the record is treated as absent; the code still
            // falls through to build a print context with null content, in which every section
            // prints nothing and m_objGetPrintInfo returns null.
            if ((this.m_objPrintInfo.m_strInPatentID == "") ||
                (this.m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue))
            {
                this.m_objRecordContentOutIn24 = null;
            }
            else
            {
                // The domain object is kept in a field because m_mthEndPrint reuses it to write
                // the first print date after a successful print.
                this.m_objRecordsDomain = new clsOutHjalririaIn24HoursDomain();
                clsTrackRecordContent objshowvalue = new clsTrackRecordContent();
                // The open date is sent as a "yyyy-MM-dd HH:mm:ss" string; m_mthEndPrint formats
                // it the same way so both calls address the same record.
                long lngRes = this.m_objRecordsDomain.m_lngGetRecordContent(this.m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objshowvalue);
                // A result of zero or less returns before the print context is rebuilt and before
                // the record content is stored on the info object.
                if (lngRes <= 0)
                {
                    return;
                }
                // The domain call must return a clsEMR_OutHjalririaIn24HoursValue. Any other
                // clsTrackRecordContent subtype makes this cast throw.
                this.m_objRecordContentOutIn24 = (clsEMR_OutHjalririaIn24HoursValue)objshowvalue;
            }
            // Passes the admission date as the second argument; m_mthSetPrintContent stores it as
            // the print context's m_DtmFirstPrintTime.
            this.m_mthSetPrintContent(this.m_objRecordContentOutIn24, this.m_objPrintInfo.m_dtmInPatientDate);
        }

        /// <summary>
        /// 设置【最后病程记录】内容对象clsPrintInfo_OutHjalririaIn24Hours，供外部调用打印，
        /// 在调用前请用m_mthInitPrintTool初始化
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Caller-supplied content counts as already loaded, so m_objGetPrintInfo never tries a
            // database load for it.
            this.m_blnWantInit = false;

            // Compares only the runtime type's simple name, so a subclass with another name also
            // brings up the message box.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OutHjalririaIn24Hours")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Leaving database mode also stops m_mthEndPrint from writing a first print date for
            // this content.
            this.m_blnIsFromDataSource = false;
            this.m_objPrintInfo = (clsPrintInfo_OutHjalririaIn24Hours)p_objPrintContent;
            // Rebuilds the line printers from the record content carried by the supplied object,
            // using its own admission date as the first print time.
            this.m_mthSetPrintContent(this.m_objPrintInfo.m_objRecordContent, this.m_objPrintInfo.m_dtmInPatientDate);
        }

        /// <summary>
        /// 获取打印内容对象
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // Data-source mode loads the content lazily on the first call after each
            // m_mthSetPrintInfo, which sets m_blnWantInit back to true.
            if (this.m_blnIsFromDataSource)
            {
                // In database mode m_mthSetPrintInfo must have run first; otherwise the caller
                // gets null after the message.
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // The first call after m_mthSetPrintInfo loads the content; m_mthInitPrintContent
                // clears the flag, so later calls return the same object without another query.
                if (this.m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }
            //没有任何病程记录
            if (this.m_objPrintInfo.m_objRecordContent == null)
            {
                // A null result tells the caller there is no record to print, in either mode.
                return null;
            }
            // Returns the info object itself, not a copy, so changes made by the caller are seen
            // by the printers.
            return this.m_objPrintInfo;
        }
        /// <summary>
        /// Must run before printing: the title code uses the hjalriria and child fonts, the brush
        /// and the page-setting object, and every section label is drawn with the static
        /// m_fotItemHead.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 15.75f, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("SimSun", 10.5f);
            // m_fotItemHead is static, so each call replaces the label font shared by all
            // instances and all nested printers.
            m_fotItemHead = new Font("SimSun", 12f, FontStyle.Bold);
            m_fotSmallFont = new Font("SimSun", 12f);
            this.m_fotHjalririaFont = new Font("宋体", 15, FontStyle.Bold);
            this.m_fotChildFont = new Font("黑体", 18);
            this.m_GridPen = new Pen(Color.Black, 2);
            this.m_slbBrush = new SolidBrush(Color.Black);
            // Maps each enmItemDefination value to a fixed point for the title and header items.
            this.m_objPageSetting = new clsPrintPageSettingForRecord();
        }
        /// <summary>
        /// Releases the fonts, pen and brush listed below; m_mthInitPrintTool has to run again
        /// before the same instance prints once more.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument has to be a PrintEventArgs; any other type makes this cast throw.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument has to be a PrintPageEventArgs; each call draws one page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Resets the line printers, the y position and the page number first, so a later print
            // starts from the first line.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);

            //从HIS直接获得数据并成功打印会更新打印时间。
            if (this.m_blnIsFromDataSource && this.m_objPrintInfo.m_strInPatentID != "" && this.m_objPrintInfo.m_objRecordContent != null)
            {
                // A cancelled job writes nothing. Otherwise the current time is stored only when
                // the record has no first print date yet (MinValue), so a reprint never moves the
                // first date.
                if (!((PrintEventArgs)p_objPrintArg).Cancel)
                {
                    //打印前尚未有打印记录，将本次打印时间写入数据库
                    if (((clsTrackRecordContent)this.m_objPrintInfo.m_objRecordContent).m_dtmFirstPrintDate == DateTime.MinValue)
                    this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now);
                }
            }

        }
        #endregion
        /// <summary>
        /// Outer spacing constant of 30. The nested printers have their own m_intRecBaseX of 60 and
        /// reach this one through the class name, so a continuation line starts at x 60 + 30 = 90;
        /// it is also the gap added after the body and after the signatures.
        /// </summary>
        private const int m_intRecBaseX = 30;
        #region 内部方法
        /// <summary>
        /// 设置【最后病程记录】内容对象
        /// </summary>
        /// <param name="p_objContent"></param>
        /// <param name="p_dtmFirstPrintDate"></param>
        private void m_mthSetPrintContent(clsEMR_OutHjalririaIn24HoursValue p_objContent, System.DateTime p_dtmFirstPrintDate)
        {
            // Array order is print order: patient grid, chief complaint, admission condition,
            // admission diagnosis, treatment course, discharge condition, discharge diagnosis,
            // discharge orders, then the two doctor signatures.
            this.m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[] {
                new clsPrintPatientFixInfo(),
                new clsPrintInPatientCaseMain(),
                new clsPrintInPatientCaseCurrent(),
                new clsPrintInPatientBeforetimeStatus(),
                new clsPrintInPatientOwenStatus(),
                new clsPrintInPatientMarriageStatus(),
                new clsPrintInPatientFamilyStatus(),
                new clsPrintInPatientLabStatus(),
                new clsPrintSign()});
            // Collects the modifier signatures that m_mthPrintPageSub prints after the body
            // through m_BlnHaveMoreSign and m_mthPrintNextSign.
            this.m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Stores the content on the info object so that m_objGetPrintInfo and m_mthEndPrint
            // see whether a record exists; null content leaves it null.
            this.m_objPrintInfo.m_objRecordContent = p_objContent;
            // The discharge date is replaced only when the record carries a real value; otherwise
            // the info object keeps whatever discharge date it already had.
            if (p_objContent != null && p_objContent.m_dtmOutHjalriria24Hours != DateTime.MinValue)
            {
                this.m_objPrintInfo.m_dtmOutPatientDate = p_objContent.m_dtmOutHjalriria24Hours;
            }
            // Two-element array: index 0 is the record after the colour change, index 1 is the
            // print info. The nested printers' m_ObjPrintLineInfo setter reads the elements by
            // these positions, so the order must not change.
            this.m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { this.m_objChangePrintTextColor(p_objContent), this.m_objPrintInfo };
            // 初始化打印标记参数
            this.m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        /// 打印时改变每一项文字的颜色
        /// </summary>
        /// <param name="p_objclsInPatientCase"></param>
        /// <returns></returns>
        private clsEMR_OutHjalririaIn24HoursValue m_objChangePrintTextColor(clsEMR_OutHjalririaIn24HoursValue p_objclsInPatientCase)
        {
            // Null content passes through as null, which makes every section printer report no
            // lines.
            if (p_objclsInPatientCase == null)
            {
                return null;
            }
            //修订记录
            clsXML_DataGrid t_objXML_DataGrid = new clsXML_DataGrid();

            //最近病史摘要
            p_objclsInPatientCase.m_strMAINDESCRIPTIONXML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMAINDESCRIPTIONXML);
            //入院情况
            p_objclsInPatientCase.m_strINHJALRIRIAINSTANCEXML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strINHJALRIRIAINSTANCEXML);
            //入院诊断
            p_objclsInPatientCase.m_strINHJALRIRIADIAGNOSE1XML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strINHJALRIRIADIAGNOSE1XML);
            //入院证根据
            p_objclsInPatientCase.m_strConfirmReasonXML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            p_objclsInPatientCase.m_strConfirmReasonXML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            //诊疗经过
            p_objclsInPatientCase.m_strDIAGNOSECORUSEXML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strDIAGNOSECORUSEXML);
            //出院情况
            p_objclsInPatientCase.m_strOUTHJALRIRIAINSTANCEXML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOUTHJALRIRIAINSTANCEXML);
            //出院诊断
            p_objclsInPatientCase.m_strOUTHJALRIRIADIAGNOSE1XML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOUTHJALRIRIADIAGNOSE1XML);
            //出院医嘱
            p_objclsInPatientCase.m_strOUTHJALRIRIAADVICE1XML = t_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOUTHJALRIRIAADVICE1XML);
            // The record is changed in place and the same reference is returned, so the object
            // already stored on m_objPrintInfo also holds the rewritten XML.
            return p_objclsInPatientCase;
        }
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">打印事件</param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

        }

        /// <summary>
        /// 打印每页效果
        /// </summary>
        /// <param name="p_objPrintPageArg"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            // Title and header are drawn again on every page, because each continuation page
            // re-enters this method.
            this.m_mthPrintTitleInfo(p_objPrintPageArg);
            this.m_mthPrintHeader(p_objPrintPageArg);
            // The 10-point font is handed to each line printer; the patient grid draws its values
            // with it, and the text sections leave it unused.
            Font t_fntNormalText = new Font("", 10);
            // Each call prints one line of the current section and moves m_intYPos down by that
            // line's height.
            while (this.m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                this.m_objPrintLineContext.m_mthPrintNextLine(ref this.m_intYPos, p_objPrintPageArg.Graphics, t_fntNormalText);
                // A new page starts when y passes the page height minus 200 and lines remain. For
                // an A4 page 1169 hundredths of an inch high the limit is 969, so a line ending at
                // y 975 triggers a page break.
                if (this.m_intYPos > p_objPrintPageArg.PageBounds.Height - 200 && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    this.m_mthPrintFoot(p_objPrintPageArg);
                    p_objPrintPageArg.HasMorePages = true;
                    // Continuation pages resume body text at y 235, below the header rule at y
                    // 225.
                    this.m_intYPos = 235;
                    this.m_intCurrentPage++;
                    // Returning with HasMorePages set makes the print framework call this method
                    // again for the next page, where the loop picks up at the next unprinted line.
                    return;
                }
            }
            //跳出循环代表打印完主体内容
            this.m_intYPos += m_intRecBaseX;
            Font t_fntNormalText2 = new Font("", 6);
            while (this.m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                // Signatures start at x 16 + 24 = 40 and each takes 15 units of height; they are
                // not checked against the page bottom.
                this.m_objPrintLineContext.m_mthPrintNextSign((int)enmRectangleInfoInPatientCaseInfo.LeftX + 24, this.m_intYPos, p_objPrintPageArg.Graphics, t_fntNormalText2);
                this.m_intYPos += 15;
            }
            // The footer is drawn here for the last page and at the break for each earlier page.
            this.m_mthPrintFoot(p_objPrintPageArg);
        }

        /// <summary>
        /// 打印页脚
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            float a =20;
            Font t_fntNormalText = new Font("SimSun", 12);
            // The text "第      页" sits at x 385 - 20 = 365, and the number goes into its blank at
            // x 405, both 165 units above the page bottom (y 1004 on a page 1169 high).
            e.Graphics.DrawString("第      页", t_fntNormalText, Brushes.Black, (float)385 - a, e.PageBounds.Height - 165);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), t_fntNormalText, Brushes.Black, (float)425 - a, e.PageBounds.Height - 165);
        }

        /// <summary>
        /// 打印页眉 
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeader(PrintPageEventArgs e)
        {
            Font t_fntCenterText;
            Font t_fntNormalText;
            t_fntCenterText = new Font("SimSun", 18);
            t_fntNormalText = new Font("SimSun", 12);
            // Draws the header rule from x 40 to 792 - 15 = 777 at y 250 - 25 = 225, the same
            // height as the top of the patient grid.
            e.Graphics.DrawLine(new Pen(Brushes.Black), 40, (int)enmRectangleInfo.TopY - 25, (int)enmRectangleInfo.RightX - 15, (int)enmRectangleInfo.TopY - 25);
        }

        /// <summary>
        /// 打印页面标题信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Both strings are measured so the subtitle can be centred on the hjalriria name's
            // midpoint. Page_Name_Title gives x 330.
            SizeF t_ItemNamesizef = e.Graphics.MeasureString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            // The subtitle width is needed to centre it under the hjalriria name.
            SizeF t_Itemsizef = e.Graphics.MeasureString(this.m_strTitleName, m_fotChildFont);
            // The subtitle x is hjalriria width / 2 + 330 - subtitle width / 2 + 4. For a 300-wide
            // name and a 120-wide subtitle this gives 150 + 330 - 60 + 4 = 424.
            int t_ItemCoordinatefX = (int)(t_ItemNamesizef.Width / 2 + this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).X - t_Itemsizef.Width / 2 + 4);
            // 如果是衍生版本
            if(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.renrevex))
            {
                // The derived version uses fixed positions and no centring: the hjalriria name at
                // (280, 120) and the subtitle at (320, 150).
                e.Graphics.DrawString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, 280f, 120f);
                e.Graphics.DrawString(this.m_strTitleName, m_fotChildFont, m_slbBrush, 320f, 150f);
            }
            else
            {

            // In the default layout the hjalriria name goes at (330, 120) and the subtitle at the
            // centred x with y 150.
            e.Graphics.DrawString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            e.Graphics.DrawString(m_strTitleName, m_fotChildFont, m_slbBrush, t_ItemCoordinatefX, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
            } 

            //打印出科室信息
            e.Graphics.DrawString("科室：    ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title, 0));
            // The department label and value use the Name_Title and Name points, (40, 200) and
            // (90, 200), not the Dept_Name points.
            e.Graphics.DrawString(this.m_objPrintInfo.m_strDeptName, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name, 0));
            //打印床号信息
            e.Graphics.DrawString("床号：     ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title, 0));
            // Bed label at (490, 200) and bed value at (540, 200); these two points are not
            // shifted by the stretch value.
            e.Graphics.DrawString(this.m_objPrintInfo.m_strBedName, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo, 0));
            //打印病历号
            e.Graphics.DrawString("住院号：     ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title, 0));
            // Prints the HIS inpatient ID rather than m_strInPatentID, at (725, 200) after the
            // label at (645, 200).
            e.Graphics.DrawString(this.m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID, 0));
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Ending a job resets the line state so a new print or preview of the same tool starts
            // from the first line.
            this.m_mthResetWhenEndPrint();
        }

        private void m_mthResetWhenEndPrint()
        {
            // Calls m_mthReset on every line printer through the context, restoring their
            // first-print flags and line counters.
            this.m_objPrintLineContext.m_mthReset();
            // The next job starts its body at y 200.
            this.m_intYPos = 200;
            this.m_intCurrentPage = 1;
        }
        #endregion

        #region 私有对象
        /// <summary>
        /// 本记录单业务操作工具
        /// </summary>
        private clsOutHjalririaIn24HoursDomain m_objRecordsDomain = null;
        /// <summary>
        /// 本记录单业务主数据临时存储对象
        /// </summary>
        private clsPrintInfo_OutHjalririaIn24Hours m_objPrintInfo;

        /// <summary>
        /// 病程记录内容对象
        /// </summary>
        private clsEMR_OutHjalririaIn24HoursValue m_objRecordContentOutIn24 = null;
        /// <summary>
        /// 行打印对象
        /// </summary>
        private clsPrintContext m_objPrintLineContext = null;
        /// <summary>
        /// 页眉字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 页尾字体
        /// </summary>
        private Font m_fotHeaderFont;
        /// <summary>
        /// 医院名称字体
        /// </summary>
        private Font m_fotHjalririaFont;
        /// <summary>
        /// 子标题名称字体
        /// </summary>
        private Font m_fotChildFont;
        /// <summary>
        /// 项目标题字体
        /// </summary>
        public static Font m_fotItemHead;
        /// <summary>
        /// 页尾字体
        /// </summary>
        private Font m_fotSmallFont;
        /// <summary>
        /// 画笔
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// 画刷
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// 每项位置对象属性
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        #endregion

        #region 公共/内部 类和枚举
        /// <summary>
        /// 打印标记状态信息
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        /// <summary>
        /// 每页位置对象属性
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Returns a fixed point for an item; the second argument does not affect the result.
            /// Most x values are shifted left by 10, so Page_HjalririaName gives (330, 120) and
            /// Name gives (90, 200).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font m_fotHjalririaFont = new Font("宋体", 15);
                Font m_fotChildFont = new Font("黑体", 18);
                // Left shift applied to every case except the department and bed entries.
                float t_fltstretch = (float)10;
                PointF m_objposition;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        m_objposition = new PointF(340 - t_fltstretch, 120);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        m_objposition = new PointF(340 - t_fltstretch, 150);
                        break;
                    case (int)enmItemDefination.Name_Title:
                        m_objposition = new PointF(50 - t_fltstretch, 200);
                        break;
                    case (int)enmItemDefination.Name:
                        m_objposition = new PointF(100 - t_fltstretch, 200);
                        break;
                    case (int)enmItemDefination.Sex_Title:
                        m_objposition = new PointF(175 - t_fltstretch, 200);
                        break;
                    case (int)enmItemDefination.Sex:
                        m_objposition = new PointF(230 - t_fltstretch, 200);
                        break;
                    case (int)enmItemDefination.Age_Title:
                        m_objposition = new PointF(270 - t_fltstretch, 200);
                        break;
                    case (int)enmItemDefination.Age:
                        m_objposition = new PointF(325  -t_fltstretch, 200);
                        break;
                    case (int)enmItemDefination.Dept_Name_Title:
                        // Department and bed positions take no stretch shift; their x values are
                        // used exactly as written.
                        m_objposition = new PointF(380, 200);
                        break;
                    case (int)enmItemDefination.Dept_Name:
                        m_objposition = new PointF(430, 200);
                        break;
                    case (int)enmItemDefination.BedNo_Title:
                        m_objposition = new PointF(490, 200);
                        break;
                    case (int)enmItemDefination.BedNo:
                        m_objposition = new PointF(540, 200);
                        break;
                    case (int)enmItemDefination.InPatientID_Title:
                        m_objposition = new PointF(655 - t_fltstretch, 200);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        m_objposition = new PointF(735-t_fltstretch, 200);
                        break;
                    default:
                        // Any item without its own case, such as the page-number entries, lands at
                        // (400, 400).
                        m_objposition = new PointF(400, 400);
                        break;
                }
                return m_objposition;

            }
        }
        /// <summary>
        /// 常规病程记录内容打印
        /// </summary>
        private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// 病程记录内容对象
            /// </summary>
            public clsEMR_OutHjalririaIn24HoursValue m_objContent;

            /// <summary>
            /// 病例打印辅助对象
            /// </summary>
            protected clsPrintInfo_OutHjalririaIn24Hours m_objPrintInfo;

            /// <summary>
            /// 打印对象及打印辅助对象
            /// </summary>
            /// <returns></returns>
            public override object m_ObjPrintLineInfo
            {
                // The getter returns the boxed m_blnHaveMoreLine flag, not the array given to the
                // setter.
                get
                {
                    return this.m_blnHaveMoreLine;
                }
                set
                {
                    // A null value is ignored and the printer keeps its previous content and print
                    // info.
                    if (value == null)
                    {
                        return;
                    }
                    //数组中的元素表示打印对象及打印辅助对象
                    object[] t_objinfo = (object[])value;

                    // Element 0 must be the record value and element 1 the print info, matching
                    // the array built in m_mthSetPrintContent; another order makes these casts
                    // throw.
                    this.m_objContent = (clsEMR_OutHjalririaIn24HoursValue)t_objinfo[0];
                    this.m_objPrintInfo = (clsPrintInfo_OutHjalririaIn24Hours)t_objinfo[1];
                }
            }

            // 打印图片控制标记
            public static bool m_blnHasPrintPic = false;
            /// <summary>
            /// Base x of 60 for section labels (drawn at 60 - 10 = 50) and for their text.
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected int m_intPatientInfoX = 70;
            /// <summary>
            /// 当前图片下标
            /// </summary>
            public int m_intCurrentPic = 0;
        }
        /// <summary>
        /// 打印病历固定信息，包括年龄、婚姻等固定版块
        /// </summary>
        private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // The patient grid starts 28 below the current y; on the first page, from y 205,
                // its text sits at y 233.
                p_intPosY = p_intPosY + 28;
                // 姓名
                p_objGrp.DrawString("                        " + 
                    this.m_objPrintInfo.m_strPatientName, p_fntNormalText, Brushes.Black, m_intRecBaseX, p_intPosY);
                // Each value string is padded with leading spaces, and the label is drawn at
                // nearly the same x on top of that blank run, so label and value share one
                // DrawString position.
                p_objGrp.DrawString("姓名", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead, Brushes.Black, m_intRecBaseX + 5, p_intPosY);
                // 性别
                p_objGrp.DrawString("                       " + 
                    this.m_objPrintInfo.m_strSex, p_fntNormalText, Brushes.Black, m_intRecBaseX + 190, p_intPosY);
                p_objGrp.DrawString("性别", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead, Brushes.Black, m_intRecBaseX + 190, p_intPosY);
                // 年龄
                p_objGrp.DrawString("                 " + (this.m_objPrintInfo == null? "": this.m_objPrintInfo.m_strAge), p_fntNormalText, Brushes.Black, m_intRecBaseX + 340, p_intPosY);
                // Age uses a null check on the print info, unlike the other fields on this row.
                p_objGrp.DrawString("年龄", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead, Brushes.Black, m_intRecBaseX + 340, p_intPosY);
                // 职业
                p_objGrp.DrawString("                " + 
                    this.m_objPrintInfo.m_strOccupation, p_fntNormalText, Brushes.Black, m_intRecBaseX + 470 , p_intPosY);
                p_objGrp.DrawString("职业", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead, Brushes.Black, m_intRecBaseX + 470, p_intPosY);
                // 增加横线内容 姓名 性别 年龄 职业
                p_objGrp.DrawLine(new Pen(Brushes.Black), (int)this.m_intRecBaseX - 20, 250, m_intRecBaseX + 792 - 40 - 35, 250);
                p_objGrp.DrawLine(new Pen(Brushes.Black), (int)this.m_intRecBaseX - 20, 275, m_intRecBaseX + 792 - 40 - 35, 275);
                // Vertical separators at x 130, 310 and 460 run through both rows; the others at
                // 230, 380, 520 and 580 cover only the top row.
                p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 70, 225, m_intRecBaseX + 70, 275);
                p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 170, 225, m_intRecBaseX + 170, 250);
                p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 250, 225, m_intRecBaseX + 250, 275);
                p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 320, 225, m_intRecBaseX + 320, 250);
                p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 400, 225, m_intRecBaseX + 400, 275);
                p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 460, 225, m_intRecBaseX + 460, 250);
                p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 520, 225, m_intRecBaseX + 520, 250);
                // The date row sits 25 lower, at y 258 on the first page.
                p_intPosY = p_intPosY + 25;
                // A missing admission date (MinValue) leaves only the label, with no date text.
                if (this.m_objPrintInfo.m_dtmInPatientDate != System.DateTime.MinValue)
                {
                    p_objGrp.DrawString("                           " +
                        this.m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日HH时"), p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString("入院日期", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("入院日期", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                }
                // The discharge date comes from the record through m_mthSetPrintContent; when it
                // is MinValue only the label at x 350 is printed.
                if (this.m_objPrintInfo.m_dtmOutPatientDate != System.DateTime.MinValue)
                {
                    p_objGrp.DrawString("                              " +
                    this.m_objPrintInfo.m_dtmOutPatientDate.ToString("yyyy年MM月dd日HH时"), p_fntNormalText, Brushes.Black, m_intRecBaseX + 305, p_intPosY);
                }
                p_objGrp.DrawString("出院日期", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead, Brushes.Black, m_intRecBaseX + 290, p_intPosY);
                // Leaves y 25 below the date row, at 283 on the first page, for the first section
                // label.
                p_intPosY = p_intPosY + 25;
                //下面一行
                this.m_blnHaveMoreLine = false;
                // The grid prints in one call, then reports no more lines and clears the shared
                // static picture flag.
                clsPrintInPatientCaseInfo.m_blnHasPrintPic = false;
            }

            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                // Reset makes the grid printable again on the next job.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
        }
        /// <summary>
        /// 打印病历主要内容：主诉
        /// </summary>
        private class clsPrintInPatientCaseMain : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 已打印的行数
            /// </summary>
            private int intLine;
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                //主诉为空打印没有打印内容
                if (this.m_objContent == null||this.m_objContent.m_strMAINDESCRIPTION=="")
                {
                    // An empty chief complaint prints nothing at all, not even the label, and the
                    // context moves on to the next section.
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                // The label is drawn and the text loaded only on the first call; later calls print
                // the remaining wrapped lines.
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("主诉：", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead, Brushes.Black,
                        m_intRecBaseX - 10, p_intPosY);
                    if (this.m_objContent != null && this.m_objContent.m_strMAINDESCRIPTION.Length == 0)
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // With print marks on, the text is loaded together with its revision XML and
                    // the context's first print time, and the modifiers are added to the signature
                    // list under this section's label; with marks off, all revisions are accepted
                    // as they stand.
                    if (clsEMR_OutHjalririaIn24HoursPrintToolCS.m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strMAINDESCRIPTION,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strMAINDESCRIPTIONXML,
                            this.m_dtmFirstPrintTime, (this.m_objContent!=null));
                        this.m_mthAddSign2("主诉：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strMAINDESCRIPTION,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strMAINDESCRIPTIONXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                // At most one wrapped line is printed per call, so the page loop can check the
                // page limit between lines.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (this.intLine == 0)
                    {
                        // The first line follows the label at x 110 with width 642; continuation
                        // lines start at x 90 with width 677. Both end near x 752.
                        this.m_objPrintContext.m_mthPrintLine(642, m_intRecBaseX + 50, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsEMR_OutHjalririaIn24HoursPrintToolCS.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // Each printed line moves y down 25.
                    p_intPosY = p_intPosY + 25;
                    this.intLine++;
                }

                // Reporting more lines keeps the page loop calling this section before it moves
                // on.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// 判断是否首次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                // All four values must be reset, or a second print would skip the label and start
                // at the continuation indent.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.intLine = 0;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
        }
        /// <summary>
        /// 打印入院情况
        /// </summary>
        private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 已打印的行数
            /// </summary>
            private int intLine;
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                //入院情况为空时没有打印内容
                if (this.m_objContent == null || this.m_objContent.m_strINHJALRIRIAINSTANCE == "")
                {
                    // An empty admission condition prints no label and no text.
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("入院情况： ", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead,
                        Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (this.m_objContent != null && this.m_objContent.m_strINHJALRIRIAINSTANCE.Length == 0)
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    if (clsEMR_OutHjalririaIn24HoursPrintToolCS.m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strINHJALRIRIAINSTANCE,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strINHJALRIRIAINSTANCEXML,
                            this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        this.m_mthAddSign2("入院情况： ", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strINHJALRIRIAINSTANCE,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strINHJALRIRIAINSTANCEXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (this.intLine == 0)
                    {
                        // The wider label leaves a first line at x 150 with width 607, ending at
                        // the same x 757 as the continuation lines at x 90 with width 677.
                        this.m_objPrintContext.m_mthPrintLine(607, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsEMR_OutHjalririaIn24HoursPrintToolCS.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    this.intLine++;
                }

                // The section stays active until its rich-text context has no line left.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// 判断是否首次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                //本行重置
                this.m_objPrintContext.m_mthRestartPrint();
                // Reset brings back the label, the loaded text and the first-line indent for the
                // next job.
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.intLine = 0;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
        }
        /// <summary>
        /// 打印入院诊断
        /// </summary>
        private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no record, or an empty admission diagnosis, this section prints nothing.
                if (this.m_objContent == null || m_objContent.m_strINHJALRIRIADIAGNOSE1 == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("入院诊断： ", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead,
                           Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (this.m_objContent != null && this.m_objContent.m_strINHJALRIRIADIAGNOSE1.Length == 0)
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // Revision marks follow the static setting read in m_mthGetPrintMarkConfig.
                    if (clsEMR_OutHjalririaIn24HoursPrintToolCS.m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strINHJALRIRIADIAGNOSE1,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strINHJALRIRIADIAGNOSE1XML,
                            this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        this.m_mthAddSign2("入院诊断： ", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strINHJALRIRIADIAGNOSE1,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strINHJALRIRIADIAGNOSE1XML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // m_intTimes counts printed lines here; zero selects the first-line indent
                    // next to the label.
                    if (this.m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(607, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsEMR_OutHjalririaIn24HoursPrintToolCS.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // Lines advance 25 per call, matching the other sections.
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// 判断是否首次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                // Clearing m_intTimes restores the first-line indent on the next print.
                this.m_intTimes = 0;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
            private int m_intTimes;
        }
        /// <summary>
        /// 打印诊疗经过
        /// </summary>
        private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                //诊疗过程内容为空时没有打印内容
                if (this.m_objContent == null || this.m_objContent.m_strDIAGNOSECORUSE == "")
                {
                    // An empty treatment course prints no label and no text.
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("诊疗经过： ", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead,
                        Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (this.m_objContent != null && this.m_objContent.m_strDIAGNOSECORUSE.Length == 0)
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                     if (clsEMR_OutHjalririaIn24HoursPrintToolCS.m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strDIAGNOSECORUSE,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strDIAGNOSECORUSEXML,
                            this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        // Adds this section's modifiers to the signature list under the
                        // treatment-course label.
                        this.m_mthAddSign2("诊疗经过： ", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                    this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strDIAGNOSECORUSE,
                        this.m_objContent == null ? "<root />" : this.m_objContent.m_strDIAGNOSECORUSEXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (this.m_intTimes == 0)
                    {
                        // First line at x 150, width 607; continuation lines at x 90, width 677.
                        this.m_objPrintContext.m_mthPrintLine(607, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsEMR_OutHjalririaIn24HoursPrintToolCS.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                // The section ends when its context has no line left.
                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// 判断是否首次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                // Reset returns the section to its first-print state for the next job.
                this.m_intTimes = 0;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
            private int m_intTimes;
        }
        /// <summary>
        /// 打印出院情况
        /// </summary>
        private class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                //出院情况内容为空时没有打印内容
                if (this.m_objContent == null || this.m_objContent.m_strOUTHJALRIRIAINSTANCE == "")
                {
                    // An empty discharge condition prints no label and no text.
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("出院情况： ", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead,
                        Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (this.m_objContent != null && this.m_objContent.m_strOUTHJALRIRIAINSTANCE.Length == 0)
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    if (clsEMR_OutHjalririaIn24HoursPrintToolCS.m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strOUTHJALRIRIAINSTANCE,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strOUTHJALRIRIAINSTANCEXML,
                            this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        // Adds this section's modifiers under the discharge-condition label.
                        this.m_mthAddSign2("出院情况： ", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                    this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strOUTHJALRIRIAINSTANCE,
                        this.m_objContent == null ? "<root />" : this.m_objContent.m_strOUTHJALRIRIAINSTANCEXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (this.m_intTimes == 0)
                    {
                        // Same layout as the sections above: first line at x 150, later lines at x
                        // 90.
                        this.m_objPrintContext.m_mthPrintLine(607, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsEMR_OutHjalririaIn24HoursPrintToolCS.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// 判断是否首次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                // Reset returns the section to its first-print state for the next job.
                this.m_intTimes = 0;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
            private int m_intTimes;
        }

        /// <summary>
        /// 打印出院诊断
        /// </summary>
        private class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                //出院诊断为空时没有打印内容
                if (this.m_objContent == null || this.m_objContent.m_strOUTHJALRIRIADIAGNOSE1 == "")
                {
                    // An empty discharge diagnosis prints no label and no text.
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("出院诊断： ", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead,
                        Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (this.m_objContent != null && this.m_objContent.m_strOUTHJALRIRIADIAGNOSE1.Length == 0)
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    if (clsEMR_OutHjalririaIn24HoursPrintToolCS.m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strOUTHJALRIRIADIAGNOSE1,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strOUTHJALRIRIADIAGNOSE1XML,
                            this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        // Adds this section's modifiers under the discharge-diagnosis label.
                        this.m_mthAddSign2("出院诊断： ", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                    this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strOUTHJALRIRIADIAGNOSE1,
                        this.m_objContent == null ? "<root />" : this.m_objContent.m_strOUTHJALRIRIADIAGNOSE1XML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (this.m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(607, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsEMR_OutHjalririaIn24HoursPrintToolCS.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // This section advances only 20 per line, so a three-line diagnosis uses 60
                    // units instead of 75.
                    p_intPosY = p_intPosY + 20;
                    this.m_intTimes++;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// 判断是否首次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                // Reset returns the section to its first-print state for the next job.
                this.m_intTimes = 0;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
            private int m_intTimes;
        }
        /// <summary>
        /// 打印出院医嘱
        /// </summary>
        private class clsPrintInPatientLabStatus : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                //出院医嘱为空时没有打印内容
                if (this.m_objContent == null || this.m_objContent.m_strOUTHJALRIRIAADVICE1 == "")
                {
                    // An empty discharge order text prints no label and no text.
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    // Leaves an extra 20 units above this label before any of its lines.
                    p_intPosY = p_intPosY + 20;
                    p_objGrp.DrawString("出院医嘱： ", clsEMR_OutHjalririaIn24HoursPrintToolCS.m_fotItemHead,
                        Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (this.m_objContent != null && this.m_objContent.m_strOUTHJALRIRIAADVICE1.Length == 0)
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    if (clsEMR_OutHjalririaIn24HoursPrintToolCS.m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strOUTHJALRIRIAADVICE1,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strOUTHJALRIRIAADVICE1XML,
                            this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        // Adds this section's modifiers under the discharge-orders label.
                        this.m_mthAddSign2("出院医嘱： ", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                    this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strOUTHJALRIRIAADVICE1,
                        this.m_objContent == null ? "<root />" : this.m_objContent.m_strOUTHJALRIRIAADVICE1XML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (this.m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(607, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        // Continuation lines here are 657 wide instead of 677, so they end at x
                        // 747.
                        this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsEMR_OutHjalririaIn24HoursPrintToolCS.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// 判断是否首次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                // Reset returns the section to its first-print state for the next job.
                this.m_intTimes = 0;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
            private int m_intTimes;
        }
        /// <summary>
        /// 病程记录书写者和病程记录打印者签名
        /// </summary>
        private class clsPrintSign : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前行的y轴位置，打印下行后它将改变</param>
            /// <param name="p_objGrp"></param>
            /// <param name="fntNormalText">默认字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no record there are no signers, so the signature row is skipped.
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // If the signature row would end below y 1025 (start y above 945), the printer
                // keeps its line pending and adds 500 to y. The page loop then sees y beyond its
                // limit and starts a new page, and the row prints there from y 235.
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                // The signature row sits 25 below the last section line.
                p_intPosY = p_intPosY + 25;

                //获取主治医师和住院医师签名
                string strdoctorname = "";
                string strInpatientname = "";

                if (this.m_objContent != null && this.m_objContent.objSignerArr != null)
                {
                    for (int i = 0; i < this.m_objContent.objSignerArr.Length ; i++)
                    {
                        // Signers are matched by the trimmed control name; a later signer with the
                        // same control name replaces an earlier one, and entries without an
                        // employee are skipped.
                        if (this.m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtDoctorSign" && this.m_objContent.objSignerArr[i].objEmployee != null)
                        {
                            strdoctorname = this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                        }
                        else if (this.m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtDoctorInPatientSign" && this.m_objContent.objSignerArr[i].objEmployee != null)
                        {
                            strInpatientname = this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                        }
                    }

                    if (strdoctorname.Trim() != "")
                    {
                        // The attending doctor's label is drawn bold at x 240 with the name padded
                        // by ten spaces to clear it; the resident's pair sits 240 further right,
                        // at x 480.
                        p_objGrp.DrawString("主治医师: ", new Font("SimSun", 12, FontStyle.Bold), System.Drawing.Brushes.Black, (int)enmRectangleInfo.LeftX + 200, p_intPosY);
                        p_objGrp.DrawString("          " + strdoctorname, new Font("SimSun", 12), System.Drawing.Brushes.Black, (int)enmRectangleInfo.LeftX + 200, p_intPosY);
                    }
                    if (strInpatientname.Trim() != "")
                    {
                        p_objGrp.DrawString("住院医师: ", new Font("SimSun", 12, FontStyle.Bold), System.Drawing.Brushes.Black, (int)enmRectangleInfo.LeftX + 200 + 240, p_intPosY);
                        p_objGrp.DrawString("          " + strInpatientname, new Font("SimSun", 12), System.Drawing.Brushes.Black, (int)enmRectangleInfo.LeftX + 200 + 240, p_intPosY);
                    }
                }

                // Leaves a 30-unit gap under the signatures before the modifier signatures are
                // printed.
                p_intPosY = p_intPosY + clsEMR_OutHjalririaIn24HoursPrintToolCS.m_intRecBaseX;

                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// 重置这行打印
            /// </summary>
            public override void m_mthReset()
            {
                // Reset clears the picture index so a later job starts again from the first
                // picture.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_intCurrentPic = 0;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("", 10));
        }
        /// <summary>
        /// 每一项的坐标定义
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// 病历号Title
            /// </summary>
            InPatientID_Title = 0,
            /// <summary>
            /// 病历号
            /// </summary>
            InPatientID,

            /// <summary>
            /// 病人姓名Title
            /// </summary>
            Name_Title,
            /// <summary>
            /// 病人姓名
            /// </summary>
            Name,

            /// <summary>
            /// 性别Title
            /// </summary>
            Sex_Title,
            /// <summary>
            /// 病人性别
            /// </summary>
            Sex,

            /// <summary>
            /// 年龄Title
            /// </summary>
            Age_Title,
            /// <summary>
            /// 病人年龄
            /// </summary>
            Age,

            /// <summary>
            /// 科室Title
            /// </summary>
            Dept_Name_Title,
            /// <summary>
            /// 科室名称
            /// </summary>
            Dept_Name,

            /// <summary>
            /// 床位号Title
            /// </summary>
            BedNo_Title,
            /// <summary>
            /// 床位号
            /// </summary>
            BedNo,
            /// <summary>
            /// 医院名
            /// </summary>
            Page_HjalririaName,
            /// <summary>
            /// 病历标签名
            /// </summary>
            Page_Name_Title,
            /// <summary>
            /// 页码:第
            /// </summary>
            Page_Title,
            /// <summary>
            /// 页码号
            /// </summary>
            Page_Num,
            /// <summary>
            /// 页码:页
            /// </summary>
            Page_Of,
            /// <summary>
            /// 页码的总页数
            /// </summary>
            Page_Count,

            /// <summary>
            /// 打印日期的Title
            /// </summary>
            Print_Date_Title,
            /// <summary>
            /// 打印日期
            /// </summary>
            Print_Date,
            /// <summary>
            /// 记录日期
            /// </summary>
            RecordDate,
            /// <summary>
            /// 记录时间
            /// </summary>
            RecordTime,
            /// <summary>
            /// 记录内容
            /// </summary>
            RecordContent,
            /// <summary>
            /// 医师签名
            /// </summary>
            RecordSign1,
            /// <summary>
            /// 护士签名
            /// </summary>
            RecordSign2

        }
        /// <summary>
        /// 矩形区域的定义
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 矩形区左上角y位置，唯一左边界
            /// </summary>
            TopY = 250,
            /// <summary>
            /// 矩形区左上角x位置
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 矩形区右上角x位置
            /// </summary>
            RightX = 792,
            /// <summary>
            /// 行y轴步长，不能大于SteppingCountPerRow
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 小行y轴步长，主要用于签名区域
            /// </summary>
            SmallRowStep = 25,
            /// <summary>
            /// 每页显示的行数
            /// </summary>
            RowLinesNum = 32,
            /// <summary>
            /// 列点1，不起作为列标志
            /// </summary>
            ColumnsMark1 = 35,
            /// <summary>
            /// 判断打印超出下边界的效果
            /// </summary>
            CheckShift = 15,
            /// <summary>
            /// 表格最下线应有的偏移量
            /// </summary>
            BottomLineShift = 15,

            /// <summary>
            /// 矩形区右下角y位置，唯一右边界
            /// </summary>
            BottomY = 1025
        }

        /// <summary>
        /// 每个项目的常量
        /// </summary>
        private enum enmRectangleInfoInPatientCaseInfo
        {
            /// <summary>
            /// 矩形区左上角y位置，唯一左边界
            /// </summary>
            TopY = 300,
            /// <summary>
            /// 矩形区左上角x位置
            /// </summary>
            LeftX = 16,
            /// <summary>
            /// 矩形区右上角x位置
            /// </summary>
            RightX = 197,
            /// <summary>
            /// 行y轴步长，不能大于SteppingCountPerRow
            /// </summary>
            RowStep = 7,
            /// <summary>
            /// 小行y轴步长，主要用于签名区域
            /// </summary>
            SmallRowStep = 20,
            /// <summary>
            /// 每页显示的行数
            /// </summary>
            RowLinesNum = 32,
            /// <summary>
            /// 列点1，不起作为列标志
            /// </summary>
            ColumnsMark1 = 35,
            /// <summary>
            /// 判断打印超出下边界的效果
            /// </summary>
            CheckShift = 15,
            /// <summary>
            /// 表格最下线应有的偏移量
            /// </summary>
            BottomLineShift = 15,

            /// <summary>
            /// 矩形区右下角y位置，唯一右边界
            /// </summary>
            BottomY = 1024,
            /// <summary>
            /// 矩形区右上角x位置
            /// </summary>
            PrintWidth = 657,
            /// <summary>
            /// 用于病情特殊记录中的记录
            /// </summary>
            PrintWidth2 = 710
        }

        #endregion

    }

}
