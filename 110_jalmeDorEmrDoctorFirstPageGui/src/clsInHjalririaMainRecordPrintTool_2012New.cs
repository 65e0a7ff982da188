/*
 * Prepares a main-record print job and draws it page by page. The record data comes from one of
 * two sources. In database mode, m_mthSetPrintInfo is called first and m_mthInitPrintContent runs
 * later, lazily, through m_objGetPrintInfo. In supplied mode, a ready
 * clsPrintInfo_InHjalririaMainRecord is passed to m_mthSetPrintContent; m_blnIsFromDataSource
 * records which mode is active. Database loading fills the shared print info and its collection
 * with transfer history, charge-category amounts, self-pay and hjalriria days. Printing runs in
 * this order: m_mthInitPrintTool, m_mthBeginPrint, m_mthPrintPage for each page, m_mthEndPrint and
 * m_mthDisposePrintTools; page state in m_intYPos and m_bolIfFirst carries across page calls until
 * the job ends.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2012New : infPrintRecord
    {
        #region 字段
        /// <summary>
        /// Only m_mthSetPrintInfo creates this domain object. Every database call here goes through
        /// it, so those calls need m_mthSetPrintInfo to have run first.
        /// </summary>
        clsInHjalririaMainRecordDomain_2012New m_objRecordsDomain;
        /// <summary>
        /// Write-only switch. When true (the default), m_mthPrintPage draws each page directly and
        /// skips the dummy pass.
        /// </summary>
        public bool m_BlnPreview
        {
            set
            {
                m_blnPreview = value;
            }
        }
        /// <summary>
        /// Write-only switch. Together with m_bolIfFirst, it decides whether m_mthPrintPage runs a
        /// dummy first-page pass when not previewing.
        /// </summary>
        public bool m_BlnIsDummy
        {
            set
            {
                m_blnIsDummy = value;
            }
        }
        /// <summary>
        /// True after m_mthSetPrintInfo and false after m_mthSetPrintContent. It gates the lazy
        /// load in m_objGetPrintInfo and the first-print-date update in m_mthEndPrint.
        /// </summary>
        bool m_blnIsFromDataSource = true;
        /// <summary>
        /// m_mthInitPrintContent and m_mthSetPrintContent both clear this flag, so
        /// m_objGetPrintInfo triggers the content load at most once.
        /// </summary>
        bool m_blnWantInit = true;
        /// <summary>
        /// These three flag strings default to "0". m_mthInitPrintContent replaces them only when
        /// it finds a loaded content object.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;
        /// <summary>
        /// 打印信息
        /// </summary>
        clsInHjalririaMainRecord_Collection m_objCollection;
        /// <summary>
        /// Taken from the patient, or empty when the patient is null. It keys every domain query
        /// and the first-print-date update.
        /// </summary>
        string m_strRegisterID = string.Empty;
        /// <summary>
        /// 需要打印及草稿,一般没有草稿
        /// </summary>
        bool m_blnPreview = true;
        /// <summary>
        /// 当前患者
        /// </summary>
        clsEmrPatient_VO m_objCurrentPatient = null;
        /// <summary>
        /// 是否需要计算主记录和住院病程修改次数
        /// </summary>
        bool m_blnNeedModifyFlag = true;
        /// <summary>
        /// 在相应状态下设置是否调用dummy打印,一般仅在点击打印按钮保存成功后调用打印Dummy
        /// </summary>
        bool m_blnIsDummy = false;
        /// <summary>
        /// Per-call totals that m_mthSetMoneyValueToUI fills and m_mthLoadChargeInfo folds into the
        /// content's combined amounts.
        /// </summary>
        double dblNonSurgTreatPay;   //非手术
        double dblSutrrgeonTreatPay; //手术 
        double dblMedicinePay;       //药比
        double dblChineseMediPay;    //非抗菌药物和中医
        /// <summary>
        /// Receives the string that m_lngGetOutHjalriria returns in m_mthLoadChargeInfo.
        /// </summary>
        string strCYRQ = "";
        #endregion

        #region 客户端

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks database mode, so m_objGetPrintInfo will later call m_mthInitPrintContent and
            // m_mthEndPrint may record the first print date.
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_2012New();
            m_objCurrentPatient = p_objPatient;
            // The domain fills the new print info first. The transfer data below then overrides
            // some of its fields.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);


            jalmeDor.Emr.ValueObject.clsInHjalririaMainTransDeptInstance p_objTransDeptInfo = null;

            // A null patient gives an empty registration ID, which is still passed to the transfer
            // query below.
            m_strRegisterID = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;

            string strChangeDept = "";//转科记录
            // Transfer data replaces the domain's values only for a positive result with a
            // non-null instance. Otherwise the change-department text stays empty.
            long lng = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(m_strRegisterID, out p_objTransDeptInfo);
            if (lng > 0 && p_objTransDeptInfo != null)
            {



                // The transfer discharge date replaces the domain's date only when it is neither
                // of the two empty-date sentinels checked here.
                if (p_objTransDeptInfo.m_demOutPatientDate != new DateTime(1900, 1, 1) && p_objTransDeptInfo.m_demOutPatientDate != DateTime.MinValue)
                {
                    //从T_OPR_PATIENT_DEPTINSTANCE表中获取的出院日期更准确
                    m_objPrintInfo.m_dtmOutHjalririaDate = p_objTransDeptInfo.m_demOutPatientDate;
                }
                // Admission and discharge department and bed names are copied whenever a transfer
                // instance is found, even if they are empty.
                m_objPrintInfo.m_strInHosptialSetionName = p_objTransDeptInfo.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = p_objTransDeptInfo.m_strInPatientBedName;
                m_objPrintInfo.m_strOutHosptialSetionName = p_objTransDeptInfo.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = p_objTransDeptInfo.m_strOutPatientBedName;
                // The history is built only when both area ID arrays exist and have equal length.
                // The loops run over the target area ID array length and read the name and date
                // arrays at the same indices, so those arrays must be at least that long.
                if (p_objTransDeptInfo.m_strTransSourceAreaIDArr != null && p_objTransDeptInfo.m_strTransTargetAreaIDArr != null
                    && p_objTransDeptInfo.m_strTransSourceAreaIDArr.Length == p_objTransDeptInfo.m_strTransTargetAreaIDArr.Length)
                {
                    // More than one target department name marks a department change.
                    // m_strTransTargetDeptNameArr must be non-null here.
                    if (p_objTransDeptInfo.m_strTransTargetDeptNameArr.Length > 1)
                    {
                        ChangeDept = true; //转科室了
                    }
                    // TORTAVO lists department names with department transfer dates. Other
                    // hjalririas list ward names with ward transfer dates.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.TORTAVO)
                    {
                        for (int i = 0; i < p_objTransDeptInfo.m_strTransTargetAreaIDArr.Length; i++)
                        {
                            // Each entry is a name followed by the first 13 characters of its date
                            // with hyphens removed, then a comma. Two transfers give
                            // "name1(d1),name2(d2)," with a trailing comma, and each date string
                            // needs at least 13 characters.
                            strChangeDept += p_objTransDeptInfo.m_strTransTargetDeptNameArr[i] + "(" + p_objTransDeptInfo.m_strTransDeptDateArr[i].Substring(0, 13).Replace("-", "") + "),";
                        }
                    }
                    else
                    {
                        for (int i = 0; i < p_objTransDeptInfo.m_strTransTargetAreaIDArr.Length; i++)
                        {
                            strChangeDept += p_objTransDeptInfo.m_strTransTargetAreaNameArr[i] + "(" + p_objTransDeptInfo.m_strTransAreaDateArr[i].Substring(0, 13).Replace("-", "") + "),";
                        }
                    }
                }
            }
            // Assigned on every path; it stays empty when no transfer data qualified.
            m_objPrintInfo.m_strChangeDept = strChangeDept;
        }

        public bool m_BlnNeedModifyFlag
        {
            set
            {
                m_blnNeedModifyFlag = value;
            }
        }

        /// <summary>
        /// Loads the record content for the patient set by m_mthSetPrintInfo and attaches it to the
        /// print info. It then computes the hjalriria days and calls m_mthSetPrintValue, unless the
        /// print info is null or the content query fails.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any check, so even a call that stops early keeps m_objGetPrintInfo
            // from calling again.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // Content is queried only when the patient ID, the admission date and the open date
            // are all set. Otherwise the collection becomes null and the rest of the method still
            // runs.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue
                 && m_objPrintInfo.m_dtmOpenDate != DateTime.MinValue)
            {
                // The open date is passed as a "yyyy-MM-dd HH:mm:ss" string.
                long lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID,
                                                                 m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                 out m_objCollection);
                // On failure this returns before the collection is attached, the hjalriria days are
                // computed and m_mthSetPrintValue runs.
                if (lngRes <= 0)
                {
                    return;
                }
                // Charges are written into the content that was just read. m_objCurrentPatient
                // must be non-null here.
                m_mthLoadChargeInfo(m_objCollection.m_objMain.m_strRegisterID, m_objCurrentPatient.m_strPATIENTID_CHR);
                //首次打印时间
                string strPrintDate = "";
                DateTime dtmPrintDate;
                // When no first print date is stored (null or blank), the current time is used. A
                // stored value must parse with DateTime.Parse, which throws otherwise.
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strPrintDate);
                if (strPrintDate == null || strPrintDate.Trim() == "")
                {
                    dtmPrintDate = DateTime.Now;
                }
                else
                {
                    dtmPrintDate = DateTime.Parse(strPrintDate);
                }
                // m_mthEndPrint updates the stored first print date only when this time is set.
                m_objPrintInfo.m_dtmFirstPrintTime = dtmPrintDate;
            }
            else
            {
                m_objCollection = null;
            }
            // Attached on every path that reaches here; it is null when the query was skipped.
            m_objPrintInfo.m_objCollection = m_objCollection;
            DateTime dtmNow;
            dtmNow = m_objPrintInfo.m_dtmOutHjalririaDate;//病人为【在院】，还未出院，打印主记录是出院日期还没值 取当前值 否则取出院日期
            if (dtmNow == new DateTime(1900, 1, 1) || dtmNow == DateTime.MinValue)
            {
                clsGetCurrentTime objGetCurrentTime = new clsGetCurrentTime();
                dtmNow = objGetCurrentTime.m_dtmDateTimeNow();
            }
            // Days are counted from the HIS admission date to the discharge date, or to the
            // current time while the patient is still in hjalriria.
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, dtmNow).ToString();
            // Without content, the three flag strings keep their earlier values.
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 加载统计费用信息
        /// </summary>
        private void m_mthLoadChargeInfo(string p_strRegisterID, string p_strPATIENTID_CHR)
        {
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content objContent;
            jalmeDor.Emr.ValueObject.clsInHjalririaMainCharge[] p_objInHjalririaMainChargeArr;
            // All four pay totals are reset, so a category missing from this call contributes
            // nothing instead of a value from an earlier call.
            dblNonSurgTreatPay = 0.0;
            dblSutrrgeonTreatPay = 0.0;
            dblMedicinePay = 0.0;
            dblChineseMediPay = 0.0;
            // The return codes of both queries are not checked. Only the null tests on the out
            // values below guard their results.
            m_objRecordsDomain.m_lngGetALLCHRCATE(p_strRegisterID, p_strPATIENTID_CHR,out p_objInHjalririaMainChargeArr);
            m_objRecordsDomain.m_lngGetSelfPay(p_strRegisterID, p_strPATIENTID_CHR,out objContent);

            // A separate domain instance reads the discharge date string into strCYRQ.
            clsInHjalririaMainRecordDomain_2012New outHjalririaDate = new clsInHjalririaMainRecordDomain_2012New();
            outHjalririaDate.m_lngGetOutHjalriria(p_strRegisterID, out strCYRQ);
            double dblSumHanCHRCATE = 0;
            // The combined amounts are written only when at least one category came back.
            // Otherwise the content keeps the values it was loaded with.
            if (p_objInHjalririaMainChargeArr != null && p_objInHjalririaMainChargeArr.Length > 0)
            {
                for (int j = 0; j < p_objInHjalririaMainChargeArr.Length; j++)
                {
                    // Each category sets its own field or one of the four totals and adds its
                    // amount to dblSumHanCHRCATE. Names not handled add nothing.
                    m_mthSetMoneyValueToUI(p_objInHjalririaMainChargeArr[j].m_dblMoney, p_objInHjalririaMainChargeArr[j].m_strTypeName, ref dblSumHanCHRCATE);
                }

                // Example: categories 护理费 20 and 手术费 80 give m_strTotalAmt "100".
                m_objCollection.m_objContent.m_strTotalAmt = dblSumHanCHRCATE.ToString();
                // Each combined field adds a double total to string fields set in the loop (or
                // left from loading), with an empty string counting as 0. Example: 非手术治疗项目 100 and
                // 临床物理治疗费 50 give m_strnonoprationamt "150".
                m_objCollection.m_objContent.m_strnonoprationamt = (Convert.ToDecimal(dblNonSurgTreatPay) + Convert.ToDecimal((m_objCollection.m_objContent.m_strwulizhiliaoamt == "" ? "0" : m_objCollection.m_objContent.m_strwulizhiliaoamt))).ToString();
                // Surgical treatment is the other-surgery total plus the anaesthesia and surgery
                // fields. Example: 30 + 20 + 50 gives "100".
                m_objCollection.m_objContent.m_strOperationtreatamt = (Convert.ToDecimal(dblSutrrgeonTreatPay) + Convert.ToDecimal((m_objCollection.m_objContent.m_strAnaethesiaAmt == "" ? "0" : m_objCollection.m_objContent.m_strAnaethesiaAmt)) + Convert.ToDecimal((m_objCollection.m_objContent.m_strOperationAmt == "" ? "0" : m_objCollection.m_objContent.m_strOperationAmt))).ToString();
                // The non-antibacterial total plus the antibacterial drug field.
                m_objCollection.m_objContent.m_strWMAmt = (Convert.ToDecimal(dblMedicinePay) + Convert.ToDecimal((m_objCollection.m_objContent.m_strkangjunyaoamt == "" ? "0" : m_objCollection.m_objContent.m_strkangjunyaoamt))).ToString();
                // Only the Chinese medicine categories that m_mthSetMoneyValueToUI counts reach
                // this field.
                m_objCollection.m_objContent.m_strzhongyiamt = dblChineseMediPay.ToString();
            }

            //设置自付金额
            if (objContent != null && !string.IsNullOrEmpty(objContent.m_strSelfamt))
            {
                m_objCollection.m_objContent.m_strSelfamt = objContent.m_strSelfamt;
            }
            else
            {
                m_objCollection.m_objContent.m_strSelfamt = "";
            }
        }

        /// <summary>
        /// Routes one charge category by its trimmed name to a content field or a running total,
        /// and adds its amount to p_dblSum. Null, empty and unlisted names add nothing. A repeated
        /// name overwrites the field with the later amount, but both amounts enter the sum: 护理费 20
        /// then 30 gives m_strNurseAmt "30" and adds 50.
        /// </summary>
        private void m_mthSetMoneyValueToUI(double p_dblMoney, string p_strChargeName, ref double p_dblSum)
        {
            if (string.IsNullOrEmpty(p_strChargeName))
            {
                return;
            }

            switch (p_strChargeName.Trim().ToString())
            {
                case "一般医疗服务费":
                    m_objCollection.m_objContent.m_strNormalServamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "一般治疗操作费":
                    m_objCollection.m_objContent.m_strNormalOpratamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "护理费":
                    m_objCollection.m_objContent.m_strNurseAmt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "其他费用":
                    m_objCollection.m_objContent.m_strOtherAmt1 = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "病理诊断费":
                    m_objCollection.m_objContent.m_strbinglizdamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "实验室诊断费":
                    m_objCollection.m_objContent.m_strlabzdamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "影像学诊断费":
                    m_objCollection.m_objContent.m_strimagezdamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "临床诊断项目费":
                    m_objCollection.m_objContent.m_strzdprojectamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "临床物理治疗费":
                    m_objCollection.m_objContent.m_strwulizhiliaoamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                // This category and 其他手术治疗费 and 非抗菌药物费用 go to doubles that m_mthLoadChargeInfo
                // combines. Like the string fields, each keeps only its last amount, whereas
                // dblChineseMediPay accumulates.
                case "非手术治疗项目":
                    dblNonSurgTreatPay = p_dblMoney;//只有在公式中运算时转化为double
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "麻醉费":
                    m_objCollection.m_objContent.m_strAnaethesiaAmt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "手术费":
                    m_objCollection.m_objContent.m_strOperationAmt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "其他手术治疗费":
                    dblSutrrgeonTreatPay = p_dblMoney;
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "康复费":
                    m_objCollection.m_objContent.m_strkangfuamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "中医诊断":
                    // These Chinese medicine subcategories count only for ZENSALIO. At other
                    // hjalririas they reach neither the total nor dblChineseMediPay, while 中医治疗费
                    // below counts for every hjalriria.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                case "中医外治":
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                case "中医骨伤":
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                case "针刺与灸法":
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                case "中医推拿治疗":
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                case "中医肛肠治疗":
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                case "中医特殊治疗":
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                case "中药特殊调配加工":
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                case "辨证施膳":
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZENSALIO)
                    {
                        dblChineseMediPay += p_dblMoney;
                        p_dblSum = p_dblSum + p_dblMoney;
                    }
                    break;
                // Counted for every hjalriria and added to earlier Chinese medicine amounts. Under
                // ZENSALIO, 中医外治 10 plus this 15 make dblChineseMediPay 25; elsewhere it is 15.
                case "中医治疗费":
                    dblChineseMediPay += p_dblMoney;
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                // Antibacterial and non-antibacterial drugs are kept apart here and rejoined into
                // m_strWMAmt by m_mthLoadChargeInfo.
                case "抗菌药物费用":
                    m_objCollection.m_objContent.m_strkangjunyaoamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "非抗菌药物费用":
                    dblMedicinePay = p_dblMoney;
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "中成药费":
                    m_objCollection.m_objContent.m_strCMFinishedAmt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "中草药费":
                    m_objCollection.m_objContent.m_strCMSemiFinishedAmt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "血费":
                    m_objCollection.m_objContent.m_strBloodAmt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "白蛋白类制品费":
                    m_objCollection.m_objContent.m_strbaidanbaiamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "球蛋白类制品费":
                    m_objCollection.m_objContent.m_strqiudanbaiamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "凝血因子类制品费":
                    m_objCollection.m_objContent.m_strningxueyinziamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "细胞因子类制品费":
                    m_objCollection.m_objContent.m_strsellamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "检查用一次性医用材料费":
                    m_objCollection.m_objContent.m_strOneCheckamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "治疗用一次性医用材料费":
                    m_objCollection.m_objContent.m_strOneTreatamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "手术用一次性医用材料费":
                    m_objCollection.m_objContent.m_strOneOperationamt = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                // Distinct from 其他费用, which sets m_strOtherAmt1.
                case "其他费":
                    m_objCollection.m_objContent.m_strOtherAmt2 = p_dblMoney.ToString();
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
            }
        }

        /// <summary>
        /// 设置打印对象
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Switches to supplied mode. The lazy load is disabled and m_mthEndPrint will not
            // update the first print date.
            m_blnWantInit = false;
            // Compares only the runtime type name. After the message, execution continues to the
            // cast below.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            // The collection is taken from the supplied object, so m_mthSetPrintValue works on the
            // same content.
            m_objCollection = m_objPrintInfo.m_objCollection;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 获取打印对象
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // In database mode, the info must already exist and is loaded on the first request. In
            // supplied mode, it is returned as given, and m_objPrintInfo must be non-null.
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
            // An unset open date returns null instead of the info object.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        #endregion

        #region 通用
        /// <summary>
        /// Source of the lines to draw. m_mthPrintPageSub reads from it line by line and
        /// m_mthResetWhenEndPrint rewinds it.
        /// </summary>
        clsPrintContext m_objPrintContext;
        Font m_fotTitleFont;//标准字体
        Font m_fotRetangleFont;//验证框字体
        Font m_fotHeaderFont;//验证框字体
        Font m_fotSmallFont;
        Pen m_GridPen;//黑色画笔
        SolidBrush m_slbBrush;//填充色为黑色的画刷，封面打印，最好用字体
        clsPrintPageSettingForRecord m_objPageSetting;//打印设置
        /// <summary>
        /// Creates the fonts, pen, brush and page setting used while drawing, and resets first-page
        /// state. It must run before m_mthPrintPage and m_mthDisposePrintTools; the latter disposes
        /// every object created here except the page setting.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("黑体", 12 * 1, FontStyle.Bold);
            m_fotHeaderFont = new Font("黑体", 14 * 1, FontStyle.Bold);
            m_fotRetangleFont = new Font("宋体", 16 * 1);
            m_fotSmallFont = new Font("宋体", 10.5f);
            m_GridPen = new Pen(Color.Black, 0.2F);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_bolIfFirst = true;
        }
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }




        #region 打印行
        clsPrintLine1 m_objLine1;
        clsPrintLine130 m_objLine130;
        clsPrintLine2 m_objLine2;
        clsPrintLine131 m_objLine131;
        clsPrintLine132 m_objLine132;
        clsPrintLine4 m_objLine4;
        clsPrintLine3 m_objLine3;
        clsPrintLine5 m_objLine5;
        clsPrintLine133 m_objLine133;
        clsPrintLine6 m_objLine6;
        clsPrintLine6a m_objLine6a;
        clsPrintLine7 m_objLine7;
        clsPrintLine8 m_objLine8;
        clsPrintLine10 m_objLine10;
        clsPrintLine11 m_objLine11;
        clsPrintLine12 m_objLine12;
        clsPrintLine13 m_objLine13;
        clsPrintLine14 m_objLine14;
        clsPrintLine15 m_objLine15;
        clsPrintLine16 m_objLine16;
        clsPrintLine124 m_objLine124;
        clsPrintLine19 m_objLine19;
        clsPrintLine20 m_objLine20;
        clsPrintLine21 m_objLine21;
        //-----New-------------------------------//
        clsPrintLine100 m_objLine100;
        clsPrintLine101 m_objLine101;
        clsPrintLine102 m_objLine102;
        clsPrintLine134 m_objLine134;
        clsPrintLine135 m_objLine135;
        clsPrintLine136 m_objLine136;
        clsPrintLine137 m_objLine137;
        clsPrintLine103 m_objLine103;
        clsPrintLine104 m_objLine104;
        clsPrintLine105 m_objLine105;
        clsPrintLine106 m_objLine106;
        clsPrintLine107 m_objLine107;
        clsPrintLine108 m_objLine108;
        clsPrintLine109 m_objLine109;
        clsPrintLine110 m_objLine110;
        clsPrintLine111 m_objLine111;
        clsPrintLine112 m_objLine112;
        clsPrintLine113 m_objLine113;
        clsPrintLine114 m_objLine114;
        clsPrintLine115 m_objLine115;
        clsPrintLine116 m_objLine116;
        clsPrintLine117 m_objLine117;
        clsPrintLine118 m_objLine118;
        clsPrintLine119 m_objLine119;
        clsPrintLine139 m_objLine139;
        clsPrintLine120 m_objLine120;
        clsPrintLine121 m_objLine121;
        clsPrintLine122 m_objLine122;
        clsPrintLine123 m_objLine123;
        clsPrintLine125 m_objLine125;
        clsPrintLine126 m_objLine126;
        clsPrintLine127 m_objLine127;
        clsPrintLine140 m_objLine140;
        clsPrintLine141 m_objLine141;
        clsPrintLine142 m_objLine142;
        clsPrintLine143 m_objLine143;
        clsPrintLine144 m_objLine144;
        clsPrintLine145 m_objLine145;
        clsPrintLine146 m_objLine146;
        clsPrintLine128 m_objLine128;
        clsPrintLine129 m_objLine129;
        clsPrintLine138 m_objLine138;

        #endregion
        /// <summary>
        /// Vertical position, in millimetres, of the next line. The first page starts at 41, just
        /// below the title rule drawn at 39; continuation pages start at 17.
        /// </summary>
        int m_intYPos = 41;
        #region 打印模块
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Stores in s_blnPrintTitle whether the first page draws its title. The parameterless
        /// constructor leaves that value unchanged.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_2012New(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }
        public clsInHjalririaMainRecordPrintTool_2012New()
        { 
        }
        /// <summary>
        /// True until the first page is finished. It gates both the title and the dummy pass, and
        /// m_mthResetWhenEndPrint sets it back.
        /// </summary>
        bool m_bolIfFirst = true;
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs p_objPrintPageArg = (PrintPageEventArgs)p_objPrintArg;
            // In preview, each page request is drawn exactly once.
            if (m_blnPreview)
            {
                m_mthPrintPageSub(p_objPrintPageArg);
                return;
            }

            if (m_blnIsDummy && m_bolIfFirst)//在预览前会执行一次dummy打印,用于计算总页数,不可删除
            {//草稿打印
                m_mthPrintPageSub(p_objPrintPageArg);
                // The dummy pass draws the first page and then wipes it to white. The reset
                // rewinds the print context, so the second call draws the same lines again.
                p_objPrintPageArg.Graphics.Clear(Color.White);
                m_mthResetWhenEndPrint();
            }
            // This draw produces the page actually kept. In the dummy case it repeats the first
            // page from its start.
            m_mthPrintPageSub(p_objPrintPageArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Rewinds the print context before any early return, so the next job starts at the
            // first line.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            //如果没有取消打印就设置首次打印时间
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)
            {
                return;
            }
            // Nothing is written for a cancelled job, or when m_mthInitPrintContent set no first
            // print time.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                        long lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                        if (lngRes <= 0)
                        {
                            // A result of -40 shows the no-permission message; any other failure
                            // returns without a message.
                            switch (lngRes)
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
        /// Does nothing. m_mthBeginPrint only casts its argument to PrintEventArgs and calls this
        /// method.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

        }

        /// <summary>
        /// 打印封面
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The page counts as the last one unless the loop below runs out of room.
            e.HasMorePages = false;
            GraphicsUnit objOrigPageUnit = e.Graphics.PageUnit;
            // Every coordinate below, including m_intYPos, is in millimetres.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // When m_intPages is not 1, m_mthPrintTitleInfoTwo runs at the start of every page,
            // before any line.
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {

                // Because this check sits inside the loop, the first page redraws the title and
                // the rule from x 13 to 197 at y 39 before each line.
                if (m_bolIfFirst && s_blnPrintTitle)//第一页打印标题
                {
                    m_mthPrintTitleInfo(e);
                    e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
                }

                // m_mthPrintNextLine draws one line and advances m_intYPos. A value of
                // Int32.MaxValue means the page is full.
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // A full page with lines remaining requests another page, which starts at y 17
                // without the title. A full page with no lines remaining ends the loop normally.
                if (m_intYPos == Int32.MaxValue && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    return;
                }

            }
            //恢复打印单原来的属性
            e.Graphics.PageUnit = objOrigPageUnit;
        }
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }
        /// <summary>
        /// Rewinds the print context and resets the layout state to the first page. It runs after
        /// the dummy pass and at the end of each print job.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();
            m_intYPos = 41;
            m_bolIfFirst = true;
        }

        #endregion
        #endregion
    }

}
