/*
 * Prints a death record form for one inpatient through the infPrintRecord interface. A caller
 * either passes the patient and record open date to m_mthSetPrintInfo, or passes a ready
 * clsPrintInfo_DeathRecord to m_mthSetPrintContent. On the database path, m_objGetPrintInfo then
 * loads the saved record once. Each m_mthPrintPage call draws the patient header and frame, then
 * pulls lines from a clsPrintContext built from nested item classes in a fixed order, and each
 * item moves a shared Y coordinate through a ref argument. A page breaks once Y passes 1005 with
 * lines left, and m_mthEndPrint stores the first print time after an uncancelled job on a record
 * that has never been printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Per-job state lives in fields. m_intYPos and m_intCurrentPage carry over between page calls,
    /// and m_blnWantInit and m_blnIsFromDataSource decide whether the record is read from the
    /// database and whether printing saves anything back.
    /// </summary>
    public class clsDeathrecordPrintTool_CP : infPrintRecord
    {
        //病床记录的左边坐标基础
        private const int m_intRecBaseX = 30;

        #region 成员变量
        /// <summary>
        /// Created only by m_mthInitPrintContent when the patient has an inpatient ID and an open
        /// date. m_mthEndPrint reuses this same instance to write the first print date.
        /// </summary>
        clsDeathRecordDomain m_objRecordsDomain;
        /// <summary>
        /// Holds everything the pages print: the header fields and, in m_objRecordContent, the
        /// loaded record. m_mthSetPrintInfo builds it, or m_mthSetPrintContent receives it whole.
        /// </summary>
        private clsPrintInfo_DeathRecord m_objPrintInfo;
        /// <summary>
        /// The same object that is stored in m_objPrintInfo.m_objRecordContent. m_mthSetPrintValue
        /// reads it for a saved first print date.
        /// </summary>
        private clsDeadRecord_VO m_objRecordContent;
        /// <summary>
        /// Set only by m_mthSetPrintInfo. The title block reads native place, occupation and
        /// marriage from it and prints blanks when it is null.
        /// </summary>
        private clsEmrPatient_VO m_objPatient;
        //首次打印时间变量
        DateTime dtmFirstPrintTime;
        /// <summary>
        /// Cleared only by m_mthSetPrintContent. While it is false, m_objGetPrintInfo returns the
        /// given info object untouched and m_mthEndPrint saves nothing.
        /// </summary>
        private bool m_blnIsFromDataSource = true;				//此印是从数据库读取数据源的数据(否则是从外部设置数据源)
        /// <summary>
        /// Because this is static, the value from the latest m_mthGetPrintMarkConfig call is shared
        /// by every instance. The admission and death diagnosis items read it while printing.
        /// </summary>
        public static bool m_blnIsPrintMark = true;				//是否打印修改标记
        /// <summary>
        /// Rebuilt by every call of the private m_mthSetPrintContent(record, date).
        /// m_mthPrintPageSub dereferences it, so one of the setup paths must run before the first
        /// page is printed.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;			//用以打印输出的上下文句柄
        /// <summary>
        /// True means the record still has to be loaded. m_mthSetPrintInfo sets it, and
        /// m_mthInitPrintContent or m_mthSetPrintContent clears it, so m_objGetPrintInfo triggers
        /// at most one load per setup.
        /// </summary>
        private bool m_blnWantInit = true;						//是否已经初始化
        private DateTime m_dtmOutDate = DateTime.MinValue;      //结束日期
        /// <summary>
        /// The key for both the record read and the first print date update. It is empty when no
        /// patient was given.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Printed in the footer. It rises by one at each page break and goes back to 1 after the
        /// last page of a job.
        /// </summary>
        private int m_intCurrentPage = 1;                       //当前页码
        /// <summary>
        /// Y starts at 205 on page one and at 235 on later pages. The item classes change it
        /// through a ref argument, and a value past 1005 with lines still left ends the page.
        /// </summary>
        private int m_intYPos = 205;                            //当前打印的y坐标
        #endregion

        #region 磅礴字体结构
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        /// <summary>
        /// Also measured in m_mthPrintTitleInfo so the department title can be centred under the
        /// hjalriria name.
        /// </summary>
        private Font m_fotHjalririaFont;
        /// <summary>
        /// The department title is measured with this 18 pt bold font before it is drawn, so the
        /// centring uses the same width that is printed.
        /// </summary>
        private Font m_fotChildFont;
        /// <summary>
        /// Static like m_blnIsPrintMark, so each m_mthInitPrintTool call replaces it for every
        /// instance.
        /// </summary>
        public static Font m_fotItemHead;
        private Font m_fotSmallFont;
        //侧线轮函
        //绘图器工具
        private Pen m_GridPen;
        //文字刷子
        private SolidBrush m_slbBrush;
        //边距等轮函
        private clsPrintPageSettingForRecord m_objPageSetting;
        #endregion

        #region 构造函数
        /// <summary>
        /// Creates no drawing resources. m_mthInitPrintTool must run before printing so that the
        /// fonts, pen, brush and coordinate table exist.
        /// </summary>
        public clsDeathrecordPrintTool_CP()
        {
        }
        #endregion

        #region 公开函数
        /// <summary>
        /// 设置打印参数
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Switches back to the database path and asks for a fresh load, so the next
            // m_objGetPrintInfo rereads the record for this patient and open date.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            this.m_objPatient = p_objPatient;
            // A new info object on each call, so values left by an earlier patient or by
            // m_mthSetPrintContent never carry over.
            this.m_objPrintInfo = new clsPrintInfo_DeathRecord();
            if (m_objPatient != null)
            {
                string strBedNo;
                string strDepetName;
                string strAreaName;
                clsMessageDomain objMessageDomain = new clsMessageDomain();
                // Looks up bed, department and area for this registration at the open date. The
                // three output strings are tested together below.
                objMessageDomain.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedNo, out strDepetName, out strAreaName);
                // The looked-up values are used only when all three are non-empty; otherwise all
                // three come from the patient object, so the two sources are never mixed. For
                // example, an empty area alone makes the patient's code, department and area print
                // instead.
                if (strBedNo != "" && strDepetName != "" && strAreaName != "")
                {
                    m_objPrintInfo.m_strBedName = strBedNo;
                    m_objPrintInfo.m_strDeptName = strDepetName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
                }
                else
                {
                    m_objPrintInfo.m_strBedName = m_objPatient.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
            }
            else
            {
                // With no patient the header fields stay blank. m_strInPatentID is also set empty
                // below, which later skips the record read and the first-print save.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = m_objPatient != null ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "";
            // Both this admission date and m_dtmHISInDate take the patient's HIS admission date.
            // MinValue, used when there is no patient, makes the dates row print an empty
            // admission date.
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";

            this.m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;

            // The mark setting is reread on every setup, so a changed system setting takes effect
            // the next time print info is set.
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// 从配置表中取出在打印时是否打印出修改增补之前的内容
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Setting 3012 is looked up for the current hjalriria's ID.
            string result = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only the exact string "0" turns marks off. Any other result keeps them on.
            if (result == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the null check, so even a call that fails here stops
            // m_objGetPrintInfo from trying the load again.
            m_blnWantInit = false;

            // m_mthSetPrintInfo has to run first. Otherwise this shows a message and returns,
            // leaving the content and the context as they were.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // Passed by ref to the domain read, which fills it. The cast below then needs the
            // result to be a clsDeadRecord_VO.
            clsTrackRecordContent objRecordContent = new clsTrackRecordContent();
            // A missing inpatient ID or an open date of MinValue skips the database read entirely.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)  //若患者未入院或未开病历
            {
                m_objRecordContent = null;
            }
            else
            {
                m_objRecordsDomain = new clsDeathRecordDomain();
                // The open date is sent as a "yyyy-MM-dd HH:mm:ss" string. m_mthEndPrint formats
                // it the same way for the update, so both calls address the same record.
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objRecordContent);
                // A failed or empty read leaves the record null, so each print item ends at once.
                m_objRecordContent = lngRes <= 0 ? null : (clsDeadRecord_VO)objRecordContent;
            }
            // The record is also stored in the info object, because the item classes and
            // m_mthEndPrint read it from there.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;

            // Order matters here. m_mthSetPrintValue reads m_objRecordContent, so it must follow
            // the assignment above, and the line context is built last from the final values.
            m_mthSetPrintValue();
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
            m_blnIsFromDataSource = true;
        }

        /// <summary>
        /// Chooses the time to save as the first print. A record that already has a stored first
        /// print date keeps that date. A record never printed gets the current time taken here at
        /// setup, not at the end of the print job.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            //首次打印时间控制
            dtmFirstPrintTime = DateTime.Now;
            //首次打印时间以数据库值为准
            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// 设置病人出院信息
        /// </summary>
        /// <param name="p_dtmOutDate"></param>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            m_dtmOutDate = p_dtmOutDate;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objPrintContent">打印内容的RecordContent对象</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Cleared first, even when the argument is rejected below.
            m_blnWantInit = false;

            // The check compares the runtime type name, so only clsPrintInfo_DeathRecord itself
            // passes and a subclass is rejected.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_DeathRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            #region  初始化参数
            //声明此类的
            this.m_blnIsFromDataSource = false;

            //获得对象
            m_objPrintInfo = (clsPrintInfo_DeathRecord)p_objPrintContent;
            // The record comes from the caller's info object. When it is null, every item ends on
            // its first call and only the frame, header and rules print.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            #endregion
            // Reads the m_objRecordContent set just above to choose the first print time.
            m_mthSetPrintValue();
            //根据病历内容取得病人打印信息
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }
        #endregion

        #region 打印功能函数
        /// <summary>
        /// 打印主绘制框
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            // Draws the outer frame from x 40 to 792 and y 190 to 1025, with a rule at y 225
            // closing the header row. The short verticals that follow split only that 190 to 225
            // row into cells for the patient fields printed at y 200.
            e.Graphics.DrawLine(m_GridPen, 40, 190, 40, 1025);
            e.Graphics.DrawLine(m_GridPen, 792, 190, 792, 1025);
            e.Graphics.DrawLine(m_GridPen, 792, 190, 40, 190);
            e.Graphics.DrawLine(m_GridPen, 792, 1025, 40, 1025);
            e.Graphics.DrawLine(m_GridPen, 40, 225, 792, 225);
            e.Graphics.DrawLine(m_GridPen, 95, 190, 95, 225);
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

        #region ---- infPrintRecord 接   口   函   数 成  员 ----
        /// <summary>
        /// Loads lazily. On the database path the first request after m_mthSetPrintInfo loads the
        /// record; on the external path it returns the object that was passed in.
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
                if (m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }
            return this.m_objPrintInfo;
        }

        /// <summary>
        /// Must run before any page is printed. It allocates the header fonts, the grid pen, the
        /// text brush and the coordinate table used by m_mthPrintTitleInfo.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            m_fotItemHead = new Font("宋体", 10.5f, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 10.5f);
            m_fotHjalririaFont = new Font("宋体", 14f, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);
            m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Disposes the title, header and small fonts, the pen and the brush. It then resets Y to
        /// 205 so a later job starts at the top of the first page.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_intYPos = 205;//放于最后
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument is cast to PrintEventArgs, so any other type throws an
            // InvalidCastException.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Called once per page. m_mthPrintPageSub resumes where the previous page stopped,
            // using the Y and page counters kept in fields.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // These early returns skip both the save and m_mthEndPrintSub.
            if (!m_blnIsFromDataSource ||  //数据源非来自数据库 
            m_objPrintInfo.m_strInPatentID == "" ||   //未开始病程
            m_objPrintInfo.m_objRecordContent == null)   //无病历存在
                return;
            //仅当文档为"未被打印过"时，且此次打印结束，未取消打印，才会保存打印状态，保证再开始打印文档一经打印不可再保存
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)//判断时间为最小值
            {   //不返回信息
                // Saves dtmFirstPrintTime, which m_mthSetPrintValue fixed during setup and not at
                // the end of this job.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID,
                    m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Draws one page. The title and frame come first on every page, so each page repeats the
        /// patient header. Lines then print until the items run out or Y passes 1005.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);


            Font tmpFont = new Font("宋体", 10);
            // Each pass asks the context for one more line. The current item draws it and moves
            // m_intYPos through the ref argument.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {//有内容打印则继续打印
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, tmpFont);//打印一行  

                //确认是否能容纳下下一行内容，如果容纳不下，则进行下一页的打印
                if (m_intYPos > 1005 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {//如果此页的y坐标值已大于最大y坐标则开始下一页的打印准备
                    //打印页脚
                    m_mthPrintFoot(e);
                    // HasMorePages makes the printing framework call m_mthPrintPage again. The
                    // return skips the signatures and the reset, which belong only on the last
                    // page.
                    e.HasMorePages = true;
                    // The next page resumes at 235, 10 below the header rule at 225. Page one
                    // reaches the same 235 because the dates item adds 30 to its starting 205.
                    m_intYPos = 235;
                    m_intCurrentPage++;
                    return;
                }
            }
            // Adds 30, the value of the constant m_intRecBaseX, as a gap before the signatures.
            // The same constant is also passed as an item index in m_mthPrintTitleInfo.
            m_intYPos = m_intYPos + m_intRecBaseX;

            //打印签名
            Font LogFont = new Font("", 6f);
            // Signature lines are drawn at x 40 in a 6 pt font, 15 apart, after all content.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, this.m_intYPos, e.Graphics, LogFont);
                m_intYPos = m_intYPos + 15;
            }

            //打印页脚
            m_mthPrintFoot(e);
            //重置打印信息
            m_objPrintLineContext.m_mthReset();

            // The counters go back to page one for the next job.
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        //打印页脚
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // The footer sits 90 above the page bottom. Both x positions are 20 left of their
            // literals, which puts the label at 365 and the page number at 405, inside the spaces
            // of the label.
            float FontWidth = 20f;
            Font tmpFont = new Font("宋体", 10.5f);
            e.Graphics.DrawString("第      页", tmpFont, Brushes.Black, 385f - FontWidth, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), tmpFont, Brushes.Black, 425f - FontWidth, e.PageBounds.Height - 90);
        }
        /// <summary>
        /// 病人基础信息打印
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {

            //----
            string strNatibeCity = string.Empty;
            string strOccuption = string.Empty;
            string strMaritalStatus = string.Empty;

            // When no patient was set, native place, occupation and marriage print empty.
            if (null == this.m_objPatient)
            {
                strNatibeCity = "";
                strOccuption = "";
                strMaritalStatus = "";
            }
            else
            {
                strNatibeCity = this.m_objPatient.m_strNATIVEPLACE_VCHR;
                strOccuption = this.m_objPatient.m_strOCCUPATION_VCHR;
                strMaritalStatus = this.m_objPatient.m_strMARRIED_CHR;
            }
            //医院名称

            SizeF titleSIZE = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            //标题的字符串尺寸
            SizeF figSIZE = e.Graphics.MeasureString("（" + m_objPrintInfo.m_strDeptName + "）死亡记录", m_fotChildFont);

            // Centres the department title under the hjalriria name: the name's left edge plus half
            // its width, minus half the title's width, plus 4. The draw below then shifts it 10
            // left. For example, a 200-wide name at x 330 and a 260-wide title give 100 + 330 -
            // 130 + 4 = 304, drawn at 294.
            int x = (int)(titleSIZE.Width / 2f + this.m_objPageSetting.m_getCoordinatePoint(12, 0).X - figSIZE.Width / 2f + 4f);
            // The integer passed to m_getCoordinatePoint is an enmItemDefination value: 12 is
            // Page_HjalririaName and 13 is Page_Name_Title. Reordering that enum moves every field
            // printed this way.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(12, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）死亡记录", m_fotChildFont, this.m_slbBrush, x - 10f, this.m_objPageSetting.m_getCoordinatePoint(13, 0).Y);
            // Item 29 is InPatentID_Title at (660, 170), above the header row on the right.
            e.Graphics.DrawString("住院号：", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(29, 0));
            // m_intRecBaseX is used here as an item index. Its value 30 equals InPatentID, which
            // places the number at (735, 170), so changing the constant also moves this field.
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, this.m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(m_intRecBaseX, 0));
            // The header row's labels and values sit at y 200, inside the 190 to 225 cell row
            // drawn by m_mthPrintMainRectangle. For example, item 2 gives (50, 200) and item 3
            // gives (110, 200).
            e.Graphics.DrawString("姓名    ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(2, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(3, 0));
            e.Graphics.DrawString("性别     ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(4, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(5, 0));
            e.Graphics.DrawString("年龄     ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(6, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(7, 0));
            // Native place uses items 18 and 19, at x 410 and 460. These two items take no 10
            // offset.
            e.Graphics.DrawString("籍贯     ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(18, 0));
            e.Graphics.DrawString(strNatibeCity, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(19, 0));
            e.Graphics.DrawString("职业     ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(22, 0));
            // Occupation longer than 7 characters is drawn into a 120 by 50 box at item 23 (570,
            // 200), so it wraps within 120 wide. Shorter text is drawn on one line at the same
            // point.
            if (strOccuption.Length > 7)
            {
                e.Graphics.DrawString(strOccuption, m_fotSmallFont, m_slbBrush, new RectangleF(this.m_objPageSetting.m_getCoordinatePoint(23, 0), new SizeF(120, 50)));
            }
            else
            {
                e.Graphics.DrawString(strOccuption, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(23, 0));
            }
            e.Graphics.DrawString("婚姻     ", m_fotItemHead, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(27, 0));
            e.Graphics.DrawString(strMaritalStatus, m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(28, 0));


        }

        #region 成员预订义
        /// <summary>
        /// 创建需打印病历的各项目的值
        /// </summary>
        /// <param name="p_objContent"></param>
        /// <param name="p_dtmFirstPrintDate"></param>
        private void m_mthSetPrintContent(clsDeadRecord_VO p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // The item order is the printed order: dates row, admission diagnosis, death
            // diagnosis, check numbers, admission situation, treatment course, death cause, the
            // last text item, then signers. The first four items draw rules at fixed Y values, so
            // they rely on this order.
            m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[]{
                new clsPrintInPatientDate(), new clsInHjalririaDiagnose(),
                new clsFinallyDiagnose(),
                new clsPrintCheckID(), new clsInHjalririaCase(),
                new clsInHjalririaProcess(), new clsDeadProcess(),
                new clsDeadDiagnose(),new clsDocotrSign(),});

            //植入签名对象
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Element 0 must be the record and element 1 the print info, because
            // clsPrintCaseInfo's setter casts them in that order.
            object[] t_objValue = new object[2] { p_objContent, m_objPrintInfo };
            m_objPrintLineContext.m_ObjPrintLineInfo = t_objValue;
            // This date comes from the print info passed to this method, not from the record
            // itself.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }
        #endregion
        #endregion

        #region 私有枚举或类
        /// <summary>
        /// 保存相关的坐标信息以及相关报表的布局信息
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Maps an enmItemDefination value to a fixed page point. Most items subtract the
            /// offset of 10 from x, but department, native place, bed and job do not. Any value
            /// without a case, such as Page_Num or RecordDate, falls through to (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font titleFont = new Font("宋体", 14, FontStyle.Bold);
                Font titleFont2 = new Font("宋体", 18, FontStyle.Bold);
                //偏差量
                float offset = 10;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:  //医院标题
                        return new PointF(340 - offset, 120);

                    case (int)enmItemDefination.Page_Name_Title:  //医院名称
                        return new PointF(340 - offset, 150);

                    case (int)enmItemDefination.Name_Title:   //病人姓名抬头 
                        return new PointF(60 - offset, 200);

                    case (int)enmItemDefination.Name:     //病人姓名 
                        return new PointF(120 - offset, 200);

                    case (int)enmItemDefination.Sex_Title: //病人性别抬头 
                        return new PointF(205 - offset, 200);

                    case (int)enmItemDefination.Sex:      //病人性别 
                        return new PointF(250 - offset, 200);



                    case (int)enmItemDefination.Age_Title:     //病人年龄抬头 
                        return new PointF(280 - offset, 200);

                    case (int)enmItemDefination.Age:          //病人年龄 
                        return new PointF(325 - offset, 200);

                    case (int)enmItemDefination.Dept_Name_Title: //科别抬头 
                        return new PointF(380, 200);

                    case (int)enmItemDefination.Dept_Name:      //科别
                        return new PointF(430, 200);

                    case (int)enmItemDefination.NativePlace_Name_Title: //籍贯抬头
                        return new PointF(410, 200);

                    case (int)enmItemDefination.NativePlace_Name://籍贯
                        return new PointF(460, 200);

                    case (int)enmItemDefination.BedNo_Title:  //床号抬头
                        return new PointF(515, 200);

                    case (int)enmItemDefination.BedNo://床号
                        return new PointF(565, 200);

                    case (int)enmItemDefination.Job_Title:         //职业抬头
                        return new PointF(520, 200);

                    case (int)enmItemDefination.Job:        //职业
                        return new PointF(570, 200);

                    case (int)enmItemDefination.InPatientID_Title:  //病人住院ID抬头
                        return new PointF(615 - offset, 200);

                    case (int)enmItemDefination.InPatientID: //病人住院ID
                        return new PointF(675 - offset, 200);

                    case (int)enmItemDefination.Married_Title:  //婚姻抬头
                        return new PointF(690 - offset, 200);

                    case (int)enmItemDefination.Married: //婚姻
                        return new PointF(745 - offset, 200);

                    case (int)enmItemDefination.InPatentID_Title:  //住院号抬头
                        return new PointF(670 - offset, 170);

                    case (int)enmItemDefination.InPatentID: //住院号
                        return new PointF(745 - offset, 170);

                    default:
                        return new PointF(400, 400);
                }
            }
        }


        /// <summary>
        /// 页面的所有打印信息的显示项目定义
        /// </summary>
        private enum enmItemDefination
        {
            //小标题                     
            InPatientID_Title = 0,   // 病人住院ID 抬头
            InPatientID,             // 病人住院ID
            Name_Title,              // 病人姓名抬头
            Name,                    // 病人姓名
            Sex_Title,               // 病人性别抬头
            Sex,                     // 病人性别
            Age_Title,               // 病人年龄抬头
            Age,                     // 病人年龄

            Dept_Name_Title,         // 科别抬头
            Dept_Name,               // 科别
            BedNo_Title,             // 床号抬头
            BedNo,                   // 床号 

            Page_HjalririaName,        // 医院名称
            Page_Name_Title,          // 病历首页
            Page_Title,              // 表记录常用抬头
            Page_Num,                // 页数
            Page_Of,                 // of
            Page_Count,              // 总页数

            NativePlace_Name_Title,   // 籍贯抬头
            NativePlace_Name,         // 籍贯

            Print_Date_Title,        // 打印日期抬头
            Print_Date,              // 打印日期

            Job_Title,               // 职业抬头
            Job,                     // 职业

            RecordDate,              // 病程日期
            RecordTime,              // 病程时间
            RecordContent,           // 病程内容

            Married_Title,           // 婚姻抬头
            Married,                 // 婚姻 

            /// <summary>
            /// InPatentID_Title is 29 and InPatentID is 30. The header reaches them with the
            /// literal 29 and the constant m_intRecBaseX.
            /// </summary>
            InPatentID_Title,			// 病人住院ID 抬头
            InPatentID,					// 病人住院ID

            RecordSign1,             //签名1
            RecordSign2              //签名2
        }

        /// <summary>
        /// 病历首页打印信息的尺寸定义
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// TopY, LeftX, RightX and BottomY equal the frame drawn in m_mthPrintMainRectangle,
            /// which writes these numbers as literals.
            /// </summary>
            TopY = 190,
            LeftX = 40,
            RightX = 792,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35, //'表示姓名等的固定宽度，确保添加签名后的行的y轴坐标不会发生变化

            CheckShift = 15,
            //垂直方向偏移
            BottomLineShift = 15,
            BottomY = 1025
        }

        #region bit 基类
        /// <summary>
        /// 死亡记录各打印项的基类
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            protected clsDeadRecord_VO m_objContent;
            protected clsPrintInfo_DeathRecord m_objPrintInfo;

            /// <summary>
            /// The getter returns the item's more-lines flag, not the stored data. The setter takes
            /// the object[] built in m_mthSetPrintContent, record first and print info second. A
            /// null value is ignored and the previous pair is kept.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_blnHaveMoreLine;
                }
                set
                {
                    if(null == value)
                    {
                        return;
                    }
                    object[] t_objValue = (object[])value;
                    this.m_objContent = (clsDeadRecord_VO)t_objValue[0];
                    this.m_objPrintInfo = (clsPrintInfo_DeathRecord)t_objValue[1];
                }
            }

            /// <summary>
            /// Items use their own left base of 60, which hides the outer constant of 30 inside
            /// these classes. Labels go at 50 and most values at 130.
            /// </summary>
            protected int m_intRecBaseX = 60; //病床记录的左边坐标基础
            /// <summary>
            /// Text blocks print 792 - 70 = 722 wide, starting at x 70.
            /// </summary>
            protected int m_intPatientInfoX = 70;
        }
        #endregion

        #region 入院时间
        private class clsPrintInPatientDate : clsPrintCaseInfo
        {
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Drawn on every call, even with no record: the horizontal rules at 255 and 285 close
            /// the dates row and the admission diagnosis row.
            /// </summary>
            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {
                p_objGrp.DrawLine(m_GridPen, 40, 255, 792, 255);
                p_objGrp.DrawLine(m_GridPen, 40, 285, 792, 285);
            }

            #region infPrintLine成员
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                m_mthPrintMainRectangle(p_objGrp);

                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }


                if (m_blnIsFirstPrint)
                {
                    // On page one, Y goes from 205 to 235, inside the 225 to 255 row.
                    p_intPosY = p_intPosY + 30;

                    string strInDate = m_objPrintInfo.m_dtmHISInDate == DateTime.MinValue ? string.Empty : m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日");
                    p_objGrp.DrawString("入院日期:", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Dividers at x 128, 265, 360, 540 and 630 run from 225 to 255 and split the
                    // row into label and value cells.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 225, m_intRecBaseX + 68, 255);
                    p_objGrp.DrawString(strInDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);//1

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 205, 225, m_intRecBaseX + 205, 255);

                    // The death date prints with hours and minutes. MinValue prints nothing.
                    string strDeadDate = m_objContent.m_dtmDeadDate == DateTime.MinValue ? string.Empty : m_objContent.m_dtmDeadDate.ToString("yyyy年MM月dd日HH时mm分");
                    p_objGrp.DrawString("死亡日期:", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 210, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 300, 225, m_intRecBaseX + 300, 255);
                    p_objGrp.DrawString(strDeadDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 305, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 480, 225, m_intRecBaseX + 480, 255);
                    DateTime dateAfter = DateTime.MinValue;

                    // With no death date, whether MinValue or 1900-01-01, the stay is counted up
                    // to the current time from clsGetCurrentTime, so the printed day count grows
                    // each time the form is printed.
                    if (m_objContent.m_dtmDeadDate == DateTime.MinValue || m_objContent.m_dtmDeadDate == new DateTime(1900, 1, 1))
                    {
                        dateAfter = (new clsGetCurrentTime()).m_dtmDateTimeNow();
                    }
                    else
                    {
                        dateAfter = m_objContent.m_dtmDeadDate;
                    }

                    // The stay length is computed by clsGlobalValueTool.s_intCalInHjalririaDays
                    // from the HIS admission date to the death date or the current time.
                    string strInHopeDaysYears = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInDate, dateAfter).ToString();
                    p_objGrp.DrawString("住院天数:", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 570, 225, m_intRecBaseX + 570, 255);
                    p_objGrp.DrawString(strInHopeDaysYears + " （天）", m_fotValueFont, Brushes.Black, m_intRecBaseX + 580, p_intPosY);

                    m_blnHaveMoreLine = false;
                    // Ends the dates row with Y at 265 on page one, the start of the admission
                    // diagnosis row.
                    p_intPosY = p_intPosY + 30;
                }
            }

            /// <summary>
            /// Rewinds the item by restarting its rich text context and marking it as having a line
            /// again, so a reset context prints it once more.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
            #endregion

        }
        #endregion

        #region 入院诊断
        private class clsInHjalririaDiagnose : clsPrintCaseInfo
        {
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;
            //私有成员变量
            int intLine;

            #region infPrintLine成员
            /// <summary>
            /// Prints the admission diagnosis in at most two lines beside its label, in the 255 to
            /// 285 row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // Newlines become spaces so the diagnosis flows as one paragraph before it is
                    // measured.
                    string strBriefIntroduction = ctlRichTextBox.s_strGetRightText(m_objContent.m_strInHjalririaDiagnose, m_objContent.m_strInHjalririaDiagnoseXML).Replace("\n", " ");
                    SizeF szShowBriefIntroduction = p_objGrp.MeasureString(strBriefIntroduction, m_fotValueFont);

                    RectangleF showRect = new RectangleF(m_intRecBaseX + 70, p_intPosY, 792 - (m_intRecBaseX + 70), 35);

                    // Text wider than 662 (792 - 130) switches to a 9.5 pt font and a new context
                    // built with it, before any text is loaded. This happens only on the first
                    // call.
                    if (szShowBriefIntroduction.Width > (792 - (m_intRecBaseX + 70)))
                    {
                        m_fotValueFont = new Font("宋体", 9.5f);
                        m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, m_fotValueFont);
                        showRect = new RectangleF(m_intRecBaseX + 70, p_intPosY - 8, 792 - (m_intRecBaseX + 70), 35);
                    }

                    p_objGrp.DrawString("入院诊断:", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 250, m_intRecBaseX + 68, 285);
                    // The static mark flag chooses between keeping correction marks relative to
                    // the record's first print date and printing only the final text.
                    if (clsDeathrecordPrintTool_CP.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((object)m_objContent == null ? "" : strBriefIntroduction, (object)m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((object)m_objContent == null ? "" : strBriefIntroduction, (object)m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML);
                    }
                    m_blnIsFirstPrint = false;


                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Lines print from x 130, 8 above Y and 15 apart, so two lines fit in the
                    // 30-high row.
                    m_objPrintContext.m_mthPrintLine(792 - m_intRecBaseX - 68, m_intRecBaseX + 70, p_intPosY - 8, p_objGrp);
                    p_intPosY = p_intPosY + 15;
                    intLine++;
                }
                // Trace with Y entering at 265: a first line prints at 257 and Y becomes 280, then
                // a second line at 272 brings Y to 295 and the two-line limit stops the item. A
                // single line reaches 295 through the else below, and when no line prints, this
                // step and the else also give 295. The next item therefore starts at 295.
                if (intLine == 0)
                {
                    p_intPosY = p_intPosY + 15;
                }

                // Any text beyond two lines is not printed.
                if (intLine >= 2)  //只打印2行
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 15;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                intLine = 0;
                m_blnIsFirstPrint = true;
            }
            #endregion


        }
        #endregion

        #region 最后诊断
        private class clsFinallyDiagnose : clsPrintCaseInfo
        {
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 9.5f));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;

            //私有成员变量
            int intLine;
            #region infPrintLine成员
            /// <summary>
            /// Prints the death diagnosis in the 285 to 315 row, which grows downward when the text
            /// needs more lines.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    intLine = 0;
                    string strDeadSituation = ctlRichTextBox.s_strGetRightText(m_objContent.m_strFinallyDiagnose, m_objContent.m_strFinallyDiagnoseXML).Replace("\n", " ");
                    SizeF szShowBriefIntroduction = p_objGrp.MeasureString(strDeadSituation, m_fotValueFont);

                    RectangleF showRect = new RectangleF(m_intRecBaseX - 5, p_intPosY - 30, 792 - (m_intRecBaseX + 70), 35);

                    // The width test here uses 522 (792 - 270). The context already uses 9.5 pt
                    // from its field initializer, so this switch changes only m_fotValueFont.
                    if (szShowBriefIntroduction.Width > (792 - (m_intRecBaseX + 210)))
                    {
                        m_fotValueFont = new Font("宋体", 9.5f);
                        showRect = new RectangleF(m_intRecBaseX + 70, p_intPosY - 13, 792 - (m_intRecBaseX + 70), 35);
                    }

                    // The label goes 5 above Y; entering at 295, it lands at 290.
                    p_objGrp.DrawString("死亡诊断:", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 285, m_intRecBaseX + 68, 315);
                    p_objGrp.DrawLine(m_GridPen, 40, 315, 792, 315);

                    if (clsDeathrecordPrintTool_CP.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((object)m_objContent == null ? "" : strDeadSituation, (object)m_objContent == null ? "<root />" : m_objContent.m_strFinallyDiagnoseXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((object)m_objContent == null ? "" : strDeadSituation, (object)m_objContent == null ? "<root />" : m_objContent.m_strFinallyDiagnoseXML);
                    }

                    if (string.IsNullOrEmpty(strDeadSituation))
                    {
                        p_intPosY = p_intPosY + 10;
                    }
                    m_blnIsFirstPrint = false;


                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(792 - (m_intRecBaseX + 70), m_intRecBaseX + 70, p_intPosY - 5, p_objGrp);
                    // Y grows by 15 per line only while it is under 350. Lines at or past 350 keep
                    // the same Y.
                    if (p_intPosY < 350)
                    {
                        p_intPosY = p_intPosY + 15;
                    }
                    intLine++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // Trace from Y 295: one line at 290 makes Y 310, which is not past 315, so the
                    // closing rule stays at 315 and Y moves to 325. Two lines leave Y at 325, past
                    // 315, so the rule is drawn at 320 under the text. Empty text adds only 10,
                    // then 15 here, ending at 320.
                    if (p_intPosY > 315)
                    {
                        p_objGrp.DrawLine(m_GridPen, 40, p_intPosY - 5, 792, p_intPosY - 5);
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_GridPen, 40, 315, 792, 315);
                        p_intPosY = p_intPosY + 15;
                    }
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                intLine = 0;
                m_blnIsFirstPrint = true;
            }
            #endregion
        }
        #endregion

        #region 检查号
        private class clsPrintCheckID : clsPrintCaseInfo
        {
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;

            #region infPrintLine成员
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    string xrayId = m_objContent.m_strXRayID;
                    string cardiogramId = m_objContent.m_strCardiogramID;
                    string brainWaveId = m_objContent.m_strBrainWaveID;
                    string pathologyId = m_objContent.m_strPathologyID;

                    // The row's top is 315 unless the death diagnosis pushed Y past 327; then it
                    // starts 5 above Y. With Y at 325 the row runs from 315 to 345. Three
                    // diagnosis lines leave Y at 340, which gives a row from 335 to 365.
                    int height = 315;
                    if (p_intPosY > height + 12)
                        height = p_intPosY - 5;

                    // Four label and value pairs: labels at x 50, 215, 410 and 620, values at 130,
                    // 300, 510 and 720, with dividers between them.
                    p_objGrp.DrawString("X 光 号:", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, height, m_intRecBaseX + 68, height + 25 + 5);
                    p_objGrp.DrawString(xrayId, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);//1

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 150, height, m_intRecBaseX + 150, height + 25 + 5);
                    p_objGrp.DrawString("心电图号:", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 155, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 230, height, m_intRecBaseX + 230, height + 25 + 5);
                    p_objGrp.DrawString(cardiogramId, m_fotValueFont, Brushes.Black, m_intRecBaseX + 240, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 340, height, m_intRecBaseX + 340, height + 25 + 5);
                    p_objGrp.DrawString("脑电图号:", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 440, height, m_intRecBaseX + 440, height + 25 + 5);
                    p_objGrp.DrawString(brainWaveId, m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 550, height, m_intRecBaseX + 550, height + 25 + 5);
                    p_objGrp.DrawString("病 理 号:", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 560, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 650, height, m_intRecBaseX + 650, height + 25 + 5);
                    p_objGrp.DrawString(pathologyId, m_fotValueFont, Brushes.Black, m_intRecBaseX + 660, p_intPosY);

                    // The bottom rule sits 30 below the row top and closes the last row whose
                    // height is fixed.
                    p_objGrp.DrawLine(m_GridPen, 40, height + 25 + 5, 792, height + 25 + 5);

                    m_blnHaveMoreLine = false;
                    // Y goes from 325 to 355, below that bottom rule.
                    p_intPosY = p_intPosY + 30;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
            #endregion
        }
        #endregion

        #region 住院病历
        //病历
        private class clsInHjalririaCase : clsPrintCaseInfo
        {
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;

            //私有成员变量
            int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Example: at Y 950, 950 + 80 = 1030 exceeds 1025, so Y jumps to 1450. The page
                // loop sees Y past 1005 with lines left, starts a new page at 235, and this item
                // runs again there.
                if (p_intPosY + 80 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // The converted text is used only for the emptiness test. The context below is
                // loaded with the raw field and its XML.
                string strInHjalririaSituation = ctlRichTextBox.s_strGetRightText(m_objContent.m_strInHjalririaSituation, m_objContent.m_strInHjalririaSituationXML);

                if (m_blnIsFirstPrint)
                {
                    // The label goes at x 50, and the text starts 25 lower.
                    p_objGrp.DrawString("入院时情况:", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY = p_intPosY + 25;

                    if (m_objContent != null)
                    {
                        // Empty admission situation text prints the label alone and ends the item.
                        if (string.IsNullOrEmpty(strInHjalririaSituation))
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
                    // This item ignores the mark setting and prints only the final corrected text.
                    m_objPrintContext.m_mthSetContextWithAllCorrect((object)m_objContent == null ? "" : m_objContent.m_strInHjalririaSituation, (object)m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaSituationXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Each line is 722 wide from x 70 and takes 30 of Y, so the next item starts
                    // right under the last line.
                    m_objPrintContext.m_mthPrintLine(792 - m_intPatientInfoX, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 30;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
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
        #endregion

        #region 过程
        //过程
        private class clsInHjalririaProcess : clsPrintCaseInfo
        {
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;

            //私有成员变量
            int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Same page-break handshake as in clsInHjalririaCase: with under 80 units left
                // before 1025, raising Y by 500 forces the caller onto a new page, where Y
                // restarts at 235.
                if (p_intPosY + 80 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                string strInHjalririaProcess = ctlRichTextBox.s_strGetRightText(m_objContent.m_strInHjalririaProcess, m_objContent.m_strInHjalririaProcessXML);

                if (m_blnIsFirstPrint)
                {
                    // A full-width rule at the current Y separates this block from the text above.
                    // The label goes 5 below it and the text 25 further down.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 5;
                    p_objGrp.DrawString("诊疗经过:", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY = p_intPosY + 25;

                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(strInHjalririaProcess))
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
                    m_objPrintContext.m_mthSetContextWithAllCorrect((object)m_objContent == null ? "" : m_objContent.m_strInHjalririaProcess, (object)m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaProcessXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(792 - m_intPatientInfoX, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 30;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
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
        #endregion

        #region 死亡过程
        //死亡过程
        private class clsDeadProcess : clsPrintCaseInfo
        {
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;

            //私有成员变量
            int m_intTimes;
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // This item's break test has no margin: it moves to the next page only once Y is
                // already past 1025.
                if (p_intPosY > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                string strDeadProcess = ctlRichTextBox.s_strGetRightText(m_objContent.m_strDeadProcess, m_objContent.m_strDeadProcessXML);

                if (m_blnIsFirstPrint)
                {
                    // The rule, label and text offsets match the treatment course block: a rule at
                    // Y, the label 5 lower, the text 25 further down.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 5;
                    p_objGrp.DrawString("死亡原因:", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY = p_intPosY + 25;

                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(strDeadProcess))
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

                    m_objPrintContext.m_mthSetContextWithAllCorrect((object)m_objContent == null ? "" : m_objContent.m_strDeadProcess, (object)m_objContent == null ? "<root />" : m_objContent.m_strDeadProcessXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(792 - m_intPatientInfoX, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 30;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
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
        #endregion

        #region 死亡诊断
        /// <summary>
        /// 死亡诊断
        /// </summary>
        private class clsDeadDiagnose : clsPrintCaseInfo
        {
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;

            //私有成员变量
            int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // The break margin here is 10, so a Y above 1015 moves this item to the next page.
                if (p_intPosY + 10 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                string strDeadProcess = ctlRichTextBox.s_strGetRightText(m_objContent.m_strDeadDiagnose, m_objContent.m_strDeadDiagnoseXML);

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(792 - m_intPatientInfoX, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 30;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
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
        #endregion

        #region 医师签名
        /// <summary>
        /// 医师签名
        /// </summary>
        private class clsDocotrSign : clsPrintCaseInfo
        {
            clsEmrSigns_VO[] m_signVO;
            //打印富文本的类
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold));
            //小字体
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            //数值字体
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            //侧线轮函
            //绘图器工具
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            //用以区分是不是打印该内容的第一行，因为第一行总是要打印的，所以第一次打印时不应判断是否存在下一行。
            bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Reads the signers through the clsTrackRecordContent view of the record.
                m_signVO = ((clsTrackRecordContent)m_objContent).objSignerArr;
                string strCopyXindex = string.Empty;
                string strDoctor = string.Empty;
                string strTransCopyMaster = string.Empty;
                string strTransCopyDoctor = string.Empty;

                if (m_signVO != null)
                {
                    // Names are grouped by the control that holds each signature. Each of four
                    // control names adds the signer's last name plus a space to its own cell, and
                    // other control names are ignored. For example, two attending signers print as
                    // two names each followed by a space.
                    for (int i = 0; i < m_signVO.Length; i++)
                    {
                        if (m_signVO[i].controlName == "m_txtMasterDoctorSign") //主任医师
                        {
                            strCopyXindex += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            strCopyXindex += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtMainDoctorSign") //主治医生
                        {
                            strDoctor += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            strDoctor += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtDoctorSign")  //住院医生
                        {
                            strTransCopyMaster += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            strTransCopyMaster += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtStudyDoctorSign") //实习医师
                        {
                            strTransCopyDoctor += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            strTransCopyDoctor += " ";
                        }
                    }
                }

                if (m_blnIsFirstPrint)
                {
                    // Signers print at a fixed y of 1035, 10 below the frame's bottom at 1025, and
                    // not at the running Y. They therefore land on whichever page this item runs
                    // on.
                    p_objGrp.DrawString("科主任或副主任以上医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, 1035);
                    p_objGrp.DrawString(strCopyXindex, m_fotValueFont, Brushes.Black, m_intRecBaseX + 160, 1035);

                    //主治医生
                    p_objGrp.DrawString("主治医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 250, 1035);
                    p_objGrp.DrawString(strDoctor, m_fotValueFont, Brushes.Black, m_intRecBaseX + 325, 1035);

                    p_objGrp.DrawString("住院医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, 1035);
                    p_objGrp.DrawString(strTransCopyMaster, m_fotValueFont, Brushes.Black, m_intRecBaseX + 475, 1035);


                    p_objGrp.DrawString("实习医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 560, 1035);
                    p_objGrp.DrawString(strTransCopyDoctor, m_fotValueFont, Brushes.Black, m_intRecBaseX + 635, 1035);

                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 25;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        #endregion
        #endregion
    }
}
