/*
 * Prints a discharge-record form with System.Drawing.Printing: a patient header, a framed grid and
 * a chain of section printers that each draw one part of one record. Setup comes first.
 * m_mthSetPrintInfo collects the patient fields, then m_mthInitPrintContent runs, either directly
 * or lazily through m_objGetPrintInfo, to load the record and build m_objPrintLineContext. As an
 * alternative, m_mthSetPrintContent takes a ready clsPrintInfo_OutHjalriria. During a job,
 * m_mthInitPrintTool creates the drawing tools, each m_mthPrintPage call draws one page and asks
 * for more through HasMorePages, and m_mthEndPrint stores the first print time. The y cursor
 * m_intYPos and the page counter carry state from one page call to the next, and the sections
 * share the record and print info through one object array.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Emr.PatientManage.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Implements infPrintRecord by casting the untyped print callbacks to the matching event
    /// argument types and forwarding them to typed handlers. One instance holds the record, the
    /// layout cursor and the drawing tools of a print job in fields.
    /// </summary>
    public class clsOutHjalririaPrintTool_solreto : infPrintRecord
    {
        #region 定义

        /// <summary>
        /// Created in m_mthInitPrintContent only when a record is loaded. m_mthEndPrint uses it to
        /// write the first print date back under the same register ID and open-date key that the
        /// load used.
        /// </summary>
        private clsOutHjalririaDomain m_objRecordsDomain;            //出院记录domain

        /// <summary>
        /// Built new by m_mthSetPrintInfo, or replaced by the object passed to
        /// m_mthSetPrintContent. It carries the header fields and, after a load, the record
        /// content, so m_objGetPrintInfo can hand it out and it can later be fed back in.
        /// </summary>
        private clsPrintInfo_OutHjalriria m_objPrintInfo;            //传入的打印参数,通过源程序库取得

        /// <summary>
        /// Null when the inpatient ID is empty, when the open date is DateTime.MinValue, or when
        /// the load returns 0 or less. Every section then ends on its first call, and only frame
        /// lines and rules print.
        /// </summary>
        private clsOutHjalririaRecordContent m_objRecordContent;      //病程记录,通过源程序库取得

        /// <summary>
        /// Set only by m_mthSetPrintInfo. m_mthPrintTitleInfo reads native place, occupation and
        /// marriage from it directly and uses empty strings when it is null.
        /// </summary>
        private clsEmrPatient_VO m_objPatient;

        /// <summary>
        /// True after m_mthSetPrintInfo or a load, false after m_mthSetPrintContent(object). When
        /// false, m_objGetPrintInfo returns the supplied object unchanged and m_mthEndPrint skips
        /// the first-print update.
        /// </summary>
        private bool m_blnIsFromDataSource = true;                  //标志是从库中读取还是从参数传入机制得到.默认从库中读取

        /// <summary>
        /// Static, so every instance and every nested section reads the same value, and
        /// m_mthGetPrintMarkConfig overwrites it on each m_mthSetPrintInfo call. In the diagnosis
        /// and admission-case sections, true selects m_mthSetContextWithCorrectBefore with the
        /// first print date and false selects m_mthSetContextWithAllCorrect.
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        /// <summary>
        /// Cleared by both content-loading paths, so m_objGetPrintInfo triggers a load at most once
        /// for each m_mthSetPrintInfo call; m_mthSetPrintInfo sets it back to true.
        /// </summary>
        private bool m_blnWantInit = true;                          //是否需要调用初始化函数(m_mthInitPrintContent),预防打印类被主动初始化

        /// <summary>
        /// DateTime.MinValue means no override. Any other value replaces the discharge date of the
        /// loaded record inside m_mthInitPrintContent, so m_mthSetOutDateValue must be called
        /// before that load to have any effect.
        /// </summary>
        private DateTime m_dtmOutDate = DateTime.MinValue;          //出院日期,出院小结打印页面通过调用m_mthSetOutDateValue函数传入用来显示,

        /// <summary>
        /// Set by m_mthSetPrintValue to the record's stored first print date, or to the current
        /// time when the record has none. m_mthEndPrint writes it back only while the record still
        /// has no stored date.
        /// </summary>
        private DateTime dtmFirstPrintTime;                         //出院记录第一次打印时间
        /// <summary>
        /// Register ID of the patient. It is the key for both the record load and the first-print
        /// update, so both calls address the same record.
        /// </summary>
        private string m_strRegisterID = string.Empty;

        /// <summary>
        /// Ordered section chain built by the private m_mthSetPrintContent. m_mthPrintPageSub walks
        /// it without a null check, so one of the content-loading paths must run before the first
        /// page prints.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;

        /// <summary>
        /// Constant used as the standard row advance of 30 px by the nested sections, which refer
        /// to it qualified as clsOutHjalririaPrintTool_solreto.m_intRecBaseX. Their unqualified
        /// m_intRecBaseX is the instance field of clsPrintCaseInfo (60), which is an x origin.
        /// </summary>
        private const int m_intRecBaseX = 30;
        /// <summary>
        /// Page number drawn in the footer. It goes up by one at every page break and is set back
        /// to 1 once the whole record has printed.
        /// </summary>
        private int m_intCurrentPage = 1;
       
        //==增加一个起始坐标y值输出打印位置==
        private int m_intYPos = 205;

        #region 字体声明
        private System.Drawing.Font m_fotTitleFont;
        private System.Drawing.Font m_fotHeaderFont;
        /// <summary>
        /// 14 pt bold. It is used for the hjalriria name in the header, and its measured width sets
        /// the centring of the department title.
        /// </summary>
        private System.Drawing.Font m_fotHjalririaFont;  //医院名字体
        /// <summary>
        /// 18 pt bold. It draws the department title and is also used to measure that title's width
        /// for the centring.
        /// </summary>
        private System.Drawing.Font m_fotChildFont;  //子标题字体
        /// <summary>
        /// Static, so each m_mthInitPrintTool call, on any instance, replaces the 10.5 pt bold font
        /// that every instance uses for header labels.
        /// </summary>
        public static System.Drawing.Font m_fotItemHead;
        /// <summary>
        /// 10.5 pt regular, used for header values. Each nested section declares its own field with
        /// this name, so they never use this one.
        /// </summary>
        private System.Drawing.Font m_fotSmallFont;
        #endregion

        #region 画笔笔刷声明
        /// <summary>
        /// One-pixel black pen for the frame drawn by m_mthPrintMainRectangle. The sections draw
        /// with pens of their own.
        /// </summary>
        private System.Drawing.Pen m_GridPen;
        /// <summary>
        /// Black brush used for all header text.
        /// </summary>
        private System.Drawing.SolidBrush m_slbBrush;
        #endregion

        #region 打印位置数组
        /// <summary>
        /// Holds no state and only looks up fixed header positions. It is created in
        /// m_mthInitPrintTool and must exist before m_mthPrintTitleInfo runs.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        #endregion

        #region 出院记录打印格式的坐标系统
        /// <summary>
        /// 行列数据的基础参数
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Top of the frame. The header cells span TopY to TopY + 35 (190 to 225), and the
            /// dates row spans TopY + 35 to TopY + 65 (225 to 255).
            /// </summary>
            TopY = 190,
            /// <summary>
            /// Left edge of the frame. Every full-width rule drawn by the sections starts here.
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// Right edge of the frame. It is also the base of the width limits given to the
            /// rich-text contexts: RightX - 120 = 672 for the diagnoses and RightX - 70 = 722 for
            /// the free-text sections.
            /// </summary>
            RightX = 792,                                 //角落白色矩形的右部X坐标
            /// <summary>
            /// Lowest y the page loop allows. If a section leaves y below this with lines still
            /// pending, a new page starts. The doctor signature row is drawn at the fixed y 1035,
            /// just under this edge.
            /// </summary>
            BottomY = 1025,                               //角落白色矩形的下部Y坐标
            RowStep = 25,                                 //一行的高度
            SmallRowStep = 25,                 //打印位置信息区域小一行的高度
            RowLinesNum = 32,                            //行数
            ColumnsMark1 = 35,                   //列数
            CheckShift = 15,
            BottomLineShift = 15,                       //最后一行分割线与心电图那行的竖直误差
        }

        /// <summary>
        /// 项目相关的定义块
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// Values start at 0 and follow declaration order. They serve only as keys for
            /// m_getCoordinatePoint and are always passed by name, so adding a member anywhere
            /// keeps the lookups intact.
            /// </summary>
            InPatientID_Title,      //住院号的标题
            InPatientID,            //实际住院号，在DataTable中的索引即为其枚举值
            Name_Title,             //姓名的标题
            Name,                
            Sex_Title,              //性别标题
            Sex,
            Age_Title,              //年龄标题
            Age,
            Dept_Name_Title,        //科室标题
            Dept_Name,
            BedNo_Title,            //床位号标题
            BedNo,
            Page_HjalririaName,      //出院记录名标题
            Page_Name_Title,        //（科室名）病程记录标题
            Page_Title,             //页码记录标签
            Page_Num,               //页码记录内容
            Page_Of,                //"页／共"标签
            Page_Count,             //页数
            NativePlace_Name_Title, //籍贯标题
            NativePlace_Name,       //籍贯
            NativePlace_Name_Title_sz, //籍贯标题szxx
            NativePlace_Name_sz,       //籍贯szxx
            Print_Date_Title,       //打印日期标题
            Print_Date,             //打印日期
            Job_Title,              //工作单位标题
            Job,                    //工作单位
            Job_Title_sz,              //工作单位标题szxx
            Job_sz,                    //工作单位szxx
            RecordDate,             //病程时间
            RecordTime,             //病程名
            RecordContent,          //病程详细内容
            Married_Title,          //婚姻标题
            Married,                //婚姻
            Married_Title_sz,          //婚姻标题
            Married_sz,                //婚姻
            /// <summary>
            /// The header's inpatient ID label and value use these members, placed at y 170 between
            /// the title and the patient row. InPatientID_Title and InPatientID above have separate
            /// positions on y 200.
            /// </summary>
            InPatentID_Title,       //住院号的标题
            InPatentID,             //实际住院号，在DataTable中的索引即为其枚举值
            RecordSign1,            //记录者签字1
            RecordSign2,            //记录者签字2
        }
        #endregion

        /// <summary>
        /// Maps an enmItemDefination value, passed as an int, to a fixed header position. Members
        /// without a case fall back to (400, 400).
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }


            /// <summary>
            /// 获取基本信息的打印坐标
            /// </summary>
            /// <param name="p_intItemName"></param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font m_fotSmallFont = new Font("宋体", 14.0f, FontStyle.Bold);
                Font m_fotHjalririaFont = new Font("宋体", 18.0f, FontStyle.Bold);
                // Left shift for the titles and for the name, sex, age, inpatient ID and marriage
                // items. For example, Name_Title resolves to (60 - 10, 200) = (50, 200).
                float m_float = 10.0f;

                PointF result;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        result = new PointF(340 - m_float, 120);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        result = new PointF(340 - m_float, 150);
                        break;
                    case (int)enmItemDefination.Name_Title:
                        result = new PointF(60 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Name:
                        result = new PointF(120 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Sex_Title:
                        result = new PointF(205 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Sex:
                        result = new PointF(250 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Age_Title:
                        result = new PointF(280 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Age:
                        result = new PointF(325 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Dept_Name_Title:
                        // Department, native place, bed and job items are not shifted by m_float;
                        // their x values are used as written.
                        result = new PointF(380, 200);
                        break;
                    case (int)enmItemDefination.Dept_Name:
                        result = new PointF(430, 200);
                        break;
                    // There are two sets of native place, job and marriage positions.
                    // m_mthPrintTitleInfo uses the _sz set when the DERIVE version check passes
                    // and the plain set otherwise, and the frame dividers follow the same choice.
                    case (int)enmItemDefination.NativePlace_Name_Title:
                        result = new PointF(410, 200);
                        break;
                    case (int)enmItemDefination.NativePlace_Name:
                        result = new PointF(450, 200);
                        break;
                    case (int)enmItemDefination.NativePlace_Name_Title_sz:
                        result = new PointF(355, 200);
                        break;
                    case (int)enmItemDefination.NativePlace_Name_sz:
                        result = new PointF(390, 200);
                        break;
                    case (int)enmItemDefination.BedNo_Title:
                        result = new PointF(515, 200);
                        break;
                    case (int)enmItemDefination.BedNo:
                        result = new PointF(565, 200);
                        break;
                    case (int)enmItemDefination.Job_Title:
                        result = new PointF(520, 200);
                        break;
                    case (int)enmItemDefination.Job:
                        result = new PointF(573, 200);
                        break;
                    case (int)enmItemDefination.Job_Title_sz:
                        result = new PointF(460, 200);
                        break;
                    case (int)enmItemDefination.Job_sz:
                        result = new PointF(495, 200);
                        break;
                    case (int)enmItemDefination.InPatientID_Title:
                        result = new PointF(615 - m_float, 200);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        result = new PointF(675 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Married_Title:
                        result = new PointF(690 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Married:
                        result = new PointF(745 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Married_Title_sz:
                        result = new PointF(700 - m_float, 200);
                        break;
                    case (int)enmItemDefination.Married_sz:
                        result = new PointF(745 - m_float, 200);
                        break;
                    case (int)enmItemDefination.InPatentID_Title:
                        result = new PointF(670 - m_float, 170);
                        break;
                    case (int)enmItemDefination.InPatentID:
                        result = new PointF(745 - m_float, 170);
                        break;
                    // Any member without a case, such as RecordDate or Page_Num, lands at (400,
                    // 400).
                    default:
                        result = new PointF(400, 400);
                        break;
                }

                return result;
            }

        }
        #endregion

        #region 初始化

        /// <summary>
        /// Does no setup. Before a page can print, m_mthSetPrintInfo (or m_mthSetPrintContent) must
        /// run, and m_mthInitPrintTool must run as well.
        /// </summary>
        public clsOutHjalririaPrintTool_solreto()
        {
        }
        #endregion

        #region 公用打印属性设置

        /// <summary>
        /// 设置打印信息,应在调用InitPrintContent()之前调用
        /// </summary>
        /// <param name="p_objPatient">病人</param>
        /// <param name="p_dtmOpenDate">病程记录版本号</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Selects the database path and re-arms the lazy load, so a later m_objGetPrintInfo
            // call loads the record for this patient and open date.
            this.m_blnIsFromDataSource = true;
            this.m_blnWantInit = true;
            this.m_objPatient = p_objPatient;

            // A new print info object on every call drops any record content from an earlier call.
            // It stays without content until m_mthInitPrintContent attaches the loaded record.
            this.m_objPrintInfo = new clsPrintInfo_OutHjalriria();

            if (this.m_objPatient != null)
            {
                string strBedName;
                string strDeptName;
                string strAreaName;

                clsMessageDomain objMessageDomain = new clsMessageDomain();
                // Looks up bed, department and area for the register ID as of the open date. The
                // three out parameters are compared with empty strings below.
                long lngGet = objMessageDomain.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR,
                                                                   p_dtmOpenDate,
                                                                   out strBedName,
                                                                   out strDeptName,
                                                                   out strAreaName);

                // The looked-up values are used only when all three are non-empty; otherwise all
                // three come from the patient object, so the header never mixes sources. Example:
                // a found bed and department with an empty area still fall back entirely to the
                // patient's values.
                if (strBedName != "" && strDeptName != "" && strAreaName != "")
                {
                    this.m_objPrintInfo.m_strBedName = strBedName;
                    this.m_objPrintInfo.m_strDeptName = strDeptName;
                    this.m_objPrintInfo.m_strAreaName = strAreaName;
                }
                else
                {
                    this.m_objPrintInfo.m_strBedName = this.m_objPatient.m_strCODE_CHR;
                    this.m_objPrintInfo.m_strDeptName = this.m_objPatient.m_strDeptName;
                    this.m_objPrintInfo.m_strAreaName = this.m_objPatient.m_strAreaName;
                }
            }
            else
            {
                // With no patient, every header string is empty and both dates are
                // DateTime.MinValue. m_mthInitPrintContent then sees the empty inpatient ID and
                // leaves the record null.
                this.m_objPrintInfo.m_strBedName = "";
                this.m_objPrintInfo.m_strDeptName = "";
                this.m_objPrintInfo.m_strAreaName = "";
            }

            this.m_objPrintInfo.m_strInPatentID = (m_objPatient == null) ? "" : this.m_objPatient.m_strINPATIENTID_CHR;

            this.m_objPrintInfo.m_strPatientName = (m_objPatient == null) ? "" : this.m_objPatient.m_strLASTNAME_VCHR;

            this.m_objPrintInfo.m_strSex = (m_objPatient == null) ? "" : this.m_objPatient.m_strSEX_CHR;

            this.m_objPrintInfo.m_strAge = (m_objPatient == null) ? "" : this.m_objPatient.m_strAGELONG_CHR;

            // The inpatient date and the HIS admission date both take m_dtmHISInDate. The dates
            // section prints and counts days from the HIS one.
            this.m_objPrintInfo.m_dtmInPatientDate = (m_objPatient == null) ? DateTime.MinValue : this.m_objPatient.m_dtmHISInDate;

            // The open date identifies which record version to load. m_mthInitPrintContent skips
            // the load when it is DateTime.MinValue.
            this.m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

            this.m_objPrintInfo.m_dtmHISInDate = (m_objPatient == null) ? DateTime.MinValue : this.m_objPatient.m_dtmHISInDate;
            this.m_objPrintInfo.m_strHISInPatientID = (m_objPatient == null) ? "" : this.m_objPatient.m_strHISInPatientID;

            // Kept apart from the print info because the record load and the first-print update
            // both take it as their key.
            this.m_strRegisterID = (m_objPatient == null) ? "" : this.m_objPatient.m_strREGISTERID_CHR;

            // The shared print-mark flag is refreshed on every call, so it follows the hjalriria
            // setting at the time of the latest print setup.
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// Reads system setting "3012" for the current hjalriria. Exactly "0" turns print marks off;
        /// any other value, including an empty one, turns them on.
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            string strPrintMarkConfig = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strPrintMarkConfig == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// 从参数传入机制加载内容,在开始打印前调用,必须在调用该方法之前调用函数m_mthSetPrintInfo()
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the guard, so even a call that fails at the guard stops
            // m_objGetPrintInfo from retrying it.
            m_blnWantInit = false;

            // Without m_mthSetPrintInfo there are no header fields. The call shows a message and
            // returns, and the section chain is not built.
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // Passed by ref and filled by the load. The cast below requires the loaded object to
            // be a clsOutHjalririaRecordContent.
            clsTrackRecordContent objTrackRecordContent = new clsTrackRecordContent();
            // An empty inpatient ID or an unset open date means there is nothing to look up, so
            // the record stays null and the sections print no text.
            if ((this.m_objPrintInfo.m_strInPatentID == "") ||
                (this.m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue))
            {
                this.m_objRecordContent = null;
            }
            else
            {
                //入出院记录内容
                m_objRecordsDomain = new clsOutHjalririaDomain();
                // The open date is formatted as yyyy-MM-dd HH:mm:ss. m_mthEndPrint formats it the
                // same way, so the load and the update refer to the same record.
                long lngGetResult = m_objRecordsDomain.m_lngGetRecordContent(this.m_strRegisterID,
                                                                             this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                             ref objTrackRecordContent);
                // A failed or empty load gives a null record, so only the frame lines print.
                this.m_objRecordContent = lngGetResult <= 0 ? null : (clsOutHjalririaRecordContent)objTrackRecordContent;
            }

            // A discharge date passed to m_mthSetOutDateValue takes priority over the stored one.
            // It is written into the loaded record object, so both the dates row and the day count
            // use it.
            if (this.m_objRecordContent != null && this.m_dtmOutDate != DateTime.MinValue)
            {
                this.m_objRecordContent.m_dtmOutHjalririaDate = this.m_dtmOutDate;
            }
            // Attaching the record makes the print info self-contained, so m_objGetPrintInfo can
            // return it and a later m_mthSetPrintContent(object) can print from it without a
            // database read.
            this.m_objPrintInfo.m_objRecordContent = this.m_objRecordContent;
            // Takes dtmFirstPrintTime from the record that was just loaded, so this call must come
            // after the load.
            m_mthSetPrintValue();
            //将打印数据直接放到页面.
            this.m_mthSetPrintContent(this.m_objRecordContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
            this.m_blnIsFromDataSource = true;
        }

        /// <summary>
        /// 设置首次打印时间
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Example: a record first printed earlier keeps its stored date. A record whose date
            // is DateTime.MinValue, or a null record, takes the current time, which m_mthEndPrint
            // later stores.
            dtmFirstPrintTime = DateTime.Now;
            if (this.m_objRecordContent != null && this.m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = this.m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// 设置出院日期
        /// </summary>
        /// <param name="p_dtmOutDate"></param>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            // Only stores the date. It takes effect at the next m_mthInitPrintContent call, which
            // copies it into the loaded record.
            this.m_dtmOutDate = p_dtmOutDate;
        }

        /// <summary>
        /// 设置打印内容以用来打印
        /// </summary>
        /// <param name="p_objPrintContent">打印内容,此处为辅助数组m_arrlstItemToPrint
        /// 在调用m_mthInitPrintContent之后可以从函数m_objGetPrintInfo获得</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Cleared even when the argument is rejected, so m_objGetPrintInfo will not start a
            // database load afterwards.
            m_blnWantInit = false;

            // Matches on the exact type name, so only clsPrintInfo_OutHjalriria itself is accepted,
            // and a null argument throws on GetType.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OutHjalriria")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            // Marks the content as supplied. m_objGetPrintInfo will then return it without
            // reloading, and m_mthEndPrint will not write a first print date.
            this.m_blnIsFromDataSource = false;
            // The header fields printed afterwards are the ones this object carries. m_objPatient
            // is not changed here.
            this.m_objPrintInfo = (clsPrintInfo_OutHjalriria)p_objPrintContent;

            //入出院记录内容
            this.m_objRecordContent = this.m_objPrintInfo.m_objRecordContent;
            // dtmFirstPrintTime is taken from the supplied record, or set to the current time when
            // the record has no stored date.
            m_mthSetPrintValue();

            // Rebuilds the section chain from the supplied record and replaces any chain left from
            // an earlier load.
            m_mthSetPrintContent(this.m_objPrintInfo.m_objRecordContent,this.m_objPrintInfo.m_dtmFirstPrintDate);
        }


        #endregion

        #region 内部方法

        /// <summary>
        /// 在画布上绘制行列分隔线框
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintMainRectangle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws the outer frame from (40, 190) to (792, 1025), the rule under the header cells
            // at y 225, and vertical dividers that split those cells into label and value parts.
            // It is redrawn on every page.
            Graphics p_objGrp = e.Graphics;

            //外层
            //左边竖线
            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY,   //起始  
                                          (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY);    //终点
            //右边竖线
            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY,    //起始
                                          (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY);    //终点
            //顶部横线
            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY,     //起始
                                          (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY);     //终点
            //底部横线
            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY,   //起始
                                          (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY);   //终点

            //内层
            //基础线
            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 35,  //起始
                                          (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 35); //终点

            //竖线
            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 55, (int)enmRectangleInfo.TopY,  //起始
                                          (int)enmRectangleInfo.LeftX + 55, (int)enmRectangleInfo.TopY + 35);    //终点

            // Together with the dividers at x 95 and 190 above, the dividers at x 235, 265 and 310
            // bound the name, sex and age cells. They are the same in both layouts.
            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, (int)enmRectangleInfo.TopY,  //起始
                                          (int)enmRectangleInfo.LeftX + 150, (int)enmRectangleInfo.TopY + 35);    //终点

            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 195, (int)enmRectangleInfo.TopY,  //起始
                                          (int)enmRectangleInfo.LeftX + 195, (int)enmRectangleInfo.TopY + 35);    //终点

            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 225, (int)enmRectangleInfo.TopY,  //起始
                                          (int)enmRectangleInfo.LeftX + 225, (int)enmRectangleInfo.TopY + 35);    //终点

            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 270, (int)enmRectangleInfo.TopY,  //起始
                                          (int)enmRectangleInfo.LeftX + 270, (int)enmRectangleInfo.TopY + 35);    //终点

            // The remaining dividers follow the header positions. With DERIVE they bound the _sz
            // native place, job and marriage cells (x 345, 390, 450, 495, 690, 735); otherwise
            // they bound the plain ones (x 400, 450, 510, 565, 675, 735).
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE))
            {
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 305, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 305, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 350, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 350, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 410, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 410, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 455, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 455, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 650, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 650, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 695, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 695, (int)enmRectangleInfo.TopY + 35);    //终点
            }
            else
            {
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 360, (int)enmRectangleInfo.TopY,  //起始
                                        (int)enmRectangleInfo.LeftX + 360, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 410, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 410, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 470, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 470, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 525, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 525, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 635, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 635, (int)enmRectangleInfo.TopY + 35);    //终点
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 695, (int)enmRectangleInfo.TopY,  //起始
                                         (int)enmRectangleInfo.LeftX + 695, (int)enmRectangleInfo.TopY + 35);    //终点
            }
        }

        /// <summary>
        /// Returns the print info so it can be reused. On the database path it first loads the
        /// record if no load has run since the last m_mthSetPrintInfo, and it returns null when no
        /// print info exists. Supplied content is returned as it was given.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (this.m_blnIsFromDataSource == true)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }

                // Lazy load. It runs m_mthInitPrintContent once, after which m_blnWantInit is
                // false until m_mthSetPrintInfo is called again.
                if (this.m_blnWantInit == true)
                {
                    m_mthInitPrintContent();
                }
            }

            return this.m_objPrintInfo;
        }

        #endregion

        #region 打印相关

        /// <summary>
        /// Creates the fonts, pen, brush and position lookup used by the header and frame. It must
        /// run before the first m_mthPrintPage call, and the argument is not read.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            #region 初始化字体

            this.m_fotTitleFont = new System.Drawing.Font("宋体", 18.0f, FontStyle.Bold);
            this.m_fotHeaderFont = new System.Drawing.Font("宋体", 12.0f, FontStyle.Bold);
            m_fotItemHead = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            this.m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f);
            this.m_fotHjalririaFont = new System.Drawing.Font("宋体", 14.0f, FontStyle.Bold);
            this.m_fotChildFont = new System.Drawing.Font("宋体", 18.0f, FontStyle.Bold);

            #endregion

            #region 初始化画笔和笔刷
            this.m_GridPen = new System.Drawing.Pen(Color.Black, 1);
            this.m_slbBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            #endregion

            #region 位置数组
            m_objPageSetting = new clsPrintPageSettingForRecord();
            #endregion

        }

        /// <summary>
        /// Disposes the title, header and small fonts, the pen and the brush. It also resets the y
        /// cursor to 205, the first-page start, so the next job begins at the top of its first
        /// page.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
            //==恢复打印的起始行标记
            this.m_intYPos = 205;
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The cast requires a PrintEventArgs; an argument of any other type throws.
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Called by the print job once for each page. The cast requires a PrintPageEventArgs.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Only a record loaded from the database, with an inpatient ID, gets a first-print
            // update. Supplied content and empty records return here, so m_mthEndPrintSub is then
            // skipped as well.
            if (this.m_blnIsFromDataSource == false || this.m_objPrintInfo.m_strInPatentID == "" || this.m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }
            // A cancelled job does not count as a first print, so nothing is written.
            if (((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel == false)
            {
                // Writes only while the record has no stored first print date. The earliest
                // completed print time is therefore kept and later prints do not overwrite it.
                if(this.m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                    this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }
            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Empty hook at the start of a print job.
        /// </summary>
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Empty hook, called only from m_mthEndPrint on the update path.
        /// </summary>
        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Draws one page: the header and frame, then section lines until the record ends or y
        /// passes BottomY. A page break returns early with HasMorePages set and keeps the context's
        /// position, so the next call continues the same section. Only the final page prints the
        /// record signatures and resets state for the next job.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Header and frame are drawn again on every call because each call gets a blank page.
            m_mthPrintTitleInfo(e);                    //标题头部打印 
            m_mthPrintMainRectangle(e);
       

            //打印各种内容

            #region 将要打印的具体项目统一放在一个局部staff块内部....

            Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.0f);
            // Each pass asks the context for one more line. Sections move m_intYPos by ref, and a
            // section that needs more room than is left moves it past BottomY on purpose to force
            // a break.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // Both conditions are needed, so ending past BottomY right after the last line
                // does not start an empty page. Example: a line that leaves y at 1040 with lines
                // still pending breaks the page, and page 2 resumes at y 235.
                if (m_intYPos > (int)enmRectangleInfo.BottomY && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    // 235 is 10 px below the header-cell rule at TopY + 35, so continuation pages
                    // start under the repeated header.
                    m_intYPos = (int)enmRectangleInfo.TopY + 45; //235
                    m_intCurrentPage++;
                    return;
                }
            }
            // Leaves 30 px, the outer m_intRecBaseX constant, between the last section and the
            // record signatures.
            m_intYPos += m_intRecBaseX;

            // Signatures print in a 6 pt font, one every 15 px, starting at the frame's left edge
            // and at the current y.
            Font m_fotSmallFont1 = new System.Drawing.Font("", 6);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign((int)enmRectangleInfo.LeftX, m_intYPos, e.Graphics, m_fotSmallFont1);
                m_intYPos += 15;
            }

            #endregion

            // The footer is drawn here and at each page break, so every page carries its number.
            m_mthPrintFoot(e);

            //==这里完成一页的打印需要统一初始化，可以将零星的初始化合并起来==
            //==多个地方.Reset()和互相的Get的变量交叉混乱= 因此这里作一次统一的恢复==
            m_objPrintLineContext.m_mthReset();

            // 205 equals TopY + 15, the same start as a new instance and as
            // m_mthDisposePrintTools. A repeated print or preview on this instance therefore
            // begins again on page 1 at the top.
            this.m_intYPos = (int)enmRectangleInfo.TopY + 15;
            this.m_intCurrentPage = 1;
        }

        /// <summary>
        /// 打印页尾
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // Draws the page label at x 365 and the number at x 405, 90 px above the bottom of
            // PageBounds. The footer follows the paper height rather than BottomY, and the number
            // fills the space inside the label.
            float w = 20f;
            Font f = new Font("宋体", 10.5f);
            e.Graphics.DrawString("第      页", f, Brushes.Black, new System.Drawing.PointF((385f - w),
                (float)(e.PageBounds.Height - 90)));
            e.Graphics.DrawString(m_intCurrentPage.ToString(), f, System.Drawing.Brushes.Black, new System.Drawing.PointF((425f - w),
                (float)(e.PageBounds.Height - 90)));
        }

        /// <summary>
        /// 打印头部信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Draws the hjalriria name, the department title, the inpatient ID and the patient
            // info row. Native place, occupation and marriage come from m_objPatient and are blank
            // when no patient has been set. The other values come from m_objPrintInfo, so supplied
            // content still fills them.
            string p_strNativePlace;
            string p_strOccupation;
            string p_strMarried;

            if (m_objPatient == null)
            {
                p_strNativePlace = "";
                p_strOccupation = "";
                p_strMarried = "";
            }
            else
            {
                p_strNativePlace = m_objPatient.m_strNATIVEPLACE_VCHR;
                p_strOccupation = m_objPatient.m_strOCCUPATION_VCHR;
                p_strMarried = m_objPatient.m_strMARRIED_CHR;
            }

            // Measured with the same fonts used to draw, so the centring computed below matches
            // the printed widths.
            SizeF sizeH = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, this.m_fotHjalririaFont);
            SizeF sizePN = e.Graphics.MeasureString("（" + this.m_objPrintInfo.m_strDeptName + "）出院记录", this.m_fotChildFont);

            // x start of the department title, chosen so its centre falls near the centre of the
            // hjalriria name drawn from x = 330. Example: name width 200 and title width 260 give t
            // = 100 + 330 - 130 + 4 = 304. The title is drawn at t - 10 = 294, so its centre is at
            // 424 against 430 for the name.
            int t = (int)(sizeH.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - sizePN.Width / 2 + 4);

            //==添加医院名称==
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE))
            {
                // With the DERIVE check the hjalriria name and title use fixed x values (290 and
                // 310) instead of the centred ones.
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, this.m_fotHjalririaFont, this.m_slbBrush, 290f, 120f);
            }
            else
            {
                // Without DERIVE the name starts at the Page_HjalririaName point (330, 120). The
                // length argument does not move it.
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, this.m_fotHjalririaFont, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            }

            // Only THIRD_HOSPITA with a loaded record shows the record creation time at the top
            // right, to the hour, in two lines at y 120 and 140.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.THIRD_HOSPITA
                && m_objRecordContent!=null)
            {
                e.Graphics.DrawString("记录时间:", this.m_fotSmallFont, this.m_slbBrush, 600f, 120f);
                e.Graphics.DrawString(this.m_objRecordContent.m_dtmCreateDate.ToString("yyyy年MM月dd日HH时"), this.m_fotSmallFont, this.m_slbBrush, 600f, 140f);
            }

            // HEFEI_HOSPITA prints the department title without the full-width brackets, padded
            // with three spaces, at the centred x. The other layouts add the brackets.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HEFEI_HOSPITA)
            {
                e.Graphics.DrawString("   " + this.m_objPrintInfo.m_strDeptName + "出院记录", this.m_fotChildFont, this.m_slbBrush, t - 10f, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
            }
            else
            {
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE))
                {
                    e.Graphics.DrawString("（" + this.m_objPrintInfo.m_strDeptName + "）出院记录", this.m_fotChildFont,
                        this.m_slbBrush, 310f, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
                }
                else
                {
                    e.Graphics.DrawString("（" + this.m_objPrintInfo.m_strDeptName + "）出院记录", this.m_fotChildFont,
                        this.m_slbBrush, t - 10f, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
                }
            }
            // The inpatient ID label and value sit at y 170. The value is the HIS inpatient ID,
            // not m_strInPatentID, which only decides whether a record loads.
            e.Graphics.DrawString("住院号：", m_fotItemHead, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatentID_Title, 0));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strHISInPatientID, this.m_fotSmallFont, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatentID, 0));

            // Labels use the static bold item font and values use the regular small font. Each
            // label and value has its own lookup point on y 200.
            e.Graphics.DrawString("姓名    ", m_fotItemHead, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title, 0));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strPatientName, this.m_fotSmallFont, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name, 0));

            e.Graphics.DrawString("性别     ", m_fotItemHead, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title, 0));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strSex, this.m_fotSmallFont, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex, 0));

            e.Graphics.DrawString("年龄     ", m_fotItemHead, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title, 0));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strAge, this.m_fotSmallFont, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age, 0));
             
            // Native place, job and marriage use the _sz positions when the DERIVE check passes;
            // their columns and the frame dividers then sit further left.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE))
            {
                e.Graphics.DrawString("籍贯     ", m_fotItemHead, this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name_Title_sz, 0));

                PointF pNativePlace = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name_sz, 0);
                Font fNativePlace = this.m_fotSmallFont;
                // A trimmed native place longer than three characters switches to 9.5 pt and moves
                // up 8 px inside a 70 x 35 box, so it can wrap to two lines within the header
                // cell. Example: a four-character value starts at y 192 instead of 200.
                if (p_strNativePlace.Trim().Length > 3)
                {
                    fNativePlace = new Font("宋体", 9.5f);
                    pNativePlace.Y = pNativePlace.Y - 8;
                }
                // FitBlackBox lets parts of glyphs overhang the layout rectangle instead of being
                // cut off at its edge.
                StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
                e.Graphics.DrawString(p_strNativePlace, fNativePlace, this.m_slbBrush, new RectangleF(pNativePlace, new SizeF(70f, 35f)), sf);

                e.Graphics.DrawString("职业     ", m_fotItemHead, this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_Title_sz, 0));

                // Occupations longer than 11 characters are laid out in a 195 x 35 box starting 8
                // px higher, so they can wrap. Shorter ones print at the lookup point unchanged.
                if (p_strOccupation.Length > 11)
                {
                    PointF pJob = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_sz, 0);
                    Font fJob = new Font("宋体", 9.5f);
                    pJob.Y = pJob.Y - 8;
                    e.Graphics.DrawString(p_strOccupation, this.m_fotSmallFont, this.m_slbBrush, new
                    RectangleF(pJob,
                    new SizeF(195f, 35f)), sf);
                }
                else
                {
                    e.Graphics.DrawString(p_strOccupation, this.m_fotSmallFont, this.m_slbBrush,
                   m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_sz, 0));
                }

                e.Graphics.DrawString("婚姻     ", m_fotItemHead, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married_Title_sz, 0));

                e.Graphics.DrawString(p_strMarried, this.m_fotSmallFont, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married_sz, 0));
            }
            else
            {
                e.Graphics.DrawString("籍贯     ", m_fotItemHead, this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name_Title, 0));

                PointF p = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name, 0);
                Font f = this.m_fotSmallFont;
                // Same native place rule as the DERIVE branch, but raised 10 px, from (450, 200)
                // to (450, 190).
                if (p_strNativePlace.Trim().Length > 3)
                {
                    f = new Font("宋体", 9.5f);
                    p.Y = p.Y - 10f;
                }
                StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
                e.Graphics.DrawString(p_strNativePlace, f, this.m_slbBrush, new RectangleF(p,
                    new SizeF(70f, 35f)), sf);

                e.Graphics.DrawString("职业     ", m_fotItemHead, this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_Title, 0));

                // Without DERIVE, an occupation longer than 7 characters wraps in a 120 x 50 box
                // at the unmoved job point (573, 200).
                if (p_strOccupation.Length > 7)
                {
                    e.Graphics.DrawString(p_strOccupation, this.m_fotSmallFont, this.m_slbBrush, new RectangleF(m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job, 0),
                        new SizeF(120f, 50f)));
                }
                else
                {
                    e.Graphics.DrawString(p_strOccupation, this.m_fotSmallFont, this.m_slbBrush,
                     m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job, 0));
                }

                e.Graphics.DrawString("婚姻     ", m_fotItemHead, this.m_slbBrush,
                 m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married_Title, 0));

                e.Graphics.DrawString(p_strMarried, this.m_fotSmallFont, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married, 0));
            }
        }


        #endregion

        #region 出院记录的打印

        /// <summary>
        /// 从参数传入机制加载内容,在开始打印前调用
        /// </summary>
        /// <param name="p_objContent">打印的具体出院记录数据</param>
        private void m_mthSetPrintContent(clsOutHjalririaRecordContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            //==当前打印元素--内容和标记已经合在了一起不需要单独打印标记
            //==根据各医院的不同情况调用相应的打印内容格式
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HEFEI_HOSPITA)
            {
                // HEFEI_HOSPITA gets the same sections without clsPrintOperation. The arrays list
                // the sections in page order, from the dates row down to the doctor signatures.
                this.m_objPrintLineContext = new clsPrintContext(
                    new clsPrintLineBase[]
                {
                    new clsPrintInPatientDate(),//入出院日期
                    new clsInHjalririaDiagnose(),//入院诊断
                    new clsOutHjalririaDiagnose(),//出院诊断
                    new clsXRayID(),
                    new clsInHjalririaCase(),//入院时情况
                    new clsInHjalririaBy(),//住院期间病情变化、检查及治疗经过
                    new clsOutHjalririaCase(),//出院时情况
                    new clsResult(), //诊疗结果
                    new clsOutHjalririaAdvice(), //出院医嘱
                    new clsDocotrSign()//医师签名  
                });
            }
            else
            {
                //==中医院的出院记录和一般的出院记录格式相同
                this.m_objPrintLineContext = new clsPrintContext(
                new clsPrintLineBase[]
                {
                    new clsPrintInPatientDate(),//入出院日期
                    new clsInHjalririaDiagnose(),//入院诊断
                    new clsOutHjalririaDiagnose(),//出院诊断
                    new clsPrintOperation(),
                    new clsXRayID(),
                    new clsInHjalririaCase(),//入院时情况
                    new clsInHjalririaBy(),//住院期间病情变化、检查及治疗经过
                    new clsOutHjalririaCase(),//出院时情况
                    new clsResult(), //诊疗结果
                    new clsOutHjalririaAdvice(), //出院医嘱
                    new clsDocotrSign()//医师签名  
                });
            }

            // The record signatures that m_mthPrintPageSub prints after all sections come from
            // this separate printer.
            this.m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // The element order must match the casts in clsPrintCaseInfo.m_ObjPrintLineInfo:
            // record content first, clsPrintInfo_OutHjalriria second.
            this.m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { p_objContent, this.m_objPrintInfo };
            // The context receives the print info's first print date, not dtmFirstPrintTime.
            this.m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        /// 该类提供出院记录打印内容的基本元素
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// Inside the sections, unqualified m_intRecBaseX means this 60. Labels start at 60 -
            /// 10 = 50 and values at 60 + 70 = 130.
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected int m_intPatientInfoX = 70;

            /// <summary>
            /// Null when no record was loaded. Every section checks it and ends at once;
            /// clsPrintInPatientDate still draws its row rule first, and clsResult draws a closing
            /// rule.
            /// </summary>
            protected clsOutHjalririaRecordContent m_objContent;

            protected clsPrintInfo_OutHjalriria m_objPrintInfo;//病程打印传参块

            /// <summary>
            /// Reading the property gives the section's more-lines flag as an object. Writing
            /// expects an object[] holding the record and the print info, in that order.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_blnHaveMoreLine;
                }
                set
                {
                    // Assigning null keeps the record and print info already held.
                    if (value == null)
                    {
                        return;
                    }
                    // A non-null value that is not an object[], or one with fewer than two
                    // elements, throws here.
                    object[] objPrintInfo = (object[])value;
                    this.m_objContent = (clsOutHjalririaRecordContent)objPrintInfo[0];
                    this.m_objPrintInfo = (clsPrintInfo_OutHjalriria)objPrintInfo[1];
                }
            }
        }

        /// <summary>
        /// 入出院日期
        /// </summary>
        private class clsPrintInPatientDate : clsPrintCaseInfo
        {
            //==画出标题区域的大矩形线框==
            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {
                // Draws the rule that closes the dates row at y TopY + 65 = 255. It runs on every
                // call, before the null check.
                p_objGrp.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 65,      //起始
                              (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 65);    //终点
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //==画出标题区域的大矩形框==
                m_mthPrintMainRectangle(p_objGrp);

                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                //==将标题和字段分开绘制在不同的位置上（单行显示）==
                if (this.m_blnIsFirstPrint == true)
                {
                    // Moves down 30 before drawing. From the first-page start of 205, the row
                    // prints at 235, between the rules at 225 and 255, and y leaves at 265.
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_solreto.m_intRecBaseX;

                    //==这里应该根据各医院的具体情况调整入院日期的选择项==
                    //==对病人人院日期取精确
                    string p_strHISInDate = m_objPrintInfo.m_dtmHISInDate == DateTime.MinValue ?
                        string.Empty :
                        m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日");
                    p_objGrp.DrawString("入院日期", m_fotSmallFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX - 10, (float)p_intPosY));
                    // The dividers of this row, at x 128, 265, 342 or 360, 490 and 580, span the
                    // fixed band from TopY + 35 to TopY + 65, not the current y.
                    p_objGrp.DrawLine(m_GridPen, (int)(m_intRecBaseX + 68), (int)(enmRectangleInfo.TopY + 35),
                        (int)(m_intRecBaseX + 68), (int)(enmRectangleInfo.TopY + 65));
                    p_objGrp.DrawString(p_strHISInDate, m_fotValueFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX + 70, (float)p_intPosY));

                    p_objGrp.DrawLine(m_GridPen, (int)(m_intRecBaseX + 205), (int)(enmRectangleInfo.TopY + 35),
                        (int)(m_intRecBaseX + 205), (int)(enmRectangleInfo.TopY + 65));
                    string p_strOutHjalririaDate = string.Empty;
                    // DateTime.MinValue and 1900-01-01 both count as no discharge date, so the
                    // value prints blank.
                    if (this.m_objContent.m_dtmOutHjalririaDate != DateTime.MinValue && this.m_objContent.m_dtmOutHjalririaDate != new DateTime(1900, 1, 1))
                    {
                        //==对病人出院日期取日==
                        p_strOutHjalririaDate = this.m_objContent.m_dtmOutHjalririaDate.ToString("yyyy年MM月dd日");
                        // THIRD_HOSPITA adds the hour to the discharge date. Its value therefore
                        // starts further left, at x 347 instead of 365, with its divider at 342
                        // instead of 360.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.THIRD_HOSPITA)
                        {
                            p_strOutHjalririaDate = this.m_objContent.m_dtmOutHjalririaDate.ToString("yyyy年MM月dd日HH时");
                        }
                    }
                    p_objGrp.DrawString("出院日期", m_fotSmallFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 210, (float)p_intPosY));
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.THIRD_HOSPITA)
                    {
                        p_objGrp.DrawLine(m_GridPen, (int)(m_intRecBaseX + 282), (int)(enmRectangleInfo.TopY + 35),
                            (int)(m_intRecBaseX + 282), (int)(enmRectangleInfo.TopY + 65));
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_GridPen, (int)(m_intRecBaseX + 300), (int)(enmRectangleInfo.TopY + 35),
                                    (int)(m_intRecBaseX + 300), (int)(enmRectangleInfo.TopY + 65));
                    }

                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.THIRD_HOSPITA)
                    {
                        p_objGrp.DrawString(p_strOutHjalririaDate, m_fotValueFont, System.Drawing.Brushes.Black,
                             new System.Drawing.PointF(m_intRecBaseX + 287, (float)p_intPosY));
                    }
                    else
                    {
                        p_objGrp.DrawString(p_strOutHjalririaDate, m_fotValueFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX + 305, (float)p_intPosY));
                    }

                    p_objGrp.DrawLine(m_GridPen, (int)(m_intRecBaseX + 430), (int)(enmRectangleInfo.TopY + 35),
                        (int)(m_intRecBaseX + 430), (int)(enmRectangleInfo.TopY + 65));

                    int p_intInHjalririaDays = 0;

                    // Without a discharge date, the stay is counted from the HIS admission date up
                    // to the current time from clsGetCurrentTime; otherwise it is counted up to
                    // the discharge date.
                    if (this.m_objContent.m_dtmOutHjalririaDate == DateTime.MinValue || this.m_objContent.m_dtmOutHjalririaDate == new DateTime(1900, 1, 1))
                    {
                        p_intInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(this.m_objPrintInfo.m_dtmHISInDate, new clsGetCurrentTime().m_dtmDateTimeNow());
                    }
                    else
                    {
                        p_intInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(this.m_objPrintInfo.m_dtmHISInDate, this.m_objContent.m_dtmOutHjalririaDate);
                    }
                    p_objGrp.DrawString("住院天数", m_fotSmallFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 440, (float)p_intPosY));
                    p_objGrp.DrawLine(m_GridPen, (int)(m_intRecBaseX + 520), (int)(enmRectangleInfo.TopY + 35),
                        (int)(m_intRecBaseX + 520), (int)(enmRectangleInfo.TopY + 65));
                    p_objGrp.DrawString(p_intInHjalririaDays + " （天）", m_fotValueFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 530, (float)p_intPosY));

                    // Single-row section: it ends after one call and leaves y 30 px below the row.
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_solreto.m_intRecBaseX;
                }
            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                // Restores the state for the next print job: the first call after a reset draws
                // the row again.
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, 
                new Font("宋体", 10.5f,FontStyle.Bold));

            /// <summary>
            /// True until the first call. It makes the row run once per job, and m_mthReset sets it
            /// back.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            #endregion
        }

        /// <summary>
        /// Prints the admission diagnosis as rich text beside its label, one line per call. Once
        /// the text runs out it closes with a full-width rule, and between lines the page loop
        /// checks the y limit.
        /// </summary>
        private class clsInHjalririaDiagnose : clsPrintCaseInfo
        {
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Ypos keeps the y value from entry, so each line prints at the start of its row
                // even though y is advanced afterwards.
                int Ypos = p_intPosY;

                if (this.m_blnIsFirstPrint == true)
                {
                    //入院诊断应该获得初始对齐面板的右侧内容
                    string p_strInHospDia = this.m_objContent.m_strInHjalririaDiagnose_Right.Replace("\n", " ");
                    int m_intLength = p_strInHospDia.Length;
                    Ypos = p_intPosY;
                    // The label is drawn once, on the first call, at the y of the first text line,
                    // and later lines get none. The text is the _Right field with line breaks
                    // turned into spaces, so it flows as one paragraph.
                    p_objGrp.DrawString("入院诊断", m_fotSmallFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX - 10, (float)p_intPosY));
                    // The print-mark flag selects the loading mode.
                    // m_mthSetContextWithCorrectBefore also receives the record's first print
                    // date.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? ""
                             : p_strInHospDia,
                        this.m_objContent == null ? "<root />" : this.m_objContent.m_strInHjalririaDiagnoseXML,
                         this.m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? ""
                            : p_strInHospDia,
                       this.m_objContent == null ? "<root />" : this.m_objContent.m_strInHjalririaDiagnoseXML);
                    }
                   
                    this.m_blnIsFirstPrint = false;
                }
                // Prints one line from the context, passing RightX - 120 (672) and x 130, then
                // moves down 30.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 120, m_intRecBaseX + 70, Ypos, p_objGrp);
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_solreto.m_intRecBaseX;
                }

                // While text remains, the section stays open, so the next call continues it, on a
                // new page if the loop broke. The closing rule sits 5 px above the advanced y: a
                // last line at 265 leaves y at 295 and the rule at 290.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    //==画出入院诊断的横线==
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY - 5,             //起始
                                              (int)enmRectangleInfo.RightX, p_intPosY - 5);
                    m_blnHaveMoreLine = false;
                }
            }
            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            #region 定义

            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            /// <summary>
            /// Rich-text context that keeps the diagnosis text and the read position between calls,
            /// so a long diagnosis can continue across pages.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10.5f));
            private StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);

            private bool m_blnIsFirstPrint = true;

            #endregion
        }

        /// <summary>
        /// Same row layout and line-by-line printing as the admission diagnosis, applied to the
        /// discharge diagnosis.
        /// </summary>
        private class clsOutHjalririaDiagnose : clsPrintCaseInfo
        {
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                int Ypos = p_intPosY;

                if (this.m_blnIsFirstPrint)
                {
                    string p_strOutHospDia = m_objContent.m_strOutHjalririaDiagnose_Right.Replace("\n", " ");
                    int p_intLength = p_strOutHospDia.Length; 
                    Ypos = p_intPosY;

                    p_objGrp.DrawString("出院诊断", m_fotSmallFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX - 10, (float)p_intPosY));
                    // With print marks on, this section passes m_strOutHjalririaDiagnose and its
                    // XML as they are. With print marks off, it passes the _Right text with line
                    // breaks flattened, together with an empty <root /> document.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? ""
                            : this.m_objContent.m_strOutHjalririaDiagnose,
                     this.m_objContent == null ? "<root />" : this.m_objContent.m_strOutHjalririaDiagnoseXML,
                     this.m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? ""
                            : p_strOutHospDia,
                       "<root />");
                    }
                   
                        this.m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 120, m_intRecBaseX + 70, Ypos, p_objGrp);
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_solreto.m_intRecBaseX;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    //==画出出院诊断的横线==
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY - 5,             //起始
                                              (int)enmRectangleInfo.RightX, p_intPosY - 5);
                    m_blnHaveMoreLine = false;
                }
            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
           }

            #region 定义

            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);

            private bool m_blnIsFirstPrint = true;

            #endregion
        }

        //手术字段内容
        private class clsPrintOperation : clsPrintCaseInfo
        {
            /// <summary>
            /// Draws a fixed two-row block for two operations, each row with a name at x 130 and a
            /// date at x 660. The labels are placed at y + 15, between the two rows. It ends after
            /// one call and moves y down 60 in total.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint == true)
                {
                    String p_strOperationName1 = m_objContent.m_strOperationName1;
                    String p_strOperationName2 = m_objContent.m_strOperationName2;
                    // A date of DateTime.MinValue prints blank; any other date prints without the
                    // time.
                    String p_strOperationDate1 = m_objContent.m_dtmOperationDate1 == DateTime.MinValue ?
                        String.Empty :
                        m_objContent.m_dtmOperationDate1.ToString("yyyy年MM月dd日");
                    String p_strOperationDate2 = m_objContent.m_dtmOperationDate2 == DateTime.MinValue ?
                        String.Empty :
                        m_objContent.m_dtmOperationDate2.ToString("yyyy年MM月dd日");

                    p_objGrp.DrawString("手术名称", m_fotSmallFont, System.Drawing.Brushes.Black,
                           new System.Drawing.PointF(m_intRecBaseX - 10, (float)(p_intPosY + 15)));

                    p_objGrp.DrawString("手术日期", m_fotSmallFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 490, (float)(p_intPosY + 15)));

                    // Names are cut to 52 characters. Up to 26 fit on one line; longer names split
                    // at 26 into two lines, 10 px above and 5 px below the first row, or 5 above
                    // and 10 below the second. Example: a 40-character name prints characters 0 to
                    // 25, then 26 to 39.
                    if (p_strOperationName1.Length > 52)
                    {
                        p_strOperationName1 = p_strOperationName1.Substring(0, 52);
                    }

                    if (p_strOperationName2.Length > 52)
                    {
                        p_strOperationName2 = p_strOperationName2.Substring(0, 52);
                    }

                    if (p_strOperationName1.Length <= 26)
                    {
                        p_objGrp.DrawString(p_strOperationName1, m_fotValueFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX + 70, (float)p_intPosY));
                    }
                    else if (p_strOperationName1.Length >= 26)
                    {
                        p_objGrp.DrawString(p_strOperationName1.Substring(0, 26), m_fotValueFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 70, (float)(p_intPosY - 10)));
                        p_objGrp.DrawString(p_strOperationName1.Substring(26), m_fotValueFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX + 70, (float)(p_intPosY + 5)));
                    }

                    p_objGrp.DrawString(p_strOperationDate1, m_fotValueFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 600, (float)(p_intPosY)));

                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_solreto.m_intRecBaseX;
                    if (p_strOperationName2.Length <= 26)
                    {
                        p_objGrp.DrawString(p_strOperationName2, m_fotValueFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 70, (float)p_intPosY));
                    }
                    else if (p_strOperationName2.Length >= 26)
                    {
                        p_objGrp.DrawString(p_strOperationName2.Substring(0, 26), m_fotValueFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 70, (float)(p_intPosY - 5)));
                        p_objGrp.DrawString(p_strOperationName2.Substring(26), m_fotValueFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX + 70, (float)(p_intPosY + 10)));
                    }

                    p_objGrp.DrawString(p_strOperationDate2, m_fotValueFont, System.Drawing.Brushes.Black,
                        new System.Drawing.PointF(m_intRecBaseX + 600, (float)(p_intPosY)));

                    // Grid for the block. Rules at y - 5 separate the two rows on each side of the
                    // date label cell, and verticals at x 522 and 642 span both rows. Example:
                    // entering at y 325 gives rows at 325 and 355, rules at 350, verticals from
                    // 320 to 380 and a closing rule at 380.
                    p_objGrp.DrawLine(m_GridPen, 642, p_intPosY - 5,             //起始
                                                  792, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 522, p_intPosY - 35,             //起始
                                                    522, p_intPosY + 25);
                    p_objGrp.DrawLine(m_GridPen, 642, p_intPosY - 35,             //起始
                                                    642, p_intPosY + 25);
                    p_objGrp.DrawLine(m_GridPen, 128, p_intPosY - 5,             //起始
                                                  522, p_intPosY - 5);

                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_solreto.m_intRecBaseX;

                    //==画出手术记录的横线==
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY - 5,             //起始
                                              (int)enmRectangleInfo.RightX, p_intPosY - 5);
                }

            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f, FontStyle.Bold));

            private bool m_blnIsFirstPrint = true;
            #endregion
        }

        /// <summary>
        /// XRay
        /// </summary>
        private class clsXRayID : clsPrintCaseInfo
        {
            /// <summary>
            /// Single-row section of four record numbers. Outside HEFEI_HOSPITA it prints the
            /// X-ray, heart, electroencephalogram and pathology fields, and the middle two get
            /// different labels when the DERIVE check passes. HEFEI_HOSPITA prints no text here but
            /// still takes 30 px.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint == true)
                {
                    string p_strXRayID = m_objContent.m_strXRayID_Right;
                    string p_strHeartID = m_objContent.m_strHeartID_Right;
                    string p_strElectroencephalogram = m_objContent.m_strElectroencephalogram_Right;
                    string p_strBLno = m_objContent.m_strBLno;//病理号

                    // Labels sit at x 50, 250, 442 and 627, and values at x 130, 325, 525 and 690.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HEFEI_HOSPITA)
                    {
                        p_objGrp.DrawString("X 光 号", m_fotSmallFont, System.Drawing.Brushes.Black,
                                new System.Drawing.PointF(m_intRecBaseX - 10, (float)p_intPosY));
                        p_objGrp.DrawString(p_strXRayID, m_fotValueFont, System.Drawing.Brushes.Black,
                           new System.Drawing.PointF(m_intRecBaseX + 70, (float)p_intPosY));
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE))
                        {
                            p_objGrp.DrawString("MIR号", m_fotSmallFont, System.Drawing.Brushes.Black,
                              new System.Drawing.PointF(m_intRecBaseX + 190, (float)p_intPosY));
                            p_objGrp.DrawString(p_strHeartID, m_fotValueFont, System.Drawing.Brushes.Black,
                               new System.Drawing.PointF(m_intRecBaseX + 265, (float)p_intPosY));
                            p_objGrp.DrawString("超声号", m_fotSmallFont, System.Drawing.Brushes.Black,
                               new System.Drawing.PointF(m_intRecBaseX + 382, (float)p_intPosY));
                            p_objGrp.DrawString(p_strElectroencephalogram, m_fotValueFont, System.Drawing.Brushes.Black,
                                new System.Drawing.PointF(m_intRecBaseX + 465, (float)p_intPosY));
                        }
                        else
                        {
                            p_objGrp.DrawString("心电图号", m_fotSmallFont, System.Drawing.Brushes.Black,
                              new System.Drawing.PointF(m_intRecBaseX + 190, (float)p_intPosY));
                            p_objGrp.DrawString(p_strHeartID, m_fotValueFont, System.Drawing.Brushes.Black,
                               new System.Drawing.PointF(m_intRecBaseX + 265, (float)p_intPosY));
                            p_objGrp.DrawString("脑电图号", m_fotSmallFont, System.Drawing.Brushes.Black,
                               new System.Drawing.PointF(m_intRecBaseX + 382, (float)p_intPosY));
                            p_objGrp.DrawString(p_strElectroencephalogram, m_fotValueFont, System.Drawing.Brushes.Black,
                                new System.Drawing.PointF(m_intRecBaseX + 465, (float)p_intPosY));
                        }
                        p_objGrp.DrawString("病理号", m_fotSmallFont, System.Drawing.Brushes.Black,
                         new System.Drawing.PointF(m_intRecBaseX + 567, (float)p_intPosY));
                        p_objGrp.DrawString(p_strBLno, m_fotValueFont, System.Drawing.Brushes.Black,
                         new System.Drawing.PointF(m_intRecBaseX + 630, (float)p_intPosY));
                    }

                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_solreto.m_intRecBaseX;

                    //==画出XRay号的横线和坚线==
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HEFEI_HOSPITA)
                    {
                        // For HEFEI_HOSPITA only the vertical at x 128 is drawn, from TopY + 50
                        // (240) to 34 px above the new y.
                        p_objGrp.DrawLine(m_GridPen, (int)(m_intRecBaseX + 68), (int)(enmRectangleInfo.TopY + 50),  //起始
                                                (int)(m_intRecBaseX + 68), p_intPosY - 34); //终点
                    }
                    else
                    {
                        // Verticals at fixed x values, between y - 35 and y - 5, bound each label
                        // and value cell of the row.
                        p_objGrp.DrawLine(m_GridPen, 128, p_intPosY - 35,  //起始
                                            128, p_intPosY - 5); //终点
                        p_objGrp.DrawLine(m_GridPen, 250, p_intPosY - 35,  //起始
                                            250, p_intPosY - 5); //终点
                        p_objGrp.DrawLine(m_GridPen, 323, p_intPosY - 35,  //起始
                                            323, p_intPosY - 5); //终点
                        p_objGrp.DrawLine(m_GridPen, 435, p_intPosY - 35,  //起始
                                            435, p_intPosY - 5); //终点
                        p_objGrp.DrawLine(m_GridPen, 522, p_intPosY - 35,  //起始
                                            522, p_intPosY - 5); //终点
                        p_objGrp.DrawLine(m_GridPen, 628, p_intPosY - 35,  //起始
                                            628, p_intPosY - 5); //终点
                        p_objGrp.DrawLine(m_GridPen, 685, p_intPosY - 35,  //起始
                                            685, p_intPosY - 5); //终点
                        p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY - 5,  //起始
                                          (int)enmRectangleInfo.RightX, p_intPosY - 5); //终点
                        // Draws the label-column line at x 128 from inside the dates row down to
                        // this row, across the rows above it.
                        p_objGrp.DrawLine(m_GridPen, (int)(m_intRecBaseX + 68), (int)(enmRectangleInfo.TopY + 50),    //起始
                                            (int)(m_intRecBaseX + 68), p_intPosY - 5);   //终点
                    }
                }
            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f, FontStyle.Bold));

            private bool m_blnIsFirstPrint = true;
            #endregion
        }

        /// <summary>
        /// 入院时情况
        /// </summary>
        private class clsInHjalririaCase : clsPrintCaseInfo
        {
            private int m_intTimes = 0;
            /// <summary>
            /// Free-text section under a heading. It prints one line per call, from x 70 with the
            /// RightX - 70 (722) limit, and moves 25 px per line.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Needs 80 px of room. Otherwise it adds 500 to y while reporting lines still
                // pending, so the check in m_mthPrintPageSub sees y past BottomY and breaks the
                // page. Example: y 960 gives 1040 > 1025, so y becomes 1460. The check runs on
                // every call, so later lines also move on once y passes 945.
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint == true)
                {
                    // For HEFEI_HOSPITA the heading and its text lines are drawn 25 px higher than
                    // in the other layouts.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HEFEI_HOSPITA)
                    {
                        p_objGrp.DrawString("入院时情况：（主诉、症状、体征、体检等）", m_fotSmallFont, System.Drawing.Brushes.Black,
                           new System.Drawing.PointF(m_intRecBaseX - 10, p_intPosY - 25));
                    }
                    else
                    {
                        p_objGrp.DrawString("入院时情况：（主诉、症状、体征、体检等）", m_fotSmallFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX - 10, p_intPosY));
                    }

                    p_intPosY = p_intPosY + 25;
                    if (this.m_objContent != null)
                    {
                        // Emptiness is judged by the "_Right" field, while the printed text comes
                        // from m_strInHjalririaCase and its XML. An empty "_Right" prints the
                        // heading only and ends the section.
                        if (string.IsNullOrEmpty(this.m_objContent.m_strInHjalririaCase_Right))
                        {//如果没有 直接退出
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {// 如果对象为空，也要退出。
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // The static print-mark flag chooses the loading mode, as in the diagnosis
                    // sections, and the correct-before mode also gets the first print date.
                    if (clsOutHjalririaPrintTool_solreto.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? ""
                            : this.m_objContent.m_strInHjalririaCase,
                      this.m_objContent == null ? "<root />" : this.m_objContent.m_strInHjalririaCaseXML,
                      this.m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? ""
                            : this.m_objContent.m_strInHjalririaCase,
                       this.m_objContent == null ? "<root />" : this.m_objContent.m_strInHjalririaCaseXML);
                    }
                    
                    this.m_blnIsFirstPrint = false;
                }

                // Lines step 25 px, less than the 30 px used by the row sections.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HEFEI_HOSPITA)
                    {
                        m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 70, m_intRecBaseX + 10, p_intPosY - 25, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 70, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    }

                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }

            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }

            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f));

            private bool m_blnIsFirstPrint = true;
            #endregion
        }

        /// <summary>
        /// 住院期间病情变化
        /// </summary>
        private class clsInHjalririaBy : clsPrintCaseInfo
        {
            private int m_intTimes = 0;
            /// <summary>
            /// Follows the admission case section, with three differences: it opens with a
            /// full-width rule at the entry y, puts the heading 5 px below that rule, and always
            /// loads with m_mthSetContextWithAllCorrect whatever the print-mark flag says.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Same 80 px room check and 500 px jump as the admission case section, so the rule
                // and heading move to the next page together with the text.
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint == true)
                {
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY,
                                                  (int)enmRectangleInfo.RightX, p_intPosY);

                    p_intPosY = p_intPosY + 5;
                    p_objGrp.DrawString("住院期间病情变化、检查及治疗经过：", m_fotSmallFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX - 10, (float)p_intPosY));

                    p_intPosY = p_intPosY + 25;
                    if (this.m_objContent != null)
                    {
                        // An empty _Right field leaves just the rule and heading, with y already
                        // 30 px past the entry.
                        if (string.IsNullOrEmpty(this.m_objContent.m_strInHjalririaBy_Right))
                        {//如果没有 直接退出
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {// 如果对象为空，也要退出。
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? ""
                             : this.m_objContent.m_strInHjalririaBy,
                        this.m_objContent == null ? "<root />" : this.m_objContent.m_strInHjalririaByXML);
                    this.m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 70, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }

            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }

            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f));

            private bool m_blnIsFirstPrint = true;
            #endregion
        }

        /// <summary>
        /// 出院时情况
        /// </summary>
        private class clsOutHjalririaCase : clsPrintCaseInfo
        {
            private int m_intTimes = 0;
            /// <summary>
            /// Same structure as the previous section, for the discharge case text: rule, heading 5
            /// px lower, then 25 px lines.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Breaks only once y is already past BottomY, with no room margin, so the rule and
                // heading can be drawn close to the bottom edge of the frame.
                if (p_intPosY > (int)enmRectangleInfo.BottomY )
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint == true)
                {
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY,
                                                  (int)enmRectangleInfo.RightX, p_intPosY);

                    p_intPosY = p_intPosY + 5;
                    p_objGrp.DrawString("出院时情况：（主要体征、治疗结果）", m_fotSmallFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX - 10, (float)p_intPosY));

                    p_intPosY = p_intPosY + 25;
                    if (this.m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(this.m_objContent.m_strOutHjalririaCase_Right))
                        {//如果没有 直接退出
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {// 如果对象为空，也要退出。
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? ""
                             : this.m_objContent.m_strOutHjalririaCase,
                        this.m_objContent == null ? "<root />" : this.m_objContent.m_strOutHjalririaCaseXML);
                    this.m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 70, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }

            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }

            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f));

            private bool m_blnIsFirstPrint = true;
            #endregion
        }


        /// <summary>
        /// 该类打印诊疗结果
        /// </summary>
        private class clsResult : clsPrintCaseInfo
        {
            /// <summary>
            /// Single-row result section: a heading, the option labels, and a 24 pt check mark
            /// placed according to m_intResult.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Null content, THIRD_HOSPITA, SHANXI_HJALRIRIA and HEFEI_HOSPITA skip the result
                // row and draw only a closing rule at y, without moving y.
                if (this.m_objContent == null || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.THIRD_HOSPITA ||
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SHANXI_HJALRIRIA || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HEFEI_HOSPITA)
                {
                    p_objGrp.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY,             //起始
                                     (int)enmRectangleInfo.RightX, p_intPosY - 2);
                    this.m_blnHaveMoreLine = false;

                    return;
                }

                //==将标题和字段分开绘制在不同的位置上（单行显示）==
                if (this.m_blnIsFirstPrint == true)
                {
                    // Values 1 to 8 each put the check at one fixed x, from 305 to 740; any other
                    // value draws none. Example: 2 puts it at 60 + 305 = 365, 5 px above the row.
                    int p_intResult = m_objContent.m_intResult;
                    // When the DERIVE check passes, the heading, labels and check are skipped, and
                    // only the rule and spacing below are drawn.
                    if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE))
                    {
                        p_objGrp.DrawString("诊疗结果:(指主要诊断以 '√'表示)", m_fotSmallFont, System.Drawing.Brushes.Black,
                               new System.Drawing.PointF(m_intRecBaseX - 10, (float)(p_intPosY)));
                        p_objGrp.DrawString("                                  痊愈、  好转、  无效、  恶化、  合并症、  后遗症", m_fotValueFont2, System.Drawing.Brushes.Black,
                              new System.Drawing.PointF(m_intRecBaseX - 10, (float)(p_intPosY)));

                        if (p_intResult == 1)
                        {
                            p_objGrp.DrawString("√", m_fotValueFont, System.Drawing.Brushes.Black,
                             new System.Drawing.PointF(m_intRecBaseX + 245, (float)(p_intPosY - 5)));
                        }
                        else if (p_intResult == 2)
                        {
                            p_objGrp.DrawString("√", m_fotValueFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX + 305, (float)(p_intPosY - 5)));
                        }
                        else if (p_intResult == 3)
                        {
                            p_objGrp.DrawString("√", m_fotValueFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX + 360, (float)(p_intPosY - 5)));
                        }
                        else if (p_intResult == 4)
                        {
                            p_objGrp.DrawString("√", m_fotValueFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX + 425, (float)(p_intPosY - 5)));
                        }
                        else if (p_intResult == 5)
                        {
                            p_objGrp.DrawString("√", m_fotValueFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX + 490, (float)(p_intPosY - 5)));
                        }
                        else if (p_intResult == 6)
                        {
                            p_objGrp.DrawString("√", m_fotValueFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX + 570, (float)(p_intPosY - 5)));
                        }
                        else if (p_intResult == 7)
                        {
                            p_objGrp.DrawString("√", m_fotValueFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX + 625, (float)(p_intPosY - 5)));
                        }
                        else if (p_intResult == 8)
                        {
                            p_objGrp.DrawString("√", m_fotValueFont, System.Drawing.Brushes.Black,
                            new System.Drawing.PointF(m_intRecBaseX + 680, (float)(p_intPosY - 5)));
                        }
                    }
                    // The row takes 27 px, plus 10 px after the rule. Example: y 700 gives the
                    // rule at 727 and leaves y at 737.
                    p_intPosY = p_intPosY + 27;
                    //==画出诊疗结果的横线==
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY,             //起始
                                             (int)enmRectangleInfo.RightX, p_intPosY);
                    this.m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 10;
                }

            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }

            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 24f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont2 = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f, FontStyle.Bold));

            private bool m_blnIsFirstPrint = true;
            #endregion
        }

        /// <summary>
        /// 出院医嘱
        /// </summary>
        private class clsOutHjalririaAdvice : clsPrintCaseInfo
        {
            private int m_intTimes = 0;
            /// <summary>
            /// Free-text discharge advice under its heading, one line per call, with 25 px steps,
            /// from x 70.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Breaks only within 10 px of BottomY. Example: y 1020 gives 1030 > 1025, so y
                // jumps to 1520 and the advice continues on the next page.
                if (p_intPosY + 10 > (int)enmRectangleInfo.BottomY)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint == true)
                {
                    p_objGrp.DrawString("出院医嘱：", m_fotSmallFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX - 10, (float)p_intPosY));

                    p_intPosY = p_intPosY + 25;
                    if (this.m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(this.m_objContent.m_strOutHjalririaAdvice_Right))
                        {//如果没有 直接退出
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {// 如果对象为空，也要退出。
                        this.m_blnHaveMoreLine = false;
                        return;
                    }

                    // The discharge advice always loads with m_mthSetContextWithAllCorrect.
                    // Emptiness is judged by m_strOutHjalririaAdvice_Right, while the text printed
                    // is m_strOutHjalririaAdvice.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? ""
                             : this.m_objContent.m_strOutHjalririaAdvice,
                        this.m_objContent == null ? "<root />" : this.m_objContent.m_strOutHjalririaAdviceXML);
                    this.m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 70, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }

            }

            //==完成准备下一页的打印的参数的恢复初始化工作==
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }

            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f));

            private bool m_blnIsFirstPrint = true;
            #endregion
        }

        /// <summary>
        /// 医师签名
        /// </summary>
        private class clsDocotrSign : clsPrintCaseInfo
        {
            /// <summary>
            /// Draws the doctor signature row at the fixed y 1035, just under BottomY and
            /// independent of the y cursor, then still advances the cursor by 25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint == true)
                {
                    String p_strDoctorName = m_objContent.m_strDoctorName;
                    String p_strMainDoctorName = m_objContent.m_strMainDoctorName;
                    String p_strMasterDoctorName = m_objContent.m_strMasterDoctorName;
                    String p_strStudyDoctorName = m_objContent.m_strStudyDoctorName;

                    // Outside HEFEI_HOSPITA, four names print: the master, main, doctor and study
                    // doctor fields. HEFEI_HOSPITA prints only the master doctor, under a
                    // different label, and the doctor field.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HEFEI_HOSPITA)
                    {
                        p_objGrp.DrawString("科主任或副主任以上医师：", m_fotSmallFont, System.Drawing.Brushes.Black,
                           new System.Drawing.PointF(m_intRecBaseX - 20, 1035f));
                    }
                    else
                    {
                        p_objGrp.DrawString("       主治或以上医师：", m_fotSmallFont, System.Drawing.Brushes.Black,
                           new System.Drawing.PointF(m_intRecBaseX - 20, 1035f));
                    }
                    // The master doctor value sits at x 219 whichever label is printed. The other
                    // pairs are at 310 and 385, 460 and 535, and 610 and 685.
                    p_objGrp.DrawString(p_strMasterDoctorName, m_fotValueFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX + 159, 1035f));
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HEFEI_HOSPITA)
                    {
                        p_objGrp.DrawString("主治医师：", m_fotSmallFont, System.Drawing.Brushes.Black,
                   new System.Drawing.PointF(m_intRecBaseX + 250, 1035f));
                        p_objGrp.DrawString(p_strMainDoctorName, m_fotValueFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX + 325, 1035f));
                    }
                    p_objGrp.DrawString("住院医师：", m_fotSmallFont, System.Drawing.Brushes.Black,
              new System.Drawing.PointF(m_intRecBaseX + 400, 1035f));
                    p_objGrp.DrawString(p_strDoctorName, m_fotValueFont, System.Drawing.Brushes.Black,
                       new System.Drawing.PointF(m_intRecBaseX + 475, 1035f));
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HEFEI_HOSPITA)
                    {
                        p_objGrp.DrawString("实习医师：", m_fotSmallFont, System.Drawing.Brushes.Black,
                    new System.Drawing.PointF(m_intRecBaseX + 550, 1035f));
                        p_objGrp.DrawString(p_strStudyDoctorName, m_fotValueFont, System.Drawing.Brushes.Black,
                      new System.Drawing.PointF(m_intRecBaseX + 625, 1035f));
                    }
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 25;
                }
            }

            /// <summary>
            /// Arms the signature row for the next job, so it prints again after m_mthPrintPageSub
            /// resets the context.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            #region 定义
            private System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private System.Drawing.Pen m_GridPen = new System.Drawing.Pen(Color.Black, 1);
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f, FontStyle.Bold));

            private bool m_blnIsFirstPrint = true;
            #endregion
        }
        #endregion
    }
}
