/*
 * Lays out and prints a two-part inpatient record form through System.Drawing.Printing in
 * millimetre coordinates. m_mthSetPrintInfo loads patient and transfer data, and
 * m_mthInitPrintContent or m_mthSetPrintContent supplies the record. m_mthSetPrintValue then gives
 * each nested row object an object[] payload and wraps the rows, in print order, in a
 * clsPrintContext. m_mthPrintPageSub draws the title and prints rows until one moves the Y
 * position to the sentinel 1000, which ends the page. Pagination state lives in static fields
 * shared by the rows and in per-row flags that each m_mthReset restores. Data must be set and
 * m_mthInitPrintTool called before any print event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// Implements infPrintRecord, so every print hook takes a plain object and casts it itself.
    /// m_mthBeginPrint and m_mthEndPrint expect PrintEventArgs, and m_mthPrintPage expects
    /// PrintPageEventArgs. One instance holds the state of one print job in progress, including the
    /// current Y position, the first-page flag and the row objects.
    /// </summary>
    public class clsInHjalririaMainRecordPrintTool_YX : infPrintRecord
    {
        /// <summary>
        /// Created fresh by m_mthSetPrintInfo. It fills the print info, looks up the transfer
        /// record, loads the record collection and reads the first-print date; in m_mthEndPrint it
        /// also writes that date. It stays null until m_mthSetPrintInfo runs, so the database path
        /// needs that call first.
        /// </summary>
        private clsInHjalririaMainRecordDomain_yx m_objRecordsDomain;
        /// <summary>
        /// The payload every row is built from. m_mthSetPrintInfo creates it before handing it to
        /// the domain, so callers can reach it through m_objGetPrintInfo. m_mthSetPrintContent
        /// replaces it with the caller's own object.
        /// </summary>
        private clsPrintInfo_InHjalririaMainRecord_yx m_objPrintInfo;
        /// <summary>
        /// Record content for the current admission. It stays null for a blank record, meaning no
        /// inpatient ID or no admission or open date. In that case every content-driven row prints
        /// only its labels, because m_mthSetPrintValue fills their payloads with empty strings.
        /// </summary>
        private clsInHjalririaMainRecord_YXCollection m_objCollection;
        /// <summary>
        /// Patient passed to m_mthSetPrintInfo. Rows 1 to 5 read identity, address and contact
        /// fields straight from it rather than from the record content.
        /// </summary>
        private clsEmrPatient_VO m_objCurrentPatient;
        /// <summary>
        /// Write-only switch read by m_mthPrintPage. While it is true, each page event is drawn
        /// once with no dummy pass, whatever m_BlnIsDummy holds.
        /// </summary>
        public bool m_BlnPreview
        {
            set { m_blnPreview = value; }
        }
        /// <summary>
        /// Tells the two data paths apart: true after m_mthSetPrintInfo, false after
        /// m_mthSetPrintContent. It decides whether m_objGetPrintInfo may load lazily and whether
        /// m_mthEndPrint writes the first-print date back through the domain.
        /// </summary>
        private bool m_blnIsFromDataSource = true;//如果不是从数据库中取出,则设定为false
        /// <summary>
        /// Write-only switch for the non-preview path. When it is true, the first page of a job is
        /// drawn, wiped to white and reset, then drawn again, as traced in m_mthPrintPage.
        /// </summary>
        public bool m_BlnIsDummy
        {
            set { m_blnIsDummy = value; }
        }
        /// <summary>
        /// m_mthInitPrintContent and m_mthSetPrintContent both clear it on entry. The lazy load in
        /// m_objGetPrintInfo therefore runs at most once and never overwrites content a caller
        /// supplied.
        /// </summary>
        private bool m_blnWantInit = true;//如果外界调用了m_mthInitprintcontent函数,则真的需要刷新但印内容
        /// <summary>
        /// These three flags default to "0". m_mthInitPrintContent replaces them with the record
        /// content's operation, baby and chemotherapy values whenever the collection has content.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        /// <summary>
        /// Register ID of the current patient, captured in m_mthSetPrintInfo. It keys the transfer
        /// lookup, the record load, the first-print date read and the first-print date update. A
        /// null patient leaves it empty.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        private bool m_blnIsDummy = false;
        /// <summary>
        /// Built anew by every m_mthSetPrintValue call, so the print hooks rely on
        /// m_mthInitPrintContent or m_mthSetPrintContent having run first.
        /// </summary>
        private clsPrintContext m_objPrintContext;//这个对象内部包含了所有的打印信息, 所有的需要打印的信息都要加到这个对象中去

        /// <summary>
        /// The four fonts, the grid pen and the brush are created by m_mthInitPrintTool and
        /// released by m_mthDisposePrintTools. The title drawing uses them, and m_fotSmallFont is
        /// also passed to every row, so printing works only between those two calls.
        /// </summary>
        private Font m_fotTitleFont;//这里定义了标题 页眉 矩形的字体
        private Font m_fotRetangleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        /// <summary>
        /// Width 0.2. m_mthPrintPageSub draws with it after switching to millimetres, so the rule
        /// under the title is 0.2 mm thick.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private bool m_blnPreview = true;//如果预览的话则为真, 主要目的是为了控制现实页码的
        /// <summary>
        /// Current Y position in millimetres, passed by reference to each row. It starts at 41, the
        /// value of enmRectangleInfo.TopY1. The rows write 1000 to signal a full page, and
        /// m_mthResetWhenEndPrint puts the value back to 41.
        /// </summary>
        private int m_intYPos = 41;
        /// <summary>
        /// True until the first page is finished; together with s_blnPrintTitle it decides whether
        /// the full hjalriria title is drawn.
        /// </summary>
        private bool m_bolIfFirst = true;

        /// <summary>
        /// s_blnPrintTitle is static, so this flag applies to every instance and to all nested rows
        /// until another instance is built with a different flag. With false, the rows skip their
        /// labels, rules and boxes and draw only the values.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_YX(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }

        /// <summary>
        /// Leaves the static s_blnPrintTitle as it is. It keeps the value set by the last flagged
        /// constructor, or true if none has run.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_YX()
        {
        }

        /// <summary>
        /// Scratch holder that m_mthPrintTitleInfo fills on each call with the header values, using
        /// empty strings for anything missing.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;
            public string m_strInsuranceNum;
            public string m_strTimes;
            public string m_strPatientHistoryNO;
            public string m_strbedNO;
        }

        private bool m_blnNeedModifyFlag = true;//如果从数据库中读取数据的话,此参数控制是否需要修改估计日期和时间
        /// <summary>
        /// Created by m_mthInitPrintTool. It supplies the fixed title coordinates used by
        /// m_mthPrintTitleInfo and m_mthPrintTitleInfoTwo, so both need that call first.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        #region  定义每一行的对象
        #region "定义第一页的每一行的对象"
        /// <summary>
        /// One field per row of the first part of the form. Each type is a nested class further
        /// down that draws its row and advances the Y position. m_mthSetPrintValue replaces all of
        /// them with new instances on every build.
        /// </summary>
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
        #endregion

        #region "定义第二页的每一行的对象"
        /// <summary>
        /// Rows of the fee and care part. They move the shared Y position only to write the
        /// page-full sentinel. Otherwise each one adds its own fixed offset (3, 8, 13, 19, 25, 31,
        /// 37, 43, 49, 55, 61 mm) to the position row 21 left, so together they form one block
        /// drawn below that point.
        /// </summary>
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

        /// <summary>
        /// Database path entry. It creates a fresh print info and domain object and lets the domain
        /// fill the print info for the patient and open date. It then overlays the admission and
        /// discharge department, room and first transfer target from the transfer record. It must
        /// run before m_mthInitPrintContent or m_objGetPrintInfo.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,DateTime p_dtmOpenDate)
        {
            m_objCurrentPatient = p_objPatient;

            // Set here because an earlier m_mthSetPrintContent call may have cleared it.
            // m_mthEndPrint writes the first-print date only while it is true.
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord_yx();//这里初始化出来是为了外部能获得这个对象的引用
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_yx();//创建出一个万一的专门管数据库的对象
            // Passed by ref, so after this call m_objPrintInfo holds whatever object the domain
            // leaves in it.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate,ref m_objPrintInfo);

            #region 获得病人的转科情况
            clsInHjalririaMainTransDeptInstance p_objDeptInstance = null;
            // A null patient gives an empty register ID, which is still used for the transfer
            // lookup and stored for the later record load.
            string p_strRegisterID = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;
            m_strRegisterID = p_strRegisterID;
            string strChangeToDeptName="";
            // Only a positive result with a non-null instance changes the department fields.
            // Otherwise the values the domain filled in stay, and the transfer target stays empty.
            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(p_strRegisterID, out p_objDeptInstance);
            if (lngRes > 0 && p_objDeptInstance != null)
            {
                // Both the 1900 sentinel and DateTime.MinValue mean no discharge is recorded. Only
                // a real discharge date replaces the one the domain set.
                if (p_objDeptInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) && p_objDeptInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = p_objDeptInstance.m_demOutPatientDate;
                }
                // Admission and discharge department and room names are copied as they are, null
                // included. m_mthSetPrintValue swaps null for empty text when it builds rows 6 and
                // 7.
                m_objPrintInfo.m_strInHosptialSetionName = p_objDeptInstance.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = p_objDeptInstance.m_strInPatientBedName;


                m_objPrintInfo.m_strOutHosptialSetionName = p_objDeptInstance.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = p_objDeptInstance.m_strOutPatientBedName;

                // Only the first transfer target is printed; targets [A, B] give A. A null or
                // empty array leaves the empty string.
                if (p_objDeptInstance.m_strTransTargetDeptNameArr != null && p_objDeptInstance.m_strTransTargetDeptNameArr.Length > 0)
                {
                    strChangeToDeptName = p_objDeptInstance.m_strTransTargetDeptNameArr[0];
                }
            }
            // Always written, so a reused print info never keeps an earlier transfer.
            // clsPrintLine6 prints the placeholder 无 for the empty value.
            m_objPrintInfo.m_strChangeDept = strChangeToDeptName;
            #endregion

        }

        public bool m_BlnNeedModifyFlag
        {
            set { m_blnNeedModifyFlag = value; }
        }
        /// <summary>
        /// Database path. It loads the record collection and first-print time, computes the stay
        /// length and copies the operation, baby and chemotherapy flags. It then builds the rows
        /// through m_mthSetPrintValue. Without a prior m_mthSetPrintInfo it shows a message and
        /// builds nothing.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any check, so even a failed call stops m_objGetPrintInfo from calling
            // this method again.
            m_blnWantInit = false;
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }


            #region 获得住院病历首页病历及下级文件
            // A blank record has no inpatient ID, or no admission or open date. The collection is
            // set to null and the first-print time is left untouched, so the rows later print
            // labels only.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                this.m_objCollection = null;
            }
            else
            {
                // The open date is passed as text in yyyy-MM-dd HH:mm:ss form. A result of zero or
                // less returns before m_mthSetPrintValue, so the row objects from any earlier
                // build, or none, stay in place.
                long lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);
                if (lngRes <= 0)
                {
                    return;
                }
                string strReturnValue = "";
                // Empty or missing text means the record has not been printed before, so the
                // current local time is used. Otherwise the text is parsed by DateTime.Parse under
                // the current culture.
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strReturnValue);
                DateTime dtmFirstPrintDate;
                if (strReturnValue == null || strReturnValue.Trim() == "")
                {
                    dtmFirstPrintDate = DateTime.Now;
                }
                else
                {
                    dtmFirstPrintDate = DateTime.Parse(strReturnValue);
                }
                this.m_objPrintInfo.m_dtmFirstPrintTime = dtmFirstPrintDate;
            }
            #endregion 

            // Attached even when null. m_mthEndPrint tests this field to decide whether a
            // first-print update is due.
            this.m_objPrintInfo.m_objCollection = m_objCollection;
            // Local copy, so the stay length can fall back to the current time without changing
            // the stored discharge date.
            DateTime dtmOutHospiptalDate = m_objPrintInfo.m_dtmOutHjalririaDate;
            
            // Still in hjalriria: days are counted up to the current time from clsGetCurrentTime.
            if (dtmOutHospiptalDate == new DateTime(1900, 1, 1) || dtmOutHospiptalDate == DateTime.MinValue)
            {
                clsGetCurrentTime objGetTime = new clsGetCurrentTime();
                dtmOutHospiptalDate = objGetTime.m_dtmDateTimeNow();
            }

            // The stay runs from the HIS admission date, not m_dtmInPatientDate, to the discharge
            // date or now. It is stored as text for slot 3 of row 7.
            this.m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, dtmOutHospiptalDate).ToString();

            #region//以下是为了逻辑考虑, 检查病人是否进行过手术的函数
            // Copied only when content exists; otherwise the public flags keep their previous
            // values.
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }
            #endregion

            // Runs last, so the rows see the first-print time, the stay length and the collection
            // set above.
            m_mthSetPrintValue();
        }

        #region m_mthSetPrintContent
        /// <summary>
        /// 外部调用的设置打印信息的函数
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Cleared so that a later m_objGetPrintInfo does not reload from the database over the
            // supplied content.
            m_blnWantInit = false;
            // Any other type fails the is test, and so does null. A message is shown and every
            // field stays as it was.
            if (!(p_objPrintContent is clsPrintInfo_InHjalririaMainRecord_yx))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Marks the content as caller-supplied, which stops m_mthEndPrint from writing a
            // first-print date.
            m_blnIsFromDataSource = false;
            // The cast requires a clsPrintInfo_InHjalririaMainRecord_yx.
            m_objPrintInfo = ((clsPrintInfo_InHjalririaMainRecord_yx)p_objPrintContent);
            // The record collection travels inside the payload, so a payload without one prints as
            // a blank record.
            m_objCollection = m_objPrintInfo.m_objCollection;
            // Rows are rebuilt from the supplied object at once, and m_objRecordsDomain is not
            // used on this path.
            m_mthSetPrintValue();
        }
        #endregion

        #region m_objGetPrintInfo
        /// <summary>
        /// 得到打印信息对象
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Only the database path checks for prior setup and loads lazily. On the
            // supplied-content path the stored object is returned as it is.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // Loads on the first request only; after either content method has run, the flag
                // is false.
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // An open date of DateTime.MinValue marks a record without an open date, so the caller
            // gets null rather than an empty payload.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        #endregion
        
        /// <summary>
        /// 《初始化一个上机病历打印工具对象》
        /// </summary>
        /// <param name="p_objArg">
        /// <paramref name="p_objArg"/>
        /// </param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Sizes are in points: title 15, header 18 bold, rectangle 16, and the 10.5 small font
            // that m_mthPrintPageSub passes to every row. The rows also create fonts and pens of
            // their own.
            m_fotTitleFont = new Font("黑体", 15f);
            m_fotHeaderFont = new Font("黑体", 18f, FontStyle.Bold);
            m_fotRetangleFont = new Font("SimSun", 16f);
            m_fotSmallFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(Color.Black);

            // The page setting and the fonts must exist before the first page event, because
            // m_mthPrintTitleInfo reads both.
            m_objPageSetting = new clsPrintPageSettingForRecord();
            // Resets the first-page flag so a reused tool draws the full title again.
            m_bolIfFirst = true;
        }

        /// <summary>
        /// 《释放打印上机病历所占的资源》
        /// </summary>
        /// <param name="p_objArg">
        /// <paramref name="p_objArg"/>
        /// </param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Releases only the objects created in m_mthInitPrintTool; the fonts and pens the row
            // objects own are left alone. Printing again needs another m_mthInitPrintTool call.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }


        /// <summary>
        /// 《初始化打印上机病历对象》
        /// </summary>
        /// <param name="p_objPrintArg">
        /// <paramref name="p_objPrintArg"/>
        /// </param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The cast requires PrintEventArgs. m_mthBeginPrintSub has an empty body, so nothing
            // is reset at the start of a job; the reset happens at the end of the previous job in
            // m_mthEndPrintSub.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 《打印上机病历》
        /// </summary>
        /// <param name="p_objPrintArg">
        /// <paramref name="p_objPrintArg"/>
        /// </param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The cast requires PrintPageEventArgs, which carries the Graphics and the
            // HasMorePages flag that m_mthPrintPageSub sets.
            PrintPageEventArgs p_printPageArg = (PrintPageEventArgs)p_objPrintArg;

            /*我知道我的水平是非常的菜,有这种有美感的打印预览不断的闪来逼迫我写出这种垃圾代码领导请原谅*/
            if (m_blnPreview)
            {
                m_mthPrintPageSub(p_printPageArg);
                return;
            }

            // Dummy pass, first page only. The page is drawn and wiped to white. Then the context,
            // the Y position and the first-page flag are reset, so the real draw that follows
            // starts the form again from the top. Once the first page ends with more to come,
            // m_bolIfFirst is false and later pages get only the single draw.
            if (m_blnIsDummy && m_bolIfFirst)
            {
                m_mthPrintPageSub(p_printPageArg);
                p_printPageArg.Graphics.Clear(Color.White);
                m_mthResetWhenEndPrint();
            }

            // The real draw, made in every non-preview page event.
            m_mthPrintPageSub(p_printPageArg);
        }



        /// <summary>
        /// 《结束打印上机病历》
        /// </summary>
        /// <param name="p_objPrintArg">
        /// <paramref name="p_objPrintArg"/>
        /// </param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Resets first, so the next job starts clean even when the update below is skipped.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            // Caller-supplied content, with m_blnIsFromDataSource false, also returns here,
            // besides the blank-record cases.
            if (!m_blnIsFromDataSource||m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)//如果是空白病历, 则直接返回, 不需要修改和刷新
            {
                return;
            }
            // A cancelled job, or a first-print time still at DateTime.MinValue, skips the update.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                // Asks the domain to record the first-print date for this register ID. A positive
                // result needs no further action.
                long p_lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                if (p_lngRes <= 0)
                {
                    // A result of -40 shows the not-permitted message; any other non-positive code
                    // returns silently.
                    switch (p_lngRes)
                    {
                        case -40:
                            clsEmrPublicMethod.s_mthShowNotPermitMessage();
                            break;
                        default:
                            return;
                    }
                }
            }
        }



        /// <summary>
        /// 《进行打印第上机病历的初始化工作》
        /// </summary>
        /// <param name="p_objPrintArg">
        /// <paramref name="p_objPrintArg"/>
        /// </param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

        }

        /// <summary>
        /// 《进行打印第上机病历的打印工作》
        /// </summary>
        /// <param name="e">
        /// <paramref name="e"/>
        /// </param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Cleared first; only the page-full branch below sets it back to true.
            e.HasMorePages = false;
            // The unit switches to millimetres for the whole page and is restored at the end, so
            // every coordinate in the rows and the title is in millimetres.
            GraphicsUnit oldunit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // m_intPages is a static count that rows raise when they fill a page. Any value other
            // than 1 means a continuation page, so the short name and inpatient-number header is
            // drawn.
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }

            // The full title is drawn only on the first page and only while titles are on. The
            // rule at 39 mm is the top edge that clsPrintLine10's side rules start from.
            if (m_bolIfFirst && s_blnPrintTitle)
            {
                m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }

            // Each call prints the next row and moves m_intYPos by reference. The loop ends when
            // the context reports no more rows or a row fills the page.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // 1000 is the page-full sentinel the rows write. When the last row sets it, the
                // loop simply ends and no extra page is requested.
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    // Continuation pages start at 41 - 24 = 17 mm, just below the name and
                    // inpatient-number header that m_mthPrintTitleInfoTwo draws at 33 - 22 = 11
                    // mm. m_bolIfFirst is cleared so the hjalriria title and the 39 mm rule are not
                    // drawn again.
                    m_intYPos = (int)enmRectangleInfo.TopY1 - 24;
                    break;
                }
            }
            // Restores the unit the Graphics had on entry.
            e.Graphics.PageUnit = oldunit;
        }

        /// <summary>
        /// 《在结束每次打印后的一些初始化工作》
        /// </summary>
        /// <param name="p_objPrintArg">
        /// <paramref name="p_objPrintArg"/>
        /// </param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // All end-of-job cleanup lives in m_mthResetWhenEndPrint.
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// Returns the job to its start: the context resets its rows, Y goes back to 41 and the
        /// full title will print again. It is used at job end and in the dummy pass of
        /// m_mthPrintPage.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();
            m_intYPos = (int)enmRectangleInfo.TopY1;
            m_bolIfFirst = true;
        }

        /// <summary>
        /// Draws the first-page title: the hjalriria name centred over the form header, then the
        /// payment-mode box, admission count, bed and case number on the Name_Title baseline at 33
        /// mm.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            float offset = 0f;
            clsEveryRecordPageInfo myclsEveryRecordPageInfo = new clsEveryRecordPageInfo();
            // Without print info, the case number and bed start empty.
            if (m_objPrintInfo != null)
            {
                myclsEveryRecordPageInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
                myclsEveryRecordPageInfo.m_strbedNO = m_objPrintInfo.m_strBedName;
            }
            else
            {
                myclsEveryRecordPageInfo.m_strbedNO = string.Empty;
                myclsEveryRecordPageInfo.m_strPatientHistoryNO = string.Empty;
            }
            // Without content every value is emptied, including the case number and bed already
            // taken from the print info, so a blank record prints an empty header.
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                myclsEveryRecordPageInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                myclsEveryRecordPageInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                myclsEveryRecordPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                myclsEveryRecordPageInfo.m_strInsuranceNum = "";
                myclsEveryRecordPageInfo.m_strTimes = "";
                myclsEveryRecordPageInfo.m_strModeOfPayment = "";
                myclsEveryRecordPageInfo.m_strPatientHistoryNO = "";
                myclsEveryRecordPageInfo.m_strbedNO = "";
            }

            #region 获得医疗付款方式
            // The payment mode is reduced to a one-digit code from its first two characters. For
            // example, text starting 自费 prints 3, and any unknown prefix prints 6. Text shorter
            // than two characters is printed as it is.
            string modeOfPayment;
            modeOfPayment= myclsEveryRecordPageInfo.m_strModeOfPayment;
            if (modeOfPayment.Length >= 2)
            {
                modeOfPayment = modeOfPayment.Substring(0, 2);
                switch (modeOfPayment)
                {
                    case "社会":
                        modeOfPayment = "1";
                        break;
                    case "商业":
                        modeOfPayment = "2";
                        break;
                    case "自费":
                        modeOfPayment = "3";
                        break;
                    case "公费":
                        modeOfPayment = "4";
                        break;
                    case "大病":
                        modeOfPayment = "5";
                        break;
                    case "其它":
                        modeOfPayment = "6";
                        break;
                    default:
                        modeOfPayment = "6";
                        break;
                }
            }
            #endregion


            #region 打印部分
            GraphicsUnit myunit;
            myunit = e.Graphics.PageUnit;
            // Switched to millimetres here as well, so this method draws correctly even when
            // called outside m_mthPrintPageSub.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // Both sizes are in millimetres because the unit was set just above. The centring
            // below uses their widths.
            SizeF titleString = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            SizeF headerString = e.Graphics.MeasureString("住 院 病 案 首 页", m_fotHeaderFont);
            float stringStartX;
            PointF objPoint;
            objPoint = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title);
            // Centres the hjalriria name over the page title. The name starts at the title's left
            // edge plus half the title width minus half the name width. Example: a title 60 mm
            // wide at x 79 and a name 80 mm wide give 79 + 30 - 40 = 69.
            stringStartX = objPoint.X + (headerString.Width / 2 - titleString.Width / 2);
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont, m_slbBrush,
                                  stringStartX, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName).Y);
            // The header sits at Page_Name_Title, (79, 20) mm, below the hjalriria name drawn at
            // 13 mm.
            e.Graphics.DrawString("住 院 病 案 首 页", m_fotHeaderFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawString("医疗付款方式：", m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            // A 3 mm square box at 44 mm on the 33 mm baseline; the payment code is drawn into it
            // next.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), 44 - offset, 33f, 3, 3);

            e.Graphics.DrawString(modeOfPayment, m_fotSmallFont, m_slbBrush, 44 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y);
            // The admission count is written at 84 mm, into the gap inside this label, which
            // starts at 76 mm.
            e.Graphics.DrawString("第     次住院", m_fotSmallFont,
                                  m_slbBrush, 76 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y);
            e.Graphics.DrawString(myclsEveryRecordPageInfo.m_strTimes, m_fotSmallFont, m_slbBrush, 84 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y);

            // The case-number label is at 153 mm with its value at 169 mm. The bed label is at 110
            // mm with its value at 122 mm.
            e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush, 153 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y);
            e.Graphics.DrawString(myclsEveryRecordPageInfo.m_strPatientHistoryNO
                                  , m_fotSmallFont, m_slbBrush, 169 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y);
            e.Graphics.DrawString("床号", m_fotSmallFont, m_slbBrush, 110 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y);
            e.Graphics.DrawString(myclsEveryRecordPageInfo.m_strbedNO, m_fotSmallFont, m_slbBrush, 122 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y);

            e.Graphics.PageUnit = myunit;
            #endregion
        }

        /// <summary>
        /// Continuation-page header: the patient name at 10 and 20 mm and the inpatient number at
        /// 154 and 169 mm, all at 33 - 22 = 11 mm. It reads m_objPrintInfo directly, so the print
        /// info must be set.
        /// </summary>
        private void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {
            float offset = 0f;
            clsEveryRecordPageInfo myclsEveryRecordPageInfo = new clsEveryRecordPageInfo();

            #region 打印部分
            GraphicsUnit myunit;
            myunit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush,
                10 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, 20 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y - 22);
            e.Graphics.DrawString("住院号：", m_fotSmallFont,
                                  m_slbBrush, 154 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, 169 - offset, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title).Y - 22);

            e.Graphics.PageUnit = myunit;
            #endregion
        }


        #region//这部分含有这张报表的具体打印内容
        /// <summary>
        /// 设置打印的值的函数
        /// </summary>
        private void m_mthSetPrintValue()
        {
            #region 初始化需要打印的行
            //这部分是初始化打印的行        
            m_objLine1 = new clsPrintLine1();
            // Fresh row objects on every build, so per-row state such as first-print flags and
            // stored text starts over. The static counters the rows share are not part of this
            // reset.
            m_objLine2 = new clsPrintLine2();
            m_objLine3 = new clsPrintLine3();
            m_objLine4 = new clsPrintLine4();
            m_objLine5 = new clsPrintLine5();
            m_objLine6 = new clsPrintLine6();
            m_objLine7 = new clsPrintLine7();
            m_objLine8 = new clsPrintLine8();
            m_objLine9 = new clsPrintLine9();
            m_objLine10 = new clsPrintLine10();
            m_objLine11 = new clsPrintLine11();
            m_objLine12 = new clsPrintLine12();
            m_objLine13 = new clsPrintLine13();
            m_objLine14 = new clsPrintLine14();
            m_objLine15 = new clsPrintLine15();
            m_objLine16 = new clsPrintLine16();
            m_objLine17 = new clsPrintLine17();
            m_objLine18 = new clsPrintLine18();
            m_objLine19 = new clsPrintLine19();
            m_objLine20 = new clsPrintLine20();
            m_objLine21 = new clsPrintLine21();

            // The fee and care rows. clsPrintLine128 and clsPrintLine129 take no payload.
            m_objLine119 = new clsPrintLine119();
            m_objLine120 = new clsPrintLine120();
            m_objLine121 = new clsPrintLine121();
            m_objLine122 = new clsPrintLine122();
            m_objLine123 = new clsPrintLine123();
            m_objLine124 = new clsPrintLine124();
            m_objLine125 = new clsPrintLine125();
            m_objLine126 = new clsPrintLine126();
            m_objLine127 = new clsPrintLine127();
            m_objLine128 = new clsPrintLine128();
            m_objLine129 = new clsPrintLine129();
            #endregion


            // Array order is print order: the 21 first-part rows, then the 11 fee and care rows.
            m_objPrintContext = new clsPrintContext(
                 new clsPrintLineBase[]{
                        m_objLine1,m_objLine2, m_objLine3,
                        m_objLine4, m_objLine5,
                        m_objLine6, m_objLine7,m_objLine8,m_objLine9,m_objLine10,
                        m_objLine11,m_objLine12,m_objLine13,m_objLine14,m_objLine15,
                        m_objLine16,m_objLine17,m_objLine18,m_objLine19,m_objLine20,
                        m_objLine21,                                                           
                        m_objLine119,m_objLine120,m_objLine121,m_objLine122,m_objLine123,
                        m_objLine124,m_objLine125,m_objLine126,m_objLine127,m_objLine128,
                        m_objLine129
                }
             );
            // The context receives the first-print time set during loading.
            this.m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;

            #region 公共信息
            // Valid data needs an inpatient ID and loaded content. Without it, most rows get empty
            // strings and print only their labels.
            bool blnHaveValidData = false;
            if (this.m_objPrintInfo.m_strInPatentID != "" && this.m_objCollection != null && this.m_objCollection.m_objContent != null)
            {
                blnHaveValidData = true;
            }
            #endregion

            #region//下面是对每一行的打印信息传值的函数
            // Each row gets a new array, so every row keeps its own payload even though objData is
            // reused.
            object[] objData = null;
            object[] objSubData = null;

            //第一行的打印信息
            objData = new object[2];
            // Row 2's payload is [birthplace, patient]. With valid data but a null birthplace,
            // slot 0 stays null, and clsPrintLine2's setter turns it into empty text.
            if (blnHaveValidData)
            {
            	if (this.m_objCollection.m_objContent.m_strBirthPlace != null)
            	{
			objData[0] = this.m_objCollection.m_objContent.m_strBirthPlace;
                }
            }
            else
            {
                objData[0] = "";
            }
            // Rows 1 to 5 get the patient only when an inpatient ID exists. Their setters ignore
            // null, so in the other branch the new row objects hold no patient and print only
            // labels.
            if (this.m_objPrintInfo.m_strInPatentID != "")
            {
                this.m_objLine1.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                objData[1] = this.m_objCurrentPatient;
                this.m_objLine2.m_ObjPrintLineInfo = objData;
                this.m_objLine3.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                this.m_objLine4.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                this.m_objLine5.m_ObjPrintLineInfo = this.m_objCurrentPatient;
            }
            else
            {
                this.m_objLine1.m_ObjPrintLineInfo = null;
                this.m_objLine2.m_ObjPrintLineInfo = null;
                this.m_objLine3.m_ObjPrintLineInfo = null;
                this.m_objLine4.m_ObjPrintLineInfo = null;
                this.m_objLine5.m_ObjPrintLineInfo = null;
            }



            //第二行的打印信息
            objData = new object[4];
            // Row 6's payload is [admission date text, admission department, room, transfer
            // target]. It needs an inpatient ID and an admission date; otherwise it gets four
            // empty strings.
            if (this.m_objPrintInfo.m_strInPatentID != "" && this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                // Uses the HIS admission date. The 1900 sentinel and MinValue print as blank.
                if (this.m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && this.m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                {
                    // The wide spacing in the format places year, month, day and hour under the
                    // gaps in row 6's label.
                    objData[0] = this.m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    objData[0] = "";
                }
                objData[1] = this.m_objPrintInfo.m_strInHosptialSetionName == null ? "" : this.m_objPrintInfo.m_strInHosptialSetionName;
                objData[2] = this.m_objPrintInfo.m_strInSickRoomName == null ? "" : this.m_objPrintInfo.m_strInSickRoomName;
                objData[3] = this.m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
            }
            this.m_objLine6.m_ObjPrintLineInfo = objData;

            //第三行的打印信息
            objData = new object[4];
            // Row 7's payload is [discharge date text, discharge department, room, stay length].
            if (this.m_objPrintInfo.m_strInPatentID != "" && this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                DateTime dtmOutDate;
                try
                {
                    dtmOutDate = this.m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    dtmOutDate = DateTime.Parse("1900-1-1");
                }
                // Discharge details print only when the discharge date is after the HIS admission
                // date, which also blanks the 1900 sentinel and MinValue. The stay length prints
                // in either case.
                if (dtmOutDate > this.m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    objData[0] = dtmOutDate.ToString("yyyy    MM    dd   HH");
                    objData[1] = this.m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : this.m_objPrintInfo.m_strOutHosptialSetionName;
                    objData[2] = this.m_objPrintInfo.m_strOutSickRoomName == null ? "" : this.m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    objData[0] = "";
                    objData[1] = "";
                    objData[2] = "";
                }
                objData[3] = this.m_objPrintInfo.m_strInHjalririaDays == null ? "" : this.m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
            }

            this.m_objLine7.m_ObjPrintLineInfo = objData;

            //第四行的打印信息            
            objData = new object[3];
            // Row 8's payload is [outpatient diagnosis, outpatient doctor name, condition code].
            if (blnHaveValidData)
            {
                // The diagnosis is the result of s_strGetRightText, given the content text and its
                // XML companion. Most text slots below are filled the same way.
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, m_objCollection.m_objMain.m_strDiagnosisXML);
                // The doctor name prints only when both the doctor ID and the name are present.
                if (this.m_objCollection.m_objContent.m_strDoctor == null || this.m_objCollection.m_objContent.m_strDoctorName == null)
                {
                    objData[1] = "";
                }
                else
                {
                    objData[1] = this.m_objCollection.m_objContent.m_strDoctorName;
                }
                // The condition is stored 0-based; adding 1 gives the printed codes 1 危, 2 急, 3
                // 一般. Null, empty or non-numeric text prints blank.
                Int32 intCondictionWhenIn;
                objData[2] = Int32.TryParse(this.m_objCollection.m_objContent.m_strCondictionWhenIn, out intCondictionWhenIn) ? (object)(intCondictionWhenIn + 1) : "";
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
            }
            this.m_objLine8.m_ObjPrintLineInfo = objData;

            //第五行的打印信息
            ArrayList objArrayLst = new ArrayList();
            // Row 9's payload is every type 1 diagnosis, followed by the confirm date in the last
            // slot. index starts at 1, so the array is one slot longer than the number of
            // diagnoses. Example: type 1 diagnoses A and B give [A, B, confirm date].
            int index = 1;
            if (blnHaveValidData)
            {

                if (this.m_objCollection.m_objDiagnosisArr != null && this.m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<object> objLst = new List<object>();
                    // The array is rebuilt after each entry, so the array left after the loop
                    // holds every type 1 diagnosis plus the date. With no type 1 diagnosis it is
                    // just [date], which clsPrintLine9 leaves undrawn because it needs more than
                    // one slot.
                    for (int i = 0; i < this.m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "1")
                        {
                            objArrayLst.Add(this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS);
                            index++;
                        }
                        objData = new object[index];
                        for (int j = 0; j < index - 1; j++)
                        {
                            objData[j] = objArrayLst[j];
                        }

                        // The confirm date is blank when it parses to MinValue or equals the 1900
                        // literal. Otherwise it is reformatted with wide spacing to fill the year,
                        // month and day gaps.
                        if (DateTime.Parse(this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate) != DateTime.MinValue
                            && this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate != "1900-1-1 0:00:00")
                        {
                            objData[index - 1] = DateTime.Parse(this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy    MM    dd  ");
                        }
                        else
                        {
                            objData[index - 1] = "";
                        }
                    }                                        
                }
                else
                {
                    // With no diagnoses at all, the payload is [empty, confirm date].
                    objData = new object[2];
                    objData[0] = "";
                    if (DateTime.Parse(this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate) != DateTime.MinValue
                        && this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate != "1900-1-1 0:00:00")
                    {
                        objData[1] = DateTime.Parse(this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy    MM    dd  ");
                    }
                    else
                    {
                        objData[1] = "";
                    }
                }
            }


            // Without valid data, objData still holds the three empty strings built for row 8, so
            // row 9 prints blanks. Row 10 then receives null, which its setter ignores; it draws
            // only the ruled grid.
            this.m_objLine9.m_ObjPrintLineInfo = objData;

            //第六行的打印信息
            this.m_objLine10.m_ObjPrintLineInfo = null;

            //第七行的打印信息            
            objData = new object[3];
            // Row 11's payload is [main diagnosis, outcome code, ICD-10 code]. The outcome code is
            // the 0-based value that clsPrintLine11 maps to a tick column.
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
                objData[1] = this.m_objCollection.m_objContent.m_strMainConditionSeq;
                objData[2] = this.m_objCollection.m_objContent.m_strICD_10OfMain;
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
            }
            this.m_objLine11.m_ObjPrintLineInfo = objData;

            //第八行的打印信息
            if (!blnHaveValidData || this.m_objCollection.m_objDiagnosisArr == null || this.m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
                // Row 12 gets null when there is no valid data or no diagnosis array. The new row
                // object then holds no data and prints the placeholder 无.
                this.m_objLine12.m_ObjPrintLineInfo = null;
            }
            else if (this.m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                // Row 12's payload has one [diagnosis, outcome, ICD-10] triple for each type 3
                // diagnosis, in array order. With no type 3 diagnosis the array is empty, and row
                // 12 also prints 无.
                List<object> objLst = new List<object>();
                for (int i = 0; i < this.m_objCollection.m_objDiagnosisArr.Length; i++)
                {
                    if (this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                    {
                        objSubData = new object[3];
                        objSubData[0] = this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                        objSubData[1] = this.m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                        objSubData[2] = this.m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                        objLst.Add(objSubData);
                    }

                }
                objData = objLst.ToArray();
                this.m_objLine12.m_ObjPrintLineInfo = objData;
            }

            //第九行的打印信息            
            objData = new object[3];
            // Row 13's payload is the first type 2 diagnosis only, as [name, outcome, ICD-10], or
            // three empty strings when there is none.
            if (blnHaveValidData)
            {
                objData[0] = string.Empty;
                objData[1] = string.Empty;
                objData[2] = string.Empty;
                if (this.m_objCollection.m_objDiagnosisArr != null && this.m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    for (int i = 0; i < this.m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "2")
                        {
                            objData[0] = this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objData[1] = this.m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            objData[2] = this.m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            break;
                        }

                    }
                }
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
            }
            this.m_objLine13.m_ObjPrintLineInfo = objData;

            //第十行的打印信息
            objData = new object[1];
            // Rows 14 and 15 each take a single text: first the pathology diagnosis, then the
            // external cause of injury or poisoning.
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis, m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
            }
            else
            {
                objData[0] = "";
            }
            this.m_objLine14.m_ObjPrintLineInfo = objData;

            //第十一行的打印信息            
            objData = new object[1];
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, m_objCollection.m_objMain.m_strScacheSourceXML);
            }
            else
            {
                objData[0] = "";
            }
            this.m_objLine15.m_ObjPrintLineInfo = objData;

            //第十二行的打印信息            
            objData = new object[4];
            // Row 16's payload is [drug allergy, HbsAg, HCV-Ab, HIV-Ab].
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML);
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHbsAg, m_objCollection.m_objMain.m_strHbsAgXML);
                objData[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHCV_Ab, m_objCollection.m_objMain.m_strHCV_AbXML);
                objData[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHIV_Ab, m_objCollection.m_objMain.m_strHIV_AbXML);
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
            }
            this.m_objLine16.m_ObjPrintLineInfo = objData;

            //第十三行的打印信息
            objData = new object[4];
            // Row 17's payload holds the four diagnosis-agreement codes, drawn into the four boxes
            // of that row.
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordWithOutHjalriria, m_objCollection.m_objMain.m_strAccordWithOutHjalririaXML);
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordInWithOut, m_objCollection.m_objMain.m_strAccordInWithOutXML);
                objData[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter, m_objCollection.m_objMain.m_strAccordBeforeOperationWithAfterXML);
                objData[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordClinicWithPathology, m_objCollection.m_objMain.m_strAccordClinicWithPathologyXML);
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
            }
            this.m_objLine17.m_ObjPrintLineInfo = objData;

            //第十四行的打印信息

            objData = new object[3];
            // Row 18's payload is [radiology and pathology agreement, rescue count, rescue
            // successes].
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordRadiateWithPathology, m_objCollection.m_objMain.m_strAccordRadiateWithPathologyXML);
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSalveTimes, m_objCollection.m_objMain.m_strSalveTimesXML);
                objData[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSalveSuccess, m_objCollection.m_objMain.m_strSalveSuccessXML);
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
            }
            this.m_objLine18.m_ObjPrintLineInfo = objData;

            //第十五行的打印信息            
            objData = new object[4];
            // Row 19's payload holds four staff names. Each name prints only when the matching
            // staff ID is non-empty. An ID without a name gives null, which row 19 skips.
            if (blnHaveValidData)
            {
                if (this.m_objCollection.m_objContent.m_strDirectorDt == null || this.m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    objData[0] = "";
                }
                else
                {
                    objData[0] = this.m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (this.m_objCollection.m_objContent.m_strSubDirectorDt == null || this.m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    objData[1] = "";
                }
                else
                {
                    objData[1] = this.m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (this.m_objCollection.m_objContent.m_strDt == null || this.m_objCollection.m_objContent.m_strDt == "")
                {
                    objData[2] = "";
                }
                else
                {
                    objData[2] = this.m_objCollection.m_objContent.m_strDtName;
                }
                if (this.m_objCollection.m_objContent.m_strInHjalririaDt == null || this.m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    objData[3] = "";
                }
                else
                {
                    objData[3] = this.m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
            }
            this.m_objLine19.m_ObjPrintLineInfo = objData;

            //第十六行的打印信息            
            objData = new object[4];
            // Row 20's payload holds four more staff names under the same ID-then-name rule.
            if (blnHaveValidData)
            {
                if (this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    objData[0] = "";
                }
                else
                {
                    objData[0] = this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (this.m_objCollection.m_objContent.m_strGraduateStudentIntern == null || this.m_objCollection.m_objContent.m_strGraduateStudentIntern == "")
                {
                    objData[1] = "";
                }
                else
                {
                    objData[1] = this.m_objCollection.m_objContent.m_strGraduateStudentInternName;
                }
                if (this.m_objCollection.m_objContent.m_strIntern == null || this.m_objCollection.m_objContent.m_strIntern == "")
                {
                    objData[2] = "";
                }
                else
                {
                    objData[2] = this.m_objCollection.m_objContent.m_strInternName;
                }
                if (this.m_objCollection.m_objContent.m_strCoder == null || this.m_objCollection.m_objContent.m_strCoder == "")
                {
                    objData[3] = "";
                }
                else
                {
                    objData[3] = this.m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
            }
            this.m_objLine20.m_ObjPrintLineInfo = objData;

            //第十七行的打印信息            
            objData = new object[4];
            // Row 21's payload is [quality code, QC doctor name, QC nurse name, QC date].
            if (blnHaveValidData)
            {
                int intQuality;
                intQuality = -1;
                // Quality is stored 0-based: 0 prints 1, 1 prints 2 and 2 prints 3, matching the
                // label's three grades. Negative or non-numeric text prints blank.
                if (Int32.TryParse(this.m_objCollection.m_objContent.m_strQuality, out intQuality))
                {
                    if (intQuality >= 0)
                    {
                        objData[0] = intQuality + 1;
                    }
                    else
                    {
                        objData[0] = "";
                    }
                }
                else
                {
                    objData[0] = "";
                }
                if (this.m_objCollection.m_objContent.m_strQCDt == null || this.m_objCollection.m_objContent.m_strQCDt == "")
                {
                    objData[1] = "";
                }
                else
                {
                    objData[1] = this.m_objCollection.m_objContent.m_strQCDtName;
                }
                if (this.m_objCollection.m_objContent.m_strQCNurse == null || this.m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    objData[2] = "";
                }
                else
                {
                    objData[2] = this.m_objCollection.m_objContent.m_strQCNurseName;
                }
                // DateTime.Parse throws on unreadable QC time text. Null or empty text, MinValue or the
                // 1900-1-1 literal prints blank.
                if (!string.IsNullOrEmpty(this.m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(this.m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue
                    && this.m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    // Reformatted with wide spacing to fill the year, month and day gaps of row
                    // 21's label.
                    objData[3] = DateTime.Parse(this.m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    objData[3] = "";
                }
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
            }

            this.m_objLine21.m_ObjPrintLineInfo = objData;

            //第一十九行的打印信息            
            objData = new object[6];
            // Row 119's payload has six slots: total, bed, nursing, western medicine and two
            // Chinese medicine fee amounts.
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTotalAmt, m_objCollection.m_objMain.m_strTotalAmtXML);
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBedAmt, m_objCollection.m_objMain.m_strBedAmtXML);
                objData[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNurseAmt, m_objCollection.m_objMain.m_strNurseAmtXML);
                objData[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strWMAmt, m_objCollection.m_objMain.m_strWMAmtXML);
                objData[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCMFinishedAmt, m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                objData[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCMSemiFinishedAmt, m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
                objData[4] = "";
                objData[5] = "";
            }
            this.m_objLine119.m_ObjPrintLineInfo = objData;

            //第二十行的打印信息                        
            objData = new object[7];
            // Row 120's payload has seven slots, in order: radiation, assay, oxygen, blood,
            // treatment, operation and delivery amounts.
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strRadiationAmt, m_objCollection.m_objMain.m_strRadiationAmtXML);
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAssayAmt, m_objCollection.m_objMain.m_strAssayAmtXML);
                objData[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strO2Amt, m_objCollection.m_objMain.m_strO2AmtXML);
                objData[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodAmt, m_objCollection.m_objMain.m_strBloodAmtXML);
                objData[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTreatmentAmt, m_objCollection.m_objMain.m_strTreatmentAmtXML);
                objData[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOperationAmt, m_objCollection.m_objMain.m_strOperationAmtXML);
                objData[6] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDeliveryChildAmt, m_objCollection.m_objMain.m_strDeliveryChildAmtXML);

            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
                objData[4] = "";
                objData[5] = "";
                objData[6] = "";
            }
            this.m_objLine120.m_ObjPrintLineInfo = objData;

            //第二十一行的打印信息            
            objData = new object[7];
            // Row 121's payload has seven slots: check, anaesthesia, baby, accompany and three
            // other amounts. Row 121 draws slot 0 and slots 3 to 6.
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCheckAmt, m_objCollection.m_objMain.m_strCheckAmtXML);
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAnaethesiaAmt, m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                objData[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBabyAmt, m_objCollection.m_objMain.m_strBabyAmtXML);
                objData[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccompanyAmt, m_objCollection.m_objMain.m_strAccompanyAmtXML);
                objData[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt1, m_objCollection.m_objMain.m_strOtherAmt1XML);
                objData[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt2, m_objCollection.m_objMain.m_strOtherAmt2XML);
                objData[6] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt3, m_objCollection.m_objMain.m_strOtherAmt3XML);
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
                objData[4] = "";
                objData[5] = "";
                objData[6] = "";
            }
            this.m_objLine121.m_ObjPrintLineInfo = objData;

            //第二十二行的打印信息            
            objData = new object[2];
            if (blnHaveValidData)
            {
                // Autopsy and first-case flags: "True" or "1" prints 1, and any other value, null
                // included, prints 2.
                if (this.m_objCollection.m_objContent.m_strCorpseCheck == "True" || this.m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    objData[0] = "1";
                }
                else
                {
                    objData[0] = "2";
                }
                if (this.m_objCollection.m_objContent.m_strFirstCase == "True" || this.m_objCollection.m_objContent.m_strFirstCase == "1")
                {
                    objData[1] = "1";
                }
                else
                {
                    objData[1] = "2";
                }
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
            }
            this.m_objLine122.m_ObjPrintLineInfo = objData;

            //第二十三行的打印信息            
            objData = new object[3];
            if (blnHaveValidData)
            {


                // The follow-up flag uses the same True-or-1 rule. Slot 1 joins the week, month
                // and year terms with semicolons, so clsPrintLine123 can split them back into
                // three parts.
                if (this.m_objCollection.m_objContent.m_strFollow == "True" || this.m_objCollection.m_objContent.m_strFollow == "1")
                {
                    objData[0] = "1";
                }
                else
                {
                    objData[0] = "2";
                }
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Week, m_objCollection.m_objMain.m_strFollow_WeekXML) + ";" +
                              jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Month, m_objCollection.m_objMain.m_strFollow_MonthXML) + ";" +
                              jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Year, m_objCollection.m_objMain.m_strFollow_YearXML);
                if (this.m_objCollection.m_objContent.m_strModelCase == "True" || this.m_objCollection.m_objContent.m_strModelCase == "1")
                {
                    objData[2] = "1";
                }
                else
                {
                    objData[2] = "2";
                }
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
            }
            this.m_objLine123.m_ObjPrintLineInfo = objData;

            //第二十四行的打印信息            
            objData = new object[3];
            if (blnHaveValidData)
            {
                // Row 124's payload is [blood type, Rh, transfusion reaction]. Rh and reaction are
                // passed as stored.
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodType, m_objCollection.m_objMain.m_strBloodTypeXML);
                objData[1] = this.m_objCollection.m_objContent.m_strBloodRh;
                objData[2] = this.m_objCollection.m_objContent.m_strBloodTransActoin;
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
            }
            this.m_objLine124.m_ObjPrintLineInfo = objData;

            //第二十五行的打印信息            
            objData = new object[5];
            if (blnHaveValidData)
            {
                // Rows 125 and 126 call clsXmlTool.s_strGetRightText instead of the ctlRichTextBox
                // method, still with the content text and its XML companion.
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strRBC, m_objCollection.m_objMain.m_strRBCXML);
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strPLT, m_objCollection.m_objMain.m_strPLTXML);
                objData[2] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strPlasm, m_objCollection.m_objMain.m_strPlasmXML);
                objData[3] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strWholeBlood, m_objCollection.m_objMain.m_strWholeBloodXML);
                objData[4] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOtherBlood, m_objCollection.m_objMain.m_strOtherBloodXML);
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
                objData[4] = "";
            }
            this.m_objLine125.m_ObjPrintLineInfo = objData;

            //第二十六行的打印信息            
            objData = new object[6];
            // Row 126's payload holds two consultation counts and four nursing-level durations.
            if (blnHaveValidData)
            {
                objData[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strConsultation, m_objCollection.m_objMain.m_strConsultationXML);
                objData[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strLongDistanctConsultation, m_objCollection.m_objMain.m_strLongDistanctConsultationXML);
                objData[2] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strTOPLevel, m_objCollection.m_objMain.m_strTOPLevelXML);
                objData[3] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelI, m_objCollection.m_objMain.m_strNurseLevelIXML);
                objData[4] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelII, m_objCollection.m_objMain.m_strNurseLevelIIXML);
                objData[5] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelIII, m_objCollection.m_objMain.m_strNurseLevelIIIXML);
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
                objData[2] = "";
                objData[3] = "";
                objData[4] = "";
                objData[5] = "";
            }
            this.m_objLine126.m_ObjPrintLineInfo = objData;

            //第二十七行的打印信息            
            objData = new object[2];
            if (blnHaveValidData)
            {
                // Row 127's payload holds the ICU hours and special-nursing days as stored.
                objData[0] = this.m_objCollection.m_objContent.m_strICU;
                objData[1] = this.m_objCollection.m_objContent.m_strSpecialNurse;
            }
            else
            {
                objData[0] = "";
                objData[1] = "";
            }
            this.m_objLine127.m_ObjPrintLineInfo = objData;
            #endregion
        }
        #endregion

        /// <summary>
        /// 第一页的上下标剃度控制
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Values are millimetres as used here. This class reads only TopY1: as the first-page
            /// start (41) and, less 24, as the continuation start (17).
            /// </summary>
            TopY = 260, TopY1 = 41, TopY2 = 73,
            LeftX = 15, LeftX1 = 10,
            RightX = 197, RightX1 = 200,//分别代表的页面高度和宽度
            //以下是为了方便一些,为了方便以后的调用,定义了以下几个常亮
            RowStep = 7,
            RowStep1 = 6,
            SmallRowStep = 20, RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15, BottomLineShift = 15,
            BottomY = 1124
        }


        /// <summary>
        /// 枚举
        /// </summary>
        private enum enmItemDefination
        {
            //第一页的Title
            //住院编号

            InPatientID_Title = 0,
            /// <summary>
            /// The numbers follow declaration order from 0. m_getCoordinatePoint receives them cast
            /// to int and has coordinates only for Page_HjalririaName, Page_Name_Title and
            /// Name_Title.
            /// </summary>
            InPatientID,
            //姓名

            Name_Title,
            Name,
            //性别
            Sex_Title,
            Sex,
            //年龄
            Age_Title,
            Age,
            //科室
            Dept_Name_Title,
            Dept_Name,
            //床号
            BedNo_Title,
            BedNo,
            //第二页的Title
            Page_HjalririaName,
            //病案
            Page_Name_Title,
            //首页
            Page_Title,
            //第几页
            Page_Num,
            //x/y页
            Page_Of,
            //x
            Page_Count,

            //打印日期
            Print_Date_Title,
            Print_Date
        };

        //这些是临时定义出来的变量，作变量代换来用的
        public static int m_intLeftX = 10;
        /// <summary>
        /// m_intLeftX (10) and m_intRightX (200) place the fee rows and the page border that
        /// clsPrintLine129 draws on later pages.
        /// </summary>
        public static int m_intRightX = 200;
        /// <summary>
        /// Static top of the diagnosis grid. clsPrintLine10 records its starting Y here, and rows
        /// 11 to 13 draw their column rules down from it. Rows 120 to 129 later write their own row
        /// position into the same field.
        /// </summary>
        public static int m_intPosY = 0;
        //用于记录临床路径中的诊断包中页数大于2的时候的数据
        public static int m_intRows = 0;
        /// <summary>
        /// m_intRows counts the diagnosis rows printed; row 13 uses it for padding and rule length.
        /// m_intCurrentIndex is row 12's position in its diagnosis array and survives a page break.
        /// m_intPages counts pages, raised every time a row writes 1000; clsPrintLine128's reset
        /// sets it back to 1.
        /// </summary>
        public static int m_intCurrentIndex = 0;
        /// <summary>
        /// m_intIndex numbers the fee rows stacked on the third or a later page, and
        /// clsPrintLine129's reset sets it to 0. Every static here is shared by all instances of
        /// this class.
        /// </summary>
        public static int m_intPages = 1;
        //用于记录临床路径诊断包中的要填写的格子数
        public static int m_intIndex = 0;

        /// <summary>
        /// 是否绘制表格标题.
        /// </summary>
        private static bool s_blnPrintTitle = true;

        #region//以下是辅助打印的一些东西

        /// <summary>
        /// 病程记录打印配置
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Maps an item number to a fixed point in millimetres; it holds no state.
            /// </summary>
            public clsPrintPageSettingForRecord()
            {
            }

            #region m_getCoordinatePoint
            /// <summary>
            /// 《得到各个项目的坐标》
            /// </summary>
            /// <returns>
            /// <see cref="PointF"/>
            /// </returns>
            /// <param name="p_intItemName">
            /// <paramref name="p_intItemName"/>
            /// </param>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                float offset = 0f;
                PointF pntTemp;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        pntTemp = new PointF(90 - offset, 13);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        pntTemp = new PointF(79 - offset, 20);
                        break;
                    //此坐标为标题“医疗付款方式”（编号：a、b、c）的坐标
                    case (int)enmItemDefination.Name_Title:
                        pntTemp = new PointF(18 - offset, 33);
                        break;
                    // Any other item gets (400, 400).
                    default:
                        pntTemp = new PointF(400, 400);
                        break;
                }
                return pntTemp;
            }
            #endregion


        }

        #region 定义第一页的每一个行的类
        /// <summary>
        /// 《第1行-打印对象》
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// Row 1: name, sex code, birth date and age. It keeps only the patient given through
            /// m_ObjPrintLineInfo.
            /// </summary>
            private clsEmrPatient_VO m_objPeople;
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Without a patient, the row is blank with its own underline positions. With a
                // patient, the underlines move under the birth date and age values drawn below.
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女           出生       年      月      日       年龄   ", new Font("SimSun",
            10.5f), Brushes.Black, 15, p_intPosY);
                        //添加横线
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 99, p_intPosY + 4, 105, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 109, p_intPosY + 4, 117, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                    }
                }
                else
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女           出生       年      月      日       年龄   ", new Font("SimSun",
            10.5f), Brushes.Black, 15, p_intPosY);
                        //添加横线
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 102, p_intPosY + 4, 115, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 118, p_intPosY + 4, 128, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 145, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 195, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                    }
                    // The name goes at 25 mm, just past the 姓名 label.
                    p_objGrp.DrawString(this.m_objPeople.m_strLASTNAME_VCHR, this.m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                    if (this.m_objPeople.m_strSEX_CHR != "")
                    {
                        // Sex 男 prints 1, and any other non-empty value prints 2, both into the 3
                        // mm box at 52 mm. Empty prints nothing.
                        if (this.m_objPeople.m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("1", this.m_fotPrintFont, Brushes.Black, 52, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", this.m_fotPrintFont, Brushes.Black, 52, p_intPosY);
                        }
                    }
                    // The birth date is read through a cast to clsEmrInBedPatient_VO, so the
                    // patient must be that type. Empty text means no birth date; other text is
                    // parsed by Convert.ToDateTime under the current culture.
                    DateTime dtmBirthTemp = string.IsNullOrEmpty(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT);
                    // Year, month, day and age are drawn only when a birth date exists; the age
                    // uses an 8-point font.
                    if (dtmBirthTemp != DateTime.MinValue)
                    {
                        p_objGrp.DrawString(dtmBirthTemp.Year.ToString(), this.m_fotPrintFont, Brushes.Black, 103, p_intPosY);
                        p_objGrp.DrawString(dtmBirthTemp.Month.ToString(), this.m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                        p_objGrp.DrawString(dtmBirthTemp.Day.ToString(), this.m_fotPrintFont, Brushes.Black, 134, p_intPosY);
                        p_objGrp.DrawString(this.m_objPeople.m_strAGELONG_CHR, new Font("SimSun", 8f), Brushes.Black, 171, p_intPosY);
                    }
                }
                // This row advances 7 mm and marks itself done after one call.
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重新从打印对象的第一行开始打印
            /// </summary>
            public override void m_mthReset()
            {
                // Makes the row printable again for the next job.
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// 重新设置此行的需要直接打印的数据
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // Null is ignored, so a row that never received a patient stays on the blank
                    // layout.
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第2行-打印对象》
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            /// <summary>
            /// Row 2: occupation, birthplace, ethnicity and nationality. The birthplace text comes
            /// in the payload; the other three come from the patient.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private string m_strBirthPlace = "";
            /// <summary>
            /// Province, city and county parts of the birthplace, kept in fields between calls.
            /// </summary>
            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine2()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("职业                 出生地                               民族                 国籍      ", new
             Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                    //添加横线
                    p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 65, p_intPosY + 4, 123, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 131, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 195, p_intPosY + 4);
                }

                // Without a patient, only the labels and rules are drawn.
                if (this.m_objPeople != null)
                {
                    Font tempfont = this.m_fotPrintFont;
                    // Default boxes: occupation at 26 mm and birthplace at 66 mm, both 25 mm high.
                    RectangleF tempRectangle = new RectangleF(26, p_intPosY, 100, 25);
                    RectangleF tempRectangle2 = new RectangleF(66, p_intPosY, 100, 25);
                    // One StringFormat serves every value in this row. Once a long value sets
                    // FitBlackBox, the values drawn after it in the same call use it too.
                    StringFormat tempStringFormat = new StringFormat();


                    // An occupation over 6 characters switches to 8 points in an 18 mm box raised
                    // 2 mm, so it can wrap onto two lines within the row.
                    if (this.m_objPeople.m_strOCCUPATION_VCHR.Length > 6)
                    {
                        tempfont = new Font("SimSun", 8f);
                        tempRectangle = new RectangleF(25, p_intPosY - 2, 18, 35);
                        tempStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }

                    p_objGrp.DrawString(this.m_objPeople.m_strOCCUPATION_VCHR, tempfont,
                            Brushes.Black, tempRectangle, tempStringFormat); //职业


                    tempfont = this.m_fotPrintFont;
                    //此列打印是加省市县的
                    int count = 0;
                    int count1 = 0;
                    // The birthplace text is split at its first and last >. The city starts two
                    // characters after the first > and ends one character before the last, so the
                    // text is shaped province, >, space, city, space, >, county. Example: P> C >X
                    // gives P, C and X.
                    if (m_strBirthPlace.Trim() != "")
                    {
                        count = m_strBirthPlace.IndexOf(">");
                        count1 = m_strBirthPlace.LastIndexOf(">");
                        strProv = m_strBirthPlace.Substring(0, count);
                        strCity = m_strBirthPlace.Substring(count + 2, (count1 - count - 3));
                        // A city or county part equal to 市辖区 or 县 is dropped from the printed
                        // text.
                        if (strCity.Trim() == "市辖区" || strCity.Trim() == "县")
                        {
                            strCity = "";
                        }
                        strCoun = m_strBirthPlace.Substring(count1 + 1, m_strBirthPlace.Length - count1 - 1);
                        if (strCoun.Trim() == "市辖区" || strCoun.Trim() == "县")
                        {
                            strCoun = "";
                        }
                    }
                    tempRectangle2 = new RectangleF(66, p_intPosY, 100, 25);
                    // A combined length over 10 characters prints at 8 points in a 45 mm box; over
                    // 14, in a 40 mm box raised 2 mm. Example: 12 characters use the 45 mm box.
                    if (strProv.Length + strCity.Length + strCoun.Length > 10)
                    {
                        tempfont = new Font("SimSun", 8f);
                        tempRectangle2 = new RectangleF(66, p_intPosY, 45, 35);
                        if (strProv.Length + strCity.Length + strCoun.Length > 14)
                        {
                            tempRectangle2 = new RectangleF(66, p_intPosY - 2, 40, 35);
                        }
                        tempStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }

                    if (m_strBirthPlace == null || m_strBirthPlace.Trim() == "")
                    {
                        p_objGrp.DrawString("", tempfont, Brushes.Black, tempRectangle2, tempStringFormat);
                    }
                    else
                    {
                        p_objGrp.DrawString(strProv + strCity + strCoun, tempfont, Brushes.Black, tempRectangle2, tempStringFormat);
                    }

                    tempfont = this.m_fotPrintFont;
                    tempRectangle = new RectangleF(132, p_intPosY, 80, 25);
                    // An ethnicity over 4 characters prints at 8 points in an 18 mm box; over 6,
                    // it is also raised 2 mm.
                    if (this.m_objPeople.m_strRACE_VCHR.Length > 4)
                    {
                        tempfont = new Font("SimSun", 8f);
                        tempRectangle = new RectangleF(132, p_intPosY, 18, 35);
                        if (this.m_objPeople.m_strRACE_VCHR.Length > 6)
                        {
                            tempRectangle = new RectangleF(132, p_intPosY - 2, 18, 35);
                        }
                        tempStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(this.m_objPeople.m_strRACE_VCHR, tempfont,
                        Brushes.Black, tempRectangle, tempStringFormat);  //民族

                    tempfont = this.m_fotPrintFont;
                    tempRectangle = new RectangleF(171, p_intPosY, 80, 25);
                    // A nationality over 2 characters prints at 8 points in a 15 mm box; over 3,
                    // it is also raised 2 mm.
                    if (this.m_objPeople.m_strNATIONALITY_VCHR.Length > 2)
                    {
                        tempfont = new Font("SimSun", 8f);
                        tempRectangle = new RectangleF(171, p_intPosY, 15, 35);
                        if (this.m_objPeople.m_strNATIONALITY_VCHR.Length > 3)
                        {
                            tempRectangle = new RectangleF(171, p_intPosY - 2, 15, 35);
                        }
                        tempStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(this.m_objPeople.m_strNATIONALITY_VCHR, tempfont,
                        Brushes.Black, tempRectangle, tempStringFormat);   //国籍
                }

                // Row 2 advances 6 mm.
                p_intPosY += 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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

                        //重新设置此行的需要直接打印的数据
                        object[] objTemp = (object[])value;
                        // The payload is [birthplace, patient]; a null birthplace becomes empty
                        // text.
                        this.m_objPeople = (clsEmrPatient_VO)objTemp[1];
                        this.m_strBirthPlace = objTemp[0] == null ? "" : objTemp[0].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 《第3行-打印对象》
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine3()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 3: employer, with the office phone at 140 mm and the postcode at 182 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("工作单位及地址                                                电话              邮政编码         ", new
             Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                    //添加横线
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 128, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 4, 164, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 181, p_intPosY + 4, 195, p_intPosY + 4);
                }

                if (this.m_objPeople != null)
                {
                    p_objGrp.DrawString(this.m_objPeople.m_strOFFICEPHONE_VCHR, this.m_fotPrintFont,
                        Brushes.Black, 140, p_intPosY); //电话
                    p_objGrp.DrawString(this.m_objPeople.m_strOFFICEPC_VCHR, this.m_fotPrintFont,
                        Brushes.Black, 182, p_intPosY);  //邮编
                    Font offset1 = this.m_fotPrintFont;
                    Font offset2 = this.m_fotPrintFont;

                    RectangleF tempRectangle = new RectangleF(44, p_intPosY, 80, 30);
                    RectangleF tempRectangle1 = new RectangleF(44, p_intPosY, 80, 30);
                    StringFormat tempStringFormat = new StringFormat();

                    // When the employer or the office address exceeds 26 characters, the employer
                    // is drawn into a 75 mm box starting at 35 mm. The 8-point font and the 2 mm
                    // raise apply only when the employer itself is that long.
                    if (this.m_objPeople.m_strEMPLOYER_VCHR.Length > 26
                        || this.m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 26)
                    {
                        offset2 = new Font("SimSun", 8f);
                        tempRectangle = new RectangleF(35, p_intPosY, 75, 35);
                        tempRectangle1 = new RectangleF(80, p_intPosY, 75, 35);

                        if (this.m_objPeople.m_strEMPLOYER_VCHR.Length > 26)
                        {
                            tempRectangle = new RectangleF(35, p_intPosY - 2, 75, 35);
                            p_objGrp.DrawString(this.m_objPeople.m_strEMPLOYER_VCHR, offset2, Brushes.Black, tempRectangle, tempStringFormat);  //工作
                        }
                        else
                        {
                            p_objGrp.DrawString(this.m_objPeople.m_strEMPLOYER_VCHR, offset1, Brushes.Black, tempRectangle, tempStringFormat);  //工作
                        }

                        tempStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        // Short text is drawn unboxed at 45 mm.
                        p_objGrp.DrawString(this.m_objPeople.m_strEMPLOYER_VCHR, this.m_fotPrintFont, Brushes.Black, 45, p_intPosY);  //工作
                    }

                }
                // Row 3 advances 7 mm.
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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

                        //重新设置此行的需要直接打印的数据
                        this.m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第4行-打印对象》
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine4()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 4: residence address at 33 mm and home postcode at 165 mm; it advances 6 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("户口地址                                                             邮政编码              ", new
                     Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                    //添加横线
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 141, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 181, p_intPosY + 4);
                }
                if (this.m_objPeople != null)
                {
                    p_objGrp.DrawString(this.m_objPeople.m_strHOMEPC_CHR, this.m_fotPrintFont,
                        Brushes.Black, 165, p_intPosY);  //邮编
                    p_objGrp.DrawString(this.m_objPeople.m_strRESIDENCEPLACE_VCHR, this.m_fotPrintFont,
                        Brushes.Black, 33, p_intPosY); //户口住址
                }
                p_intPosY += 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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

                        //重新设置此行的需要直接打印的数据
                        this.m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第5行-打印对象》
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine5()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 5: contact name, relation, phone and address.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", new Font("SimSun", 10.5f),
                        Brushes.Black, 15, p_intPosY);
                    //添加横线
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 185, p_intPosY + 4);
                }
                if (this.m_objPeople != null)
                {
                    p_objGrp.DrawString(this.m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, this.m_fotPrintFont,
                        Brushes.Black, 35, p_intPosY); //联系人姓名
                    p_objGrp.DrawString(this.m_objPeople.m_strPATIENTRELATION_VCHR, this.m_fotPrintFont,
                        Brushes.Black, 75, p_intPosY); //关系
                    p_objGrp.DrawString(this.m_objPeople.m_strCONTACTPERSONPHONE_VCHR, this.m_fotPrintFont,
                        Brushes.Black, 165, p_intPosY); //电话
                    Font offset = this.m_fotPrintFont;
                    RectangleF tempRectangle = new RectangleF(98, p_intPosY, 80, 25);
                    StringFormat tempStringFormat = new StringFormat();
                    // An address over 15 characters prints at 8 points in a 58 mm box; over 21, it
                    // is also raised 2 mm.
                    if (this.m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        offset = new Font("SimSun", 8f);
                        tempRectangle = new RectangleF(98, p_intPosY, 58, 35);
                        if (this.m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 21)
                        {
                            tempRectangle = new RectangleF(98, p_intPosY - 2, 58, 35);
                        }

                        tempStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    
                    p_objGrp.DrawString(this.m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, offset,
                        Brushes.Black, tempRectangle, tempStringFormat);  //地址
                }
                // Row 5 advances 7 mm.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        this.m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第6行-打印对象》
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine6()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 11f));
            }
            /// <summary>
            /// Row 6: admission date and hour, department, room and transfer target. Slots 0 and 3
            /// are read with ToString and no null test, so they must hold values.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font offset = m_fotPrintFont;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病室        转科科别 ", m_fotPrintFont,
                Brushes.Black, 15, p_intPosY);
                    //添加横线
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 190, p_intPosY + 4);
                }
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY); //入院时间

                    if (m_objDataArr[1] != null)
                    {
                        // Department names over 6 characters drop to 8 points.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            offset = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), offset, Brushes.Black, 98, p_intPosY); //入院科别
                    }

                    offset = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // Room names of 5 or more characters drop to 8 points.
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            offset = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), offset, Brushes.Black, 135, p_intPosY); //病室 
                    }

                offset = new Font("SimSun", 9f);
                // An empty transfer target prints the placeholder 无 at 165 mm.
                if (m_objDataArr[3].ToString() == "")
                {
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 165, p_intPosY); //转科信息
                }
                else
                {
                    // The text is trimmed; a Substring over the full trimmed length returns that
                    // same text.
                    string strTemp = m_objDataArr[3].ToString().Trim().Substring(0, m_objDataArr[3].ToString().Trim().Length);
                    string[] strTempArr;
                    strTempArr = strTemp.Split(' ');
                    // A single word under 13 characters prints at 10.5 points, and a longer one at
                    // 9. Several space-separated words stack 3 mm apart, starting 3 mm above the
                    // row: A B C lands at Y-3, Y and Y+3.
                    if (strTempArr.Length == 1)
                    {
                        if (strTempArr[0].Length < 13)
                        {
                            offset = m_fotPrintFont;
                        }
                        p_objGrp.DrawString(strTempArr[0], offset, Brushes.Black, 165, p_intPosY);
                    }
                    else
                    {
                        int ItempPosY = 0;
                        for (int q = 0; q < strTempArr.Length; q++)
                        {
                            p_objGrp.DrawString(strTempArr[q], offset, Brushes.Black, 165, p_intPosY - 3 + ItempPosY);//转科信息
                            ItempPosY += 3;
                        }
                    }
                }

                m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = oldunit;
            }

            /// <summary>
            /// Also restarts the rich-text context created in the constructor.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第7行-打印对象》
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            /// <summary>
            /// Row 7: discharge date and hour, department, room and stay length. As in row 6, slots
            /// 0 and 3 must hold values.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病室        实际住院      天", m_fotPrintFont,
                Brushes.Black, 15, p_intPosY);
                    //添加横线
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY); //出院时间

                Font offset = this.m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        offset = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), offset, Brushes.Black, 98, p_intPosY); //出院科别
                }

                offset = this.m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    // Room names of 7 or more characters drop to 8 points, a wider limit than row
                    // 6's 5.
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        offset = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), offset, Brushes.Black, 135, p_intPosY); //病室 
                }

                // The stay length sits at 165 mm, just before the 天 label. Row 7 advances 7 mm.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY); //实际住院天数

                p_intPosY += 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第8行-打印对象》
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine8()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 8: outpatient diagnosis, doctor and condition on admission.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("门(急)诊诊断                              门(急)诊医生           入院时情况：  1.危 2.急 3.一般", m_fotPrintFont,
                Brushes.Black, 15, p_intPosY);
                    //添加横线
                    p_objGrp.DrawLine(m_pen, 38, p_intPosY + 4, 92, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 136, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 158, p_intPosY, 3, 3);
                }
                    // The condition code is drawn into the 3 mm box at 158 mm.
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 158, p_intPosY); //情况
                    }

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 119, p_intPosY); //医生

                Font tempfont = this.m_fotPrintFont;
                RectangleF tempRectangle = new RectangleF(40, p_intPosY, 80, 25);
                StringFormat tempStringFormat = new StringFormat();
                // A diagnosis over 15 characters prints at 8 points in a 55 mm box raised 2 mm.
                if (m_objDataArr[0].ToString().Length > 15)
                {
                    tempfont = new Font("SimSun", 8f);
                    tempRectangle = new RectangleF(40, p_intPosY - 2, 55, 35);
                    tempStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(this.m_objDataArr[0].ToString(), tempfont, Brushes.Black, tempRectangle, tempStringFormat);

                m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第9行-打印对象》
        /// </summary>
        private class clsPrintLine9 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr, m_objSubDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine9()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 9: the admission diagnoses joined into one field, with the confirm date at 161
            /// mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院诊断                                                       入院后确诊日期     年    月    日", m_fotPrintFont,
                Brushes.Black, 15, p_intPosY);
                    //添加横线
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 132, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 168, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 173, p_intPosY + 4, 180, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 184, p_intPosY + 4, 191, p_intPosY + 4);
                }

                Font tempfont = new Font("SimSun", 8f);
                RectangleF tempRectangle = new RectangleF(33, p_intPosY, 200, 25);
                StringFormat tempStringFormat = new StringFormat();
                int p_intPosYT = p_intPosY;
                string i = "";
                // Needs at least one diagnosis slot plus the date slot; a one-slot payload prints
                // only the label.
                if (m_objDataArr.Length > 1)
                {
                    // Every slot but the last is joined with a trailing space each, so [A, B,
                    // date] gives "A B ".
                    for (int j = 0; j < m_objDataArr.Length - 1; j++)
                    {
                        i = i + m_objDataArr[j].ToString() + " ";
                    }
                    p_objGrp.DrawString(m_objDataArr[m_objDataArr.Length - 1].ToString(), m_fotPrintFont, Brushes.Black, 161, p_intPosY); //确诊日期

                    float Tlineleng;

                    // The width is measured in millimetres at 10.5 points. Up to 100 mm fits the
                    // 100 mm field as it is. Up to 200 mm prints at 8 points in a box 50 mm tall
                    // raised 2 mm, and anything wider in a 75 mm tall box, so the text can wrap.
                    // Example: a measured 150 mm takes the 8-point branch.
                    SizeF TXTSize = p_objGrp.MeasureString(i, m_fotPrintFont);
                    Tlineleng = TXTSize.Width;
                    tempRectangle = new RectangleF(33, p_intPosYT, 100, 25);
                    if (Tlineleng <= 100f)
                    {
                        p_objGrp.DrawString(i, m_fotPrintFont, Brushes.Black, tempRectangle); //入院诊断
                        Tlineleng = p_objGrp.MeasureString(i, tempfont).Width;
                    }
                    else if (Tlineleng > 100f && Tlineleng <= 200f)
                    {
                        tempRectangle = new RectangleF(33, p_intPosYT - 2, 100, 50);
                        p_objGrp.DrawString(i, tempfont, Brushes.Black, tempRectangle); //入院诊断
                    }
                    else if (Tlineleng > 200f)
                    {
                        tempRectangle = new RectangleF(33, p_intPosYT - 2, 100, 75);
                        p_objGrp.DrawString(i, tempfont, Brushes.Black, tempRectangle); //入院诊断
                    }
                }

                // Row 9 advances 7 mm however many lines the diagnosis wrapped onto.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第10行-打印对象》
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            /// <summary>
            /// Row 10: the ruled grid for the discharge diagnosis table.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Records the grid's top in the static m_intPosY, for the column rules that rows
                // 11 to 13 draw later.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {

                    // Draws the top rule at the current Y, the page side rules from 39 to 269 mm,
                    // and a short rule 8 mm down over the outcome columns from 118 to 168 mm.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 269);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 269);
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 168, p_intPosY + 8);
                    p_objGrp.DrawString("出院情况", m_fotPrintFont, Brushes.Black, 135, p_intPosY + 2);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("ICD-10", m_fotPrintFont, Brushes.Black, 175, p_intPosY + 6);
                    p_objGrp.DrawString("1治愈", m_fotPrintFont, Brushes.Black, 118, p_intPosY + 10);
                    p_objGrp.DrawString("2好转", m_fotPrintFont, Brushes.Black, 128, p_intPosY + 10);
                    p_objGrp.DrawString("3未愈", m_fotPrintFont, Brushes.Black, 138, p_intPosY + 10);
                    p_objGrp.DrawString("4死亡", m_fotPrintFont, Brushes.Black, 148, p_intPosY + 10);
                    p_objGrp.DrawString("5其他", m_fotPrintFont, Brushes.Black, 158, p_intPosY + 10);
                    p_intPosY += 15;
                    // Fifteen row rules 7 mm apart follow a 15 mm header. Y moves 15 + 15 × 7 =
                    // 120 mm, then back 103, a net 17 mm, so the first diagnosis row sits just
                    // under the header.
                    for (int b = 1; b <= 15; b++)
                    {
                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        p_intPosY += 7;
                    }
                    p_intPosY -= 103;
                }
                else
                {
                    // Without titles, Y still moves the same 17 mm, so the rows below land in the
                    // same places.
                    p_intPosY = p_intPosY + 17;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第11行-打印对象》
        /// </summary>
        private class clsPrintLine11 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private bool m_blnFirstPrint = true;
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);
            private string strMainDiagnose = "";
            public clsPrintLine11()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 11: the main diagnosis, wrapped at 22 characters per 7 mm row, with page breaks.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Only the first call draws the label, the outcome tick and the ICD-10 code and
                // captures the text. A call after a page break only continues the text.
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主要诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Main-diagnosis outcome codes are 0-based. "0" ticks the first outcome column
                    // at 120 mm, and each later code moves 10 mm right, up to "4" at 160 mm. Other
                    // diagnoses and the hjalriria infection use 1-based codes for the same columns.
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                            break;
                        default:
                            break;
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);

                    m_blnFirstPrint = false;
                }
                // Each 22-character piece takes one row and counts in m_intRows. Example: 50
                // characters print as 22, 22 and 6 over three rows, 21 mm.
                while (strMainDiagnose.Length > 22)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    m_intRows = m_intRows + 1;
                    p_intPosY = p_intPosY + 7;
                    // Reaching 270 mm writes the sentinel 1000, raises the page count and keeps
                    // the rest of the text. The row stays unfinished, so the next page prints the
                    // remainder at its start.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages = m_intPages + 1;
                        strMainDiagnose = strMainDiagnose.Substring(22);
                        break;
                    }
                    else
                    {
                        strMainDiagnose = strMainDiagnose.Substring(22);
                    }
                }

                // The last piece, at most 22 characters, finishes the row. A break here ends the
                // page, but the row is done.
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    m_intRows = m_intRows + 1;
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 7;
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages = m_intPages + 1;
                    }
                    p_objGrp.PageUnit = oldunit;
                    return;
                }
                else
                {
                    // On a break, the outcome and ICD column rules are drawn from the grid top
                    // down to 269 mm to close the first page's table.
                    p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 269);
                    p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 269);
                    p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 269);
                    p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 269);
                    p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 269);
                    p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 269);
                }
            }

            /// <summary>
            /// Also makes the next job draw the label again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第12行-打印对象》
        /// </summary>
        private class clsPrintLine12 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr, m_objSubDataArr;
            private bool m_blnFirstPrint = true;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            private string strOtherDiagnose = "";

            public clsPrintLine12()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 12: other diagnoses, each with an outcome tick, an ICD-10 code and text wrapped
            /// at 22 characters, spread over pages as needed.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter; 
                // Only the first call draws the label. A later call is a continuation on a new
                // page. It first prints what remains, if any, of the diagnosis that was cut off, 22
                // characters per row, each row with its own rule, because the ruled grid from
                // clsPrintLine10 exists only on the first page.
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                else if (strOtherDiagnose != "")
                {
                    while (strOtherDiagnose.Length > 22)
                    {
                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        m_intRows = m_intRows + 1;
                        p_intPosY = p_intPosY + 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(22);
                    }
                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    p_intPosY = p_intPosY + 7;
                }

                // m_intCurrentIndex is static, so after a page break the loop carries on from the
                // next diagnosis.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    while (m_intCurrentIndex < m_objDataArr.Length)
                    {
                        this.m_objSubDataArr = (object[])m_objDataArr[m_intCurrentIndex];
                        // Outcome codes here are 1-based: 1 to 5 map to 120 to 160 mm in 10 mm
                        // steps.
                        switch (m_objSubDataArr[1].ToString())
                        {
                            case "1":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                                break;
                            case "2":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                                break;
                            case "3":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                                break;
                            case "4":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                                break;
                            case "5":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                                break;
                            default:
                                break;
                        }
                        p_objGrp.DrawString(this.m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);

                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        // An empty diagnosis prints 无 and adds to m_intRows. The draw of the empty
                        // remainder below then adds another row count and the 7 mm advance.
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            // From the second page on there is no pre-ruled grid, so each printed
                            // row draws its own rule, 1 mm above the text, from 10 to 200 mm.
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows = m_intRows + 1;
                        }

                        while (strOtherDiagnose.Length > 22)
                        {
                            p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows = m_intRows + 1;
                            p_intPosY = p_intPosY + 7;
                            // A break inside a long diagnosis sets Y to 1000 and raises the page
                            // count by one. The row count restarts for the new page, and the
                            // unprinted remainder stays in strOtherDiagnose.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                m_intPages = m_intPages + 1;
                                m_intRows = 0;
                                strOtherDiagnose = strOtherDiagnose.Substring(22);
                                break;
                            }
                            else
                            {
                                strOtherDiagnose = strOtherDiagnose.Substring(22);
                            }
                        }

                        if (p_intPosY != 1000)
                        {
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows = m_intRows + 1;
                            p_intPosY = p_intPosY + 7;
                            // A break right after the last piece means the text is complete.
                            // strOtherDiagnose is emptied, so the continuation block prints
                            // nothing extra.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                m_intPages = m_intPages + 1;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                        }

                        if (p_intPosY == 1000)
                            break;
                        m_intCurrentIndex += 1;
                    }
                    // Every diagnosis fitted on this page, so the row is done.
                    if (p_intPosY != 1000)
                    {
                        m_blnHaveMoreLine = false;
                        p_objGrp.PageUnit = oldunit;
                        return;
                    }
                    else
                    {
                        // Page full: the table's column rules are closed from the grid top to 269
                        // mm.
                        p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 269);
                        p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 269);
                        p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 269);
                        p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 269);
                        p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 269);
                        p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 269);
                        // Later calls skip the label. The index moves past the diagnosis that was
                        // cut, because the continuation block at the top of this method prints its
                        // leftover text on the next page.
                        m_blnFirstPrint = false;
                        m_intCurrentIndex += 1;
                        return;
                    }
                }
                else
                {
                    // No other diagnoses: a single 无 row, ruled on later pages.
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.PageUnit = oldunit;
                    m_blnHaveMoreLine = false;
                    m_intRows = m_intRows + 1;
                    p_intPosY = p_intPosY + 7;
                }

            }

            public override void m_mthReset()
            {
                // The index is static, so it restarts here for the next job.
                m_intCurrentIndex = 0;
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第13行-打印对象》
        /// </summary>
        private class clsPrintLine13 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);
            public clsPrintLine13()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 13: the hjalriria infection line, which also finishes the column rules of the
            /// diagnosis table.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // On later pages it draws its own rule above the text. On the first page, fewer
                // than 12 counted rows push it down 21 mm, three row heights, deeper into the
                // pre-ruled grid. Example: one main and two other diagnosis rows give 3, so it
                // drops 21 mm.
                if (m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }
                else
                {
                    if (m_intRows < 12)
                    {
                        p_intPosY = p_intPosY + 21;
                    }
                }
                p_objGrp.DrawString("医院感染名称", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                // The outcome ticks use the same 1-based columns as row 12.
                switch (m_objDataArr[1].ToString())
                {
                    case "1":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                        break;
                    case "2":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                        break;
                    case "3":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                        break;
                    case "4":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                        break;
                    case "5":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                        break;
                    default:
                        break;
                }
                // Empty infection text prints 无 at 40 mm.
                p_objGrp.DrawString(this.m_objDataArr[0].ToString() == "" ? "无" : this.m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 40, p_intPosY);
                int i;
                m_intRows = m_intRows + 1;
                // The column rules normally end 5 mm below this row's top. With more than 13
                // counted rows, this row included, the end is computed from the grid top instead:
                // 14 rows give m_intPosY + 7 × 16 + 1 = m_intPosY + 113.
                i = p_intPosY + 5;
                if (m_intRows > 13)
                {
                    i = m_intPosY + 7 * (m_intRows + 2) + 1;
                }
                // On later pages the columns run from 16 mm, just above the 17 mm page start, to
                // one past the end point. On the first page they start at the grid top: the outer
                // ones at the top rule and the inner ones under the 8 mm sub-header.
                if (m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 118, 16, 118, i + 1);
                    p_objGrp.DrawLine(m_pen, 128, 16, 128, i + 1);
                    p_objGrp.DrawLine(m_pen, 138, 16, 138, i + 1);
                    p_objGrp.DrawLine(m_pen, 148, 16, 148, i + 1);
                    p_objGrp.DrawLine(m_pen, 158, 16, 158, i + 1);
                    p_objGrp.DrawLine(m_pen, 168, 16, 168, i + 1);
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, i);
                    p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, i);
                    p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, i);
                    p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, i);
                    p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, i);
                    p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, i);
                }
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                // Reaching 270 mm ends the page with the sentinel; the row itself is done.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                // m_intRows restarts for the next job.
                m_intRows = 0;
                m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第14行-打印对象》
        /// </summary>
        private class clsPrintLine14 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine14()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 14: the pathology diagnosis at 38 mm. It advances 7 mm and ends the page at 270
            /// mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter; 
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病理诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 38, p_intPosY);
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第15行-打印对象》
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine15()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 15: the external cause of injury or poisoning at 53 mm, with the same 7 mm step
            /// and 270 mm page test.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter; 
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("损伤、中毒的外部因素：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 53, p_intPosY);
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }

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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第16行-打印对象》
        /// </summary>
        private class clsPrintLine16 : clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine16()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Row 16: allergy text at 33 mm, and the three test codes drawn into boxes at 97, 121
            /// and 146 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter; 
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("药物过敏                             HbsAg     HCV-Ab      HIV-Ab       0.未做 1.阴性 2.阳性", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.DrawRectangle(m_pen, 97, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 121, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 146, p_intPosY, 3, 3);
                }
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 97, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 121, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 146, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);

                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第17行-打印对象》
        /// </summary>
        private class clsPrintLine17 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            /// <summary>
            /// Row 17: four agreement codes drawn into boxes at 64, 99, 134 and 169 mm. This row
            /// advances only 6 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("诊断符合情况   门诊与出院         入院与出院         术前与术后        临床与病理", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.DrawRectangle(m_pen, 64, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 99, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 134, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 169, p_intPosY, 3, 3);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 64, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 99, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 134, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 169, p_intPosY);
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第18行-打印对象》
        /// </summary>
        private class clsPrintLine18 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            /// <summary>
            /// Row 18: the radiology agreement code in the box at 64 mm, the rescue count at 150 mm
            /// and the successes at 180 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter; 
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("               放射与病理     0.未做 1.符合 2.不符合 3.不肯定     抢救______次   成功_______次", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }

                    p_objGrp.DrawRectangle(m_pen, 64, p_intPosY, 3, 3);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 64, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 180, p_intPosY);
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第19行-打印对象》
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            /// <summary>
            /// Row 19: four staff names at 30, 85, 125 and 165 mm; null slots are skipped.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter; 
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("科主任               主(副主)任医师               主治医师            住院医师", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 30, p_intPosY);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 85, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第20行-打印对象》
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            /// <summary>
            /// Row 20: the same layout as row 19, with the first name at 33 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter; 
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("进修医师             研究生实习医师               实习医师            编码员", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 85, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第21行-打印对象》
        /// </summary>
        private class clsPrintLine21 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            /// <summary>
            /// Row 21: the quality grade in the box at 35 mm, the QC names at 95 and 125 mm and the
            /// QC date at 155 mm. It advances 7 mm with no page-end test, leaving any break to the
            /// fee block's own tests.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter; 
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          日期：_____年____月____日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }

                    p_objGrp.DrawRectangle(m_pen, 35, p_intPosY, 3, 3);
                }
                // Slots 0 and 3 are drawn with ToString and no null test, so they must hold
                // values.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 95, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 155, p_intPosY);
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldunit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region//下面这部分是费用部分

        /// <summary>
        /// 《第22行-打印对象》
        /// </summary>
        private class clsPrintLine119 : clsPrintLineBase
        {
            /// <summary>
            /// Row 119: the first fee row, drawn 3 mm below the block start.
            /// </summary>
            private object[] m_objDataArr;
            /// <summary>
            /// Instance field with the same name as the outer static m_intPosY. Inside this class
            /// the name refers to this field, so row 119 leaves the static grid top alone.
            /// </summary>
            private int m_intPosY;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // If the row would start at 273 mm or lower, it ends the page with the sentinel
                // and counts a page. It returns unfinished, so it prints on the next page.
                if (p_intPosY + 3 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                // On the third page or later, the fee rows stack 6 mm apart from the page start,
                // with m_intIndex giving each its slot: with Y at 17 they land at 17, 23, 29 and
                // so on. On earlier pages the fixed offsets apply.
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 3;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("住院费用总计（元）：          床费       护理费        西药        中成药         中草药", m_fotPrintFont, Brushes.Black, 15, m_intPosY); //住院费用信息
                }
                // The six amounts go at 53, 79, 103, 126, 153 and 181 mm along the label.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 53, m_intPosY); //总费
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 79, m_intPosY); //床位
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 103, m_intPosY); //护理
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 126, m_intPosY); //西药
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 153, m_intPosY); //中成药
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 181, m_intPosY); //中草药
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第23行-打印对象》
        /// </summary>
        private class clsPrintLine120 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine120()
            {

            }

            /// <summary>
            /// Row 120: the second fee row, 8 mm below the block start, with the same page test and
            /// stacking as row 119.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 8;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("放射__________化验__________输氧__________输血__________诊疗__________治疗__________", m_fotPrintFont, Brushes.Black, 15, m_intPosY); //住院费用信息
                }
                // Slots 0 to 5 go at 26, 52, 78, 105, 132 and 158 mm, over the blanks in the
                // label.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 26, m_intPosY); //放射
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 52, m_intPosY); //化验
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 78, m_intPosY); //输氧
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 105, m_intPosY); //输血
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 132, m_intPosY); //诊疗
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 158, m_intPosY); //治疗
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 《第24行-打印对象》
        /// </summary>
        private class clsPrintLine121 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine121()
            {

            }

            /// <summary>
            /// Row 121: the third fee row, 13 mm below the block start.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 13 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 13;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("检查__________陪床费________其他__________、 __________、 __________", m_fotPrintFont, Brushes.Black, 15, m_intPosY); //住院费用信息
                }
                // Slot 0 goes at 26 mm, then slots 3 to 6 at 52, 80, 106 and 132 mm.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 26, m_intPosY); //检查
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 52, m_intPosY); //陪床
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 80, m_intPosY); //其他
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 106, m_intPosY); //其他
                p_objGrp.DrawString(m_objDataArr[6].ToString(), m_fotPrintFont, Brushes.Black, 132, m_intPosY); //其他
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第25行-打印对象》
        /// </summary>
        private class clsPrintLine122 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine122()
            {

            }

            /// <summary>
            /// Row 122: autopsy and first case, 19 mm below the block start. The codes go into
            /// boxes at 26 and 144 mm, which is m_intLeftX plus 16 and 134.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 19 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 19;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("尸检      1.是 2.否              手术、治疗、检查、诊断为本院第一例        1.是 2.否", m_fotPrintFont, Brushes.Black, m_intLeftX + 5, m_intPosY);
                    p_objGrp.DrawRectangle(m_pen, m_intLeftX + 16, m_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, m_intLeftX + 134, m_intPosY, 3, 3);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 16, m_intPosY); //尸检
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 134, m_intPosY); //本院第一例
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第26行-打印对象》
        /// </summary>
        private class clsPrintLine123 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine123()
            {

            }

            /// <summary>
            /// Row 123: follow-up, 25 mm below the block start, with the follow-up and model-case
            /// codes in boxes at 26 and 160 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 25 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 25;
                }
                if (s_blnPrintTitle)
                {
                    string tStr;
                    string[] tSubStr;
                    tStr = m_objDataArr[1].ToString();
                    // Splits slot 1 at semicolons. Three parts print as the week, month and year
                    // values, with each empty part shown as /, so "2;;" gives 2周/月/年. Any other
                    // count shows the plain /周/月/年. The term text is drawn only while titles are
                    // on.
                    tSubStr = tStr.Split(new char[] { ';', ';' });
                    tStr = "/周/月/年";
                    if (tSubStr.Length == 3)
                    {
                        tStr = (tSubStr[0].ToString() == "" ? "/" : tSubStr[0].ToString()) + "周" +
                                                         (tSubStr[1].ToString() == "" ? "/" : tSubStr[1].ToString()) + "月" +
                                                         (tSubStr[2].ToString() == "" ? "/" : tSubStr[2].ToString()) + "年";
                    }
                    p_objGrp.DrawString("随诊      1.是 2.否          随诊期限   " + tStr, m_fotPrintFont, Brushes.Black, m_intLeftX + 5, m_intPosY);
                    p_objGrp.DrawString("示范病例         1.是 2.否", m_fotPrintFont, Brushes.Black, m_intLeftX + 130, m_intPosY);
                    p_objGrp.DrawLine(m_pen, 13, m_intPosY - 1, 197, m_intPosY - 1);
                    p_objGrp.DrawRectangle(m_pen, m_intLeftX + 16, m_intPosY, 3, 3);


                    p_objGrp.DrawRectangle(m_pen, m_intLeftX + 150, m_intPosY, 3, 3);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 16, m_intPosY); //随诊
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 150, m_intPosY); //示范病例
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第27行-打印对象》
        /// </summary>
        private class clsPrintLine124 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine124()
            {

            }

            /// <summary>
            /// Row 124: blood type, Rh and transfusion reaction, 31 mm below the block start.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 31 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 31;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("血型   1.A  2.B 3.AB 4.O 5.其他               Rh   1.阴 2.阳 3.未查  输血反应", m_fotPrintFont, Brushes.Black, m_intLeftX + 5, m_intPosY);
                    p_objGrp.DrawRectangle(m_pen, m_intLeftX + 16, m_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, m_intLeftX + 153, m_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, m_intLeftX + 99, m_intPosY, 3, 3);
                    p_objGrp.DrawString("1.有 2.无 3.未输血", new Font("SimSun", 8), Brushes.Black, m_intLeftX + 156, m_intPosY);
                    p_objGrp.DrawLine(m_pen, 13, m_intPosY - 1, 197, m_intPosY - 1);
                }
                // An empty blood type gets a diagonal through its box, from the top right corner
                // at 29 mm to the bottom left at 26 mm.
                if (m_objDataArr[0].ToString() == "")
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 19, m_intPosY, m_intLeftX + 16, m_intPosY + 3);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 16, m_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 99, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 153, m_intPosY);

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第28行-打印对象》
        /// </summary>
        private class clsPrintLine125 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine125()
            {

            }

            /// <summary>
            /// Row 125: five transfusion amounts, 37 mm below the block start, at m_intLeftX plus
            /// 41, 79, 112, 140 and 170.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 37 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 37;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("输血品种 1.红细胞      单位  2.血小板     袋   3.血浆        ml 4.全血       ml 5.其他    ml", m_fotPrintFont, Brushes.Black, m_intLeftX + 5, m_intPosY);
                    p_objGrp.DrawLine(m_pen, 13, m_intPosY - 1, 197, m_intPosY - 1);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 41, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 79, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 112, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 140, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 170, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第29行-打印对象》
        /// </summary>
        private class clsPrintLine126 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine126()
            {

            }

            /// <summary>
            /// Row 126: consultation counts and nursing levels, 43 mm below the block start, with
            /// values at 33, 67, 111, 140, 165 and 189 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 43 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 43;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString(" 院际会诊    次    远程会诊     次  护理等级 1.特级    小时  2.I级    日 3.II级   日 4.III级  日", m_fotPrintFont, Brushes.Black, 13, m_intPosY);
                    p_objGrp.DrawLine(m_pen, 13, m_intPosY - 1, 197, m_intPosY - 1);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 67, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 111, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 140, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 165, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 189, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第30行-打印对象》
        /// </summary>
        private class clsPrintLine127 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine127()
            {

            }

            /// <summary>
            /// Row 127: ICU hours at 36 mm and special-nursing days at 83 mm, 49 mm below the block
            /// start.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 49 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 49;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("5. 重症监护      小时   6. 特殊护理     日", m_fotPrintFont, Brushes.Black, 14, m_intPosY); //重症监护  特殊护理
                    p_objGrp.DrawLine(m_pen, 13, m_intPosY - 1, 197, m_intPosY - 1);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 36, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 83, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 《第31行-打印对象》
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine128()
            {

            }

            /// <summary>
            /// Row 128: the first line of the payment-mode note, 55 mm below the block start. It
            /// takes no payload.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 55 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 55;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("说明： 医疗付款方式 1、社会基本保险（补充保险、特大病保险）2、商业保险 3、自费医疗 4、公费医疗 5、 ", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, m_intPosY);
                    p_objGrp.DrawLine(m_pen, 13, m_intPosY - 1, 197, m_intPosY - 1);
                }
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// The only place the static page count returns to 1, so the next job counts its pages
            /// from the start.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intPages = 1;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                }
            }
        }

        /// <summary>
        /// 《第32行-打印对象》
        /// </summary>
        private class clsPrintLine129 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine129()
            {

            }

            /// <summary>
            /// Row 129: the second note line, 61 mm below the block start. Its page test uses 293
            /// mm, not 273.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 61 >= 293)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 61;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("大病统筹 6、其他   住院费用总计   凡可有计算机提供住院费用清单的，住院首页中可不填 ", m_fotPrintFont, Brushes.Black, m_intLeftX + 13, m_intPosY);
                }
                // On the third page or later it frames the page from 10 to 200 mm across and from
                // 16 to 276 mm down.
                if (m_intPages > 2)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, 276);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, 276);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 276, m_intRightX, 276);
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // The fee stacking index restarts for the next job.
                m_intIndex = 0;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                }
            }
        }

        #endregion

        #endregion

    }
}
