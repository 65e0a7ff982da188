/*
 * Builds and prints an inpatient medical-record front page. m_mthSetPrintInfo collects patient,
 * ward and transfer data. m_mthInitPrintContent loads the record, charge totals and first-print
 * time through the records domain object, or m_mthSetPrintContent takes a ready
 * clsPrintInfo_InHjalririaMainRecord instead. The PrintDocument handlers m_mthBeginPrint,
 * m_mthPrintPage and m_mthEndPrint then draw the page through m_objPrintContext. m_mthPrintPage
 * relies on the fonts, pen and brush made by m_mthInitPrintTool. m_mthEndPrint records the first
 * print date when the data came from the database. The shared state is m_intYPos, m_bolIfFirst and
 * m_blnWantInit, and each print run resets it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页打印工具
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
    {

        /// <summary>
        /// Domain object that does every database read and write here; m_mthSetPrintInfo creates
        /// it, so load and end-print steps need that call first.
        /// </summary>
        private clsInHjalririaMainRecordDomain_lormedex m_objRecordsDomain;
        /// <summary>
        /// The data object printed and handed out by m_objGetPrintInfo; it is either built from the
        /// database or supplied through m_mthSetPrintContent.
        /// </summary>
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;
        /// <summary>
        /// Record loaded for the current register ID; null when the key fields are missing. The
        /// charge helpers write their amounts into its m_objContent.
        /// </summary>
        private clsInHjalririaMainRecord_Collection m_objCollection;
        private clsEmrPatient_VO m_objCurrentPatient;
        /// <summary>
        /// Write-only switch: when true (the default), m_mthPrintPage draws pages directly with no
        /// dummy pass.
        /// </summary>
        public bool m_BlnPreview
        {
            set { m_blnPreview = value; }
        }
        /// <summary>
        /// Write-only switch: when true and not previewing, the first page gets a discarded drawing
        /// pass before the real one.
        /// </summary>
        public bool m_BlnIsDummy
        {
            set { m_blnIsDummy = value; }
        }

        /// <summary>
        /// True when data must come from the database; m_mthSetPrintContent clears it, which also
        /// stops m_mthEndPrint from writing a first print date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Allows m_objGetPrintInfo to run m_mthInitPrintContent lazily. Both content-setting
        /// methods clear it, so the load runs at most once until m_mthSetPrintInfo is called again.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Flags with default "0", replaced by the loaded record's operation, baby and chemotherapy
        /// values when content exists.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        /// <summary>
        /// Register ID taken from the patient in m_mthSetPrintInfo and used as the key for every
        /// later domain query.
        /// </summary>
        private string m_strRegisterID = string.Empty;

        private bool m_blnPreview = true;
        private bool m_blnIsDummy = false;
        private clsPrintContext m_objPrintContext;
        private Font m_fotTitleFont;
        private Font m_fotRetangleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private clsPrintPageSettingForRecord m_objPageSetting;

        private clsPrintLine1 m_objLine1;
        private clsPrintLine130 m_objLine130;
        private clsPrintLine2 m_objLine2;
        private clsPrintLine131 m_objLine131;
        private clsPrintLine132 m_objLine132;
        private clsPrintLine4 m_objLine4;
        private clsPrintLine3 m_objLine3;
        private clsPrintLine5 m_objLine5;
        private clsPrintLine133 m_objLine133;
        private clsPrintLine6B m_objLine6B;
        private clsPrintLine6 m_objLine6;
        private clsPrintLine6a m_objLine6a;
        private clsPrintLine7 m_objLine7;
        private clsPrintLine8 m_objLine8;
        private clsPrintLine8a m_objLine8a;
        private clsPrintLine8b m_objLine8b;
        private clsPrintLine1111 m_objLine1111;
        private clsPrintLine3333 m_objLine3333;
        private clsPrintLine1222 m_objLine1222;
        private clsPrintLine10 m_objLine10;
        private clsPrintLine11 m_objLine11;
        private clsPrintLine12 m_objLine12;
        private clsPrintLine13 m_objLine13;
        private clsPrintLine14 m_objLine14;
        private clsPrintLine15 m_objLine15;
        private clsPrintLine16 m_objLine16;
        private clsPrintLine124 m_objLine124;
        private clsPrintLine19 m_objLine19;
        private clsPrintLine20 m_objLine20;
        private clsPrintLine21 m_objLine21;
        private clsPrintLine100 m_objLine100;
        private clsPrintLine101 m_objLine101;
        private clsPrintLine102 m_objLine102;
        private clsPrintLine134 m_objLine134;
        private clsPrintLine135 m_objLine135;
        private clsPrintLine136 m_objLine136;
        private clsPrintLine137 m_objLine137;
        private clsPrintLine103 m_objLine103;
        private clsPrintLine104 m_objLine104;
        private clsPrintLine105 m_objLine105;
        private clsPrintLine106 m_objLine106;
        private clsPrintLine107 m_objLine107;
        private clsPrintLine108 m_objLine108;
        private clsPrintLine109 m_objLine109;
        private clsPrintLine110 m_objLine110;
        private clsPrintLine110A m_objLine110A;
        private clsPrintLine111 m_objLine111;
        private clsPrintLine112 m_objLine112;
        private clsPrintLine113 m_objLine113;
        private clsPrintLine114 m_objLine114;
        private clsPrintLine115 m_objLine115;
        private clsPrintLine116 m_objLine116;
        private clsPrintLine117 m_objLine117;
        private clsPrintLine118 m_objLine118;
        private clsPrintLine119 m_objLine119;
        private clsPrintLine139 m_objLine139;
        private clsPrintLine121 m_objLine121;
        private clsPrintLine122 m_objLine122;
        private clsPrintLine123 m_objLine123;
        private clsPrintLine125 m_objLine125;
        private clsPrintLine126 m_objLine126;
        private clsPrintLine127 m_objLine127;
        private clsPrintLine140 m_objLine140;
        private clsPrintLine141 m_objLine141;
        private clsPrintLine142 m_objLine142;
        private clsPrintLine143 m_objLine143;
        private clsPrintLine144 m_objLine144;
        private clsPrintLine145 m_objLine145;
        private clsPrintLine146 m_objLine146;
        private clsPrintLine128 m_objLine128;
        private clsPrintLine129 m_objLine129;
        private clsPrintLine138 m_objLine138;

        private bool m_blnNeedModifyFlag = true;
        /// <summary>
        /// 是否需要修改反射,对于门特
        /// </summary>
        public bool m_BlnNeedModifyFlag
        {
            set { m_blnNeedModifyFlag = value; }
        }


        /// <summary>
        /// Vertical print position in millimetres. It starts at 41, just below the title rule drawn
        /// at 39; m_mthResetWhenEndPrint sets it back to 41 and continuation pages restart at 17.
        /// </summary>
        private int m_intYPos = 41;
        /// <summary>
        /// True until the first page breaks, so the title block is drawn only on the first page;
        /// reset by m_mthInitPrintTool and m_mthResetWhenEndPrint.
        /// </summary>
        private bool m_bolIfFirst = true;

        #region 构造函数，初始化变量
        /// <summary>
        /// 实现病案首页的打印
        /// </summary>
        /// <param name="p_blnPrintTitle">是否需要打印标题和2个表格，否则只打印数据</param>
        public clsInHjalririaMainRecordPrintTool_lormedex(bool p_blnPrintTitle)
        {
            // m_mthPrintPageSub reads this flag before drawing the title and rule on the first
            // page; the parameterless constructor does not touch it.
            s_blnPrintTitle = p_blnPrintTitle;
        }
        public clsInHjalririaMainRecordPrintTool_lormedex()
        {

        }

        /// <summary>
        /// 根据病人信息、首页开始时间设置要打印病案首页
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        /// <param name="p_dtmOpenDate">首页开始时间</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            //设置为需要从数据库加载
            m_blnIsFromDataSource = true;
            // Starts from a fresh print object and domain, so nothing from an earlier patient
            // carries over.
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_lormedex();
            m_objCurrentPatient = p_objPatient;

            // The domain fills the base print fields by ref first; the transfer data below then
            // overrides discharge date, wards and beds.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);
            //============加载调科信息===================
            clsInHjalririaMainTransDeptInstance objMainDept = null;

            // A null patient gives an empty register ID, so the transfer lookup and later queries
            // run with an empty key.
            string registerid = p_objPatient != null ? ((clsEmrPatientBaseInfo_VO)p_objPatient).m_strREGISTERID_CHR : "";
            this.m_strRegisterID = registerid;
            string chgdept = "";
            long lng = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(registerid, out objMainDept);

            // The transfer data is applied only when the lookup returns a positive code and an
            // object; otherwise the domain's values stay and the change-department text is empty.
            if (lng > 0 && objMainDept != null)
            {
                // Both placeholder values mean no discharge yet, so the discharge date set by the
                // domain is kept.
                if (!(objMainDept.m_demOutPatientDate == new DateTime(1900, 1, 1) || objMainDept.m_demOutPatientDate == DateTime.MinValue))
                {

                    m_objPrintInfo.m_dtmOutHjalririaDate = objMainDept.m_demOutPatientDate;
                }
                m_objPrintInfo.m_strInHosptialSetionName = objMainDept.m_strInPatientAreaName;
                m_objPrintInfo.m_strInSickRoomName = objMainDept.m_strInPatientBedName;
                m_objPrintInfo.m_strOutHosptialSetionName = objMainDept.m_strOutPatientAreaName;
                m_objPrintInfo.m_strOutSickRoomName = objMainDept.m_strOutPatientBedName;

                // The transfer list is built only when source and target ID arrays exist and match
                // in length. The loop also indexes the target name and date arrays, so these must
                // be at least as long.
                if (objMainDept.m_strTransSourceAreaIDArr != null && objMainDept.m_strTransTargetAreaIDArr != null && objMainDept.m_strTransSourceAreaIDArr.Length == objMainDept.m_strTransTargetAreaIDArr.Length)
                {
                    // ChangeDept is set only for two or more target names. For example, one
                    // transfer target leaves it unchanged, while two set it to true.
                    if (objMainDept.m_strTransTargetAreaNameArr.Length > 1)
                    {
                        ChangeDept = true;
                    }
                    for (int i = 0; i < objMainDept.m_strTransTargetAreaIDArr.Length; i++)
                    {
                        // Each entry is the ward name plus the first 13 characters of its transfer
                        // date with hyphens removed, followed by a comma. The text therefore ends
                        // with a comma, and a date string shorter than 13 characters makes
                        // Substring throw.
                        chgdept += objMainDept.m_strTransTargetAreaNameArr[i] + "(" + objMainDept.m_strTransAreaDateArr[i].Substring(0, 13).Replace("-", "") + "),";
                    }
                }
            }
           
            m_objPrintInfo.m_strChangeDept = chgdept;
        }
        #endregion

        #region infPrintRecord成员

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared first, so even an early return below stops m_objGetPrintInfo from running
            // this load again.
            m_blnWantInit = false;
            long lngRes;
            if (m_objPrintInfo == null)//在此函数处理之前必须调用m_mthSetPrintInfo所以加上判断
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // Without an inpatient ID or valid admission and open dates, no record is loaded. The
            // days are still calculated, and the print values are still set from a null
            // collection.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objCollection = null;
            }
            else
            {
                // The open date is sent to the query as text in year-month-day hour:minute:second
                // form.
                string strOpenDate = m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");

                lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, strOpenDate, out m_objCollection);

                // On a failed load the method returns here, before the collection is attached, the
                // days are calculated or m_mthSetPrintValue runs.
                if (lngRes <= 0)
                {
                    return;
                }
                // The patient is cast to the base info type for the patient ID, so
                // m_objCurrentPatient must be non-null on this path.
                m_mthLoadChargeInfo(m_objCollection.m_objMain.m_strRegisterID, ((clsEmrPatientBaseInfo_VO)m_objCurrentPatient).m_strPATIENTID_CHR);

                //首次打印时间
                string strTime = "";
                // The return code is not checked; an empty or null time means the page has never
                // been printed, so the current time is used.
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strTime);
                DateTime dtm;
                if (strTime == null || strTime.Trim() == "")
                {
                    dtm = DateTime.Now;
                }
                else
                {
                    // DateTime.Parse throws if the stored text is not a parseable date.
                    dtm = DateTime.Parse(strTime);
                }
                m_objPrintInfo.m_dtmFirstPrintTime = dtm;
            }
            m_objPrintInfo.m_objCollection = m_objCollection;

            //设置住院天数
            DateTime dtmOutPatientDate = m_objPrintInfo.m_dtmOutHjalririaDate;
            // With no discharge date, the stay is counted up to the current time from
            // clsGetCurrentTime.
            if (dtmOutPatientDate == new DateTime(1900, 1, 1) || dtmOutPatientDate == DateTime.MinValue)
            {
                clsGetCurrentTime objGetCurrentTime = new clsGetCurrentTime();
                dtmOutPatientDate = objGetCurrentTime.m_dtmDateTimeNow();
            }
            // The day count runs from the HIS admission date, not m_dtmInPatientDate, to the
            // chosen end date, and is stored as a string.
            m_objPrintInfo.m_strInHjalririaDays = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, dtmOutPatientDate).ToString();
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }

            // Runs only after the collection, days and flags are in place, because it formats the
            // prepared print object.
            m_mthSetPrintValue();

        }
        /// <summary>
        /// 从数据库加载病人账单的项目类别累加值
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientID"></param>
        private void m_mthLoadChargeInfo(string p_strRegisterID, string p_strPatientID)
        {
            clsInHjalririaMainRecord_Content objInfo = null;
            clsInHjalririaMainCharge[] objCollection = null;
            // Loads per-category charge amounts and the self-paid amount; the return codes are
            // ignored and null results are handled below.
            m_objRecordsDomain.m_lngGetALLCHRCATE(p_strRegisterID, p_strPatientID, out objCollection);
            m_objRecordsDomain.m_lngGetSelfPay(p_strRegisterID, p_strPatientID, out objInfo);
            double total = 0;
            // The total is written only when categories exist, so with no charges the existing
            // total is left unchanged.
            if (objCollection != null && objCollection.Length > 0)
            {
                for (int i = 0; i < objCollection.Length; i++)
                {
                    // Categories are handled in array order. This matters because some combined
                    // fields below add amounts stored by earlier categories.
                    m_mthSetMoneyValueToUI(objCollection[i].m_dblMoney, objCollection[i].m_strTypeName, ref total);
                }
                // The total is the double sum of every recognised category except the preparation
                // fee, written with default formatting.
                m_objCollection.m_objContent.m_strTotalAmt = total.ToString();
            }
            // A missing or empty self-pay value is stored as an empty string, never null.
            if (objInfo != null && !string.IsNullOrEmpty(objInfo.m_strSelfamt))
            {
                m_objCollection.m_objContent.m_strSelfamt = objInfo.m_strSelfamt;
            }
            else
            {
                m_objCollection.m_objContent.m_strSelfamt = "";
            }
        }

        /// <summary>
        /// 设置金额数据
        /// </summary>
        /// <param name="p_dblMoney"></param>
        /// <param name="p_strChargeName"></param>
        private void m_mthSetMoneyValueToUI(double p_dblMoney, string p_strChargeName, ref double p_dblSum)
        {
            // Null or empty names are skipped and add nothing to the running sum.
            if (string.IsNullOrEmpty(p_strChargeName))
            {
                return;
            }
            // Names are matched exactly after trimming; an unrecognised category is ignored and
            // left out of the total.
            switch (p_strChargeName.Trim().ToString())
            {
                case "一般医疗服务费":
                    m_objCollection.m_objContent.m_strNormalServamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "一般治疗操作费":
                    m_objCollection.m_objContent.m_strNormalOpratamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "护理费":
                    m_objCollection.m_objContent.m_strNurseAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "其他费用":
                    m_objCollection.m_objContent.m_strOtherAmt1 = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "病理诊断费":
                    m_objCollection.m_objContent.m_strbinglizdamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "实验室诊断费":
                    m_objCollection.m_objContent.m_strlabzdamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "影像学诊断费":
                    m_objCollection.m_objContent.m_strimagezdamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "临床诊断项目费":
                    m_objCollection.m_objContent.m_strzdprojectamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "临床物理治疗费":
                    m_objCollection.m_objContent.m_strwulizhiliaoamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "非手术治疗项目":
                    // Shows this category plus any physical-therapy amount stored before it. For
                    // example, physical therapy 120.5 followed by 300 here gives 420.5 on the
                    // form, while the total adds only the 300. If physical therapy arrives later,
                    // it is not included.
                    m_objCollection.m_objContent.m_strnonoprationamt = (Convert.ToDecimal(p_dblMoney.ToString()) + Convert.ToDecimal(m_objCollection.m_objContent.m_strwulizhiliaoamt == "" ? "0" : m_objCollection.m_objContent.m_strwulizhiliaoamt)).ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "麻醉费":
                    m_objCollection.m_objContent.m_strAnaethesiaAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "手术费":
                    m_objCollection.m_objContent.m_strOperationAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "其他手术治疗费":
                    // Adds this amount to the anaesthesia and operation amounts already stored;
                    // empty strings count as 0. For example, 200, 500 and 1000 show as 1700, but
                    // the total gains only this category's own 200.
                    m_objCollection.m_objContent.m_strOperationtreatamt = (Convert.ToDecimal(p_dblMoney.ToString()) + Convert.ToDecimal(m_objCollection.m_objContent.m_strAnaethesiaAmt == "" ? "0" : m_objCollection.m_objContent.m_strAnaethesiaAmt) + Convert.ToDecimal(m_objCollection.m_objContent.m_strOperationAmt == "" ? "0" : m_objCollection.m_objContent.m_strOperationAmt)).ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "康复费":
                    m_objCollection.m_objContent.m_strkangfuamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中医诊断":
                    m_objCollection.m_objContent.m_strZYZDamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中医外治":
                    m_objCollection.m_objContent.m_strZYWZamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中医骨伤":
                    m_objCollection.m_objContent.m_strZYGSamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "针刺与灸法":
                    m_objCollection.m_objContent.m_strZCYJFamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中医推拿治疗":
                    m_objCollection.m_objContent.m_strZYTNamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中医肛肠治疗":
                    m_objCollection.m_objContent.m_strZYGCamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中医特殊治疗":
                    m_objCollection.m_objContent.m_strZYTSamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中药特殊调配加工":
                    m_objCollection.m_objContent.m_strZYTSTPamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "辨证施膳":
                    m_objCollection.m_objContent.m_strBZSSamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "抗菌药物费用":
                    m_objCollection.m_objContent.m_strkangjunyaoamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "非抗菌药物费用":
                    // Adds any earlier antibacterial amount to this one, converting the double
                    // directly to decimal; the sum passed by ref still gains only p_dblMoney.
                    m_objCollection.m_objContent.m_strWMAmt = (Convert.ToDecimal(p_dblMoney) + Convert.ToDecimal(m_objCollection.m_objContent.m_strkangjunyaoamt == "" ? "0" : m_objCollection.m_objContent.m_strkangjunyaoamt)).ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中成药费":
                    m_objCollection.m_objContent.m_strCMFinishedAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "医疗机构中药制剂费":
                    // This fee is stored for display but not added to p_dblSum, so it is left out
                    // of the total amount.
                    m_objCollection.m_objContent.m_strZYZJamt = p_dblMoney.ToString();
                    break;
                case "中草药费":
                    m_objCollection.m_objContent.m_strCMSemiFinishedAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "血费":
                    m_objCollection.m_objContent.m_strBloodAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "白蛋白类制品费":
                    m_objCollection.m_objContent.m_strbaidanbaiamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "球蛋白类制品费":
                    m_objCollection.m_objContent.m_strqiudanbaiamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "凝血因子类制品费":
                    m_objCollection.m_objContent.m_strningxueyinziamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "细胞因子类制品费":
                    m_objCollection.m_objContent.m_strsellamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "检查用一次性医用材料费":
                    m_objCollection.m_objContent.m_strOneCheckamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "治疗用一次性医用材料费":
                    m_objCollection.m_objContent.m_strOneTreatamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "手术用一次性医用材料费":
                    m_objCollection.m_objContent.m_strOneOperationamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "其他费":
                    m_objCollection.m_objContent.m_strOtherAmt2 = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
            }

        }
        /// <summary>
        /// 设置要打印的内容，供打印机打印使用
        /// </summary>
        /// <param name="p_objPrintContent">要打印的内容，要强制转换为clsPrintInfo_InHjalririaMainRecord</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // The check compares only the simple type name and just shows a message; execution
            // continues to the cast below.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            //皆为false，表明该类不去访问数据库来加载数据
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;

            // The collection comes from the supplied object, so no charges or first-print time are
            // reloaded.
            m_objCollection = m_objPrintInfo.m_objCollection;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 获取打印的内容。
        /// </summary>
        /// <returns>首页开始时间无效时返回null，否则返回clsPrintInfo_InHjalririaMainRecord
        /// </returns>
        public object m_objGetPrintInfo()
        {
            // Lazy loading applies only in database mode; supplied content is returned as given.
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


            // An unset open date means the front page does not exist, so callers get null rather
            // than an empty object.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// 初始化打印需要的工具
        /// </summary>
        /// <param name="p_objArg">未定义</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // These drawing resources must be created before any page is printed;
            // m_mthDisposePrintTools releases the font, pen and brush objects made here.
            m_fotTitleFont = new System.Drawing.Font("黑体", 12, FontStyle.Bold);
            m_fotHeaderFont = new System.Drawing.Font("黑体", 14, FontStyle.Bold);
            m_fotRetangleFont = new Font("SimSun", 16);
            m_fotSmallFont = new Font("SimSun", 10.5f);

            m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            // Resetting here makes each new print run start with the title page.
            m_bolIfFirst = true;
        }

        /// <summary>
        /// 释放已申请的资源
        /// </summary>
        /// <param name="p_objArg">未定义</param>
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
        /// 对应PrintDocument.BeginPrint事件的实现
        /// </summary>
        /// <param name="p_objPrintArg">为PrintEventArgs类型</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 对应PrintDocument.PrintPage事件的实现
        /// </summary>
        /// <param name="p_objPrintArg">为PrintPageEventArgs类型</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs objPrintPageEventArgs = (PrintPageEventArgs)p_objPrintArg;

            // In preview, each page event draws once with the current position and page state.
            if (m_blnPreview)//如果是预览的情况下，直接绘制
            {
                m_mthPrintPageSub(objPrintPageEventArgs);
            }
            else
            {
                // On the first page of a dummy run, the page is drawn, wiped white and the context
                // reset. The real drawing then starts again from the first line at y 41 with the
                // title.
                if (m_blnIsDummy && m_bolIfFirst)
                {
                    m_mthPrintPageSub(objPrintPageEventArgs);
                    objPrintPageEventArgs.Graphics.Clear(System.Drawing.Color.White);
                    m_mthResetWhenEndPrint();
                }
                // Runs on every non-preview page, including right after the dummy pass above.
                m_mthPrintPageSub(objPrintPageEventArgs);
            }
        }

        /// <summary>
        /// 对应PrintDocument.EndPrint事件的实现
        /// </summary>
        /// <param name="p_objPrintArg">为PrintEventArgs类型</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The print context and position are reset first, whatever happens to the first-print
            // update.
            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);

            //首次从数据源读的才需要更新打印标记，不然会与它存在不一致的情况
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)
            {
                return;
            }
            PrintEventArgs p = (PrintEventArgs)p_objPrintArg;
            //当没有取消打印且首页对应的Instance的打印时间
            if (p.Cancel == false)
            {
                // The first print time is set on the load path, so a loaded record normally passes
                // this check and triggers the update.
                if (m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
                {
                    long lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                    if (lngRes <= 0)
                    {
                        switch (lngRes)
                        {
                            // A -40 result shows the no-permission message; other failures return
                            // silently.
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

        /// <summary>
        /// 在开始打印时的处理
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs类型对象</param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 实际打印函数
        /// </summary>
        /// <param name="e">PrintPageEventArgs类型对象</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Starts as the last page; only the page-break branch below asks for another.
            e.HasMorePages = false;
            GraphicsUnit gun = e.Graphics.PageUnit;
            // All coordinates below are in millimetres; the caller's unit is saved to be restored
            // after the last line.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // A page count other than 1 draws the second title layout on every page.
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }
            // The title and the horizontal rule across 13 to 197 mm at y 39 appear only on the
            // first page, and only when the constructor asked for a title.
            if (m_bolIfFirst && s_blnPrintTitle)
            {
                m_mthPrintTitleInfo(e);
                //绘制标题线
                e.Graphics.DrawLine(this.m_GridPen, 13, 39, 197, 39);
            }
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                // Each call prints one line at m_intYPos and moves the position forward by ref.
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                //分页打印
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    return;
                }
            }
            e.Graphics.PageUnit = gun;
        }

        /// <summary>
        /// 在打印结束时的处理
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs类型对象</param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 当打印结束的时候调用，用来重新初始化相关变量
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Rewinds the context to its first line and restores the first-page start, so a later
            // print or the dummy pass's real drawing starts from the top again.
            m_objPrintContext.m_mthReset();
            m_intYPos = 41;
            m_bolIfFirst = true;
        }
    }
}
