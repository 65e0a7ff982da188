/*
 * Builds and prints an inpatient main record page by gathering patient, ward-transfer and charge
 * data into a print-info object and then drawing its lines across pages through a print context. A
 * caller either calls m_mthSetPrintInfo to load from the record store, with m_mthInitPrintContent
 * run explicitly or lazily by m_objGetPrintInfo, or hands a ready print-info object to
 * m_mthSetPrintContent; both paths end in m_mthSetPrintValue. Charge rows are matched by category
 * name onto content fields and summed, and a few combined amounts are built from four private
 * holders. Fonts and pens come from m_mthInitPrintTool and are released by m_mthDisposePrintTools.
 * m_mthPrintPage draws pages while m_intYPos and m_bolIfFirst track progress, and m_mthEndPrint
 * resets both and may record the first print date.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.ValueObject;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;

    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : infPrintRecord
    {
        private clsInHjalririaMainRecordDomain_2012New m_objRecordsDomain;
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;
        private clsInHjalririaMainRecord_Collection m_objCollection;
        private clsEmrPatient_VO m_objCurrentPatient;
        /// <summary>
        /// True when data is loaded through m_mthSetPrintInfo; m_mthSetPrintContent clears it,
        /// which stops m_objGetPrintInfo from reloading and m_mthEndPrint from storing the first
        /// print date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        private bool m_blnIsDummy;
        /// <summary>
        /// While true, m_objGetPrintInfo runs m_mthInitPrintContent itself; both init paths clear
        /// it, so that load happens at most once per setup.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Holders for charge categories that are not written straight to a content field;
        /// m_mthLoadChargeInfo combines them with other amounts into derived totals.
        /// </summary>
        private double dblNonSurgTreatPay;
        private double dblSutrrgeonTreatPay;
        private double dblMedicinePay;
        private double dblChineseMediPay;
        /// <summary>
        /// Flags copied from the loaded content in m_mthInitPrintContent; they keep "0" when there
        /// is no content.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        /// <summary>
        /// Empty when no patient was given; used to read charges and the first print date and to
        /// update that date after printing.
        /// </summary>
        private string m_strRegisterID = string.Empty;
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
        private clsPrintLine6 m_objLine6;
        private clsPrintLine6a m_objLine6a;
        private clsPrintLine7 m_objLine7;
        private clsPrintLine8 m_objLine8;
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
        private clsPrintLine120 m_objLine120;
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
        /// <summary>
        /// With preview on, each page is drawn once; with it off, a dummy tool draws its first page
        /// twice (see m_mthPrintPage).
        /// </summary>
        private bool m_blnPreview = true;
        private bool m_blnNeedModifyFlag = true;

        /// <summary>
        /// The flag sets s_blnPrintTitle, which together with m_bolIfFirst decides whether the
        /// title block is drawn on the first page.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_2016NewTR(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }

        public clsInHjalririaMainRecordPrintTool_2016NewTR()
        {
        }

        /// <summary>
        /// Starts a data-source load: the domain fills a new print-info object for the patient and
        /// open date, then the ward-transfer record, if one is found, overrides out date,
        /// departments, beds and the transfer text.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            this.m_blnIsFromDataSource = true;
            this.m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            this.m_objRecordsDomain = new clsInHjalririaMainRecordDomain_2012New();
            this.m_objCurrentPatient = p_objPatient;
            // The domain writes into m_objPrintInfo by ref, so the fields set below overwrite
            // whatever it supplied.
            this.m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref this.m_objPrintInfo);
            clsInHjalririaMainTransDeptInstance instance = null;
            string str = (p_objPatient != null) ? p_objPatient.m_strREGISTERID_CHR : "";
            this.m_strRegisterID = str;
            string str2 = "";
            if ((this.m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(str, out instance) > 0L) && (instance != null))
            {
                // 0x76c is 1900; both 1900-01-01 and DateTime.MinValue count as no discharge date,
                // so the domain's value is kept in that case.
                if ((instance.m_demOutPatientDate != new DateTime(0x76c, 1, 1)) && (instance.m_demOutPatientDate != DateTime.MinValue))
                {
                    this.m_objPrintInfo.m_dtmOutHjalririaDate = instance.m_demOutPatientDate;
                }
                this.m_objPrintInfo.m_strInHosptialSetionName = instance.m_strInPatientDeptName;
                this.m_objPrintInfo.m_strInSickRoomName = instance.m_strInPatientBedName;
                this.m_objPrintInfo.m_strOutHosptialSetionName = instance.m_strOutPatientDeptName;
                this.m_objPrintInfo.m_strOutSickRoomName = instance.m_strOutPatientBedName;
                // Transfer text is built only when the source and target area arrays both exist
                // and have equal length; otherwise m_strChangeDept ends up empty.
                if (((instance.m_strTransSourceAreaIDArr != null) && (instance.m_strTransTargetAreaIDArr != null)) && (instance.m_strTransSourceAreaIDArr.Length == instance.m_strTransTargetAreaIDArr.Length))
                {
                    // ChangeDept becomes true only with more than one target department name; it
                    // is never set back to false here.
                    if (instance.m_strTransTargetDeptNameArr.Length > 1)
                    {
                        ChangeDept = true;
                    }
                    // Each target area name is followed by one space, e.g. ["A","B"] gives "A B "
                    // with a trailing space.
                    for (int i = 0; i < instance.m_strTransTargetAreaIDArr.Length; i++)
                    {
                        str2 = str2 + instance.m_strTransTargetAreaNameArr[i] + " ";
                    }
                }
            }
            this.m_objPrintInfo.m_strChangeDept = str2;
        }

        /// <summary>
        /// Write-only switch read by m_mthPrintPage when preview is off.
        /// </summary>
        public bool m_BlnIsDummy
        {
            set
            {
                this.m_blnIsDummy = value;
            }
        }

        public bool m_BlnNeedModifyFlag
        {
            set
            {
                this.m_blnNeedModifyFlag = value;
            }
        }

        public bool m_BlnPreview
        {
            set
            {
                this.m_blnPreview = value;
            }
        }

        /// <summary>
        /// Loads the stored record for the current register id and open date, attaches charges and
        /// the first print date, computes the days in hospital and pushes everything to the print
        /// lines.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            this.m_blnWantInit = false;
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
            }
            else
            {
                // With no inpatient id or an unset in-patient or open date there is nothing to
                // load; the collection stays null, yet the days in hospital are still computed and
                // values are still set below.
                if ((((this.m_objPrintInfo.m_strInPatentID == "") || (this.m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue)) || (this.m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)))
                {
                    this.m_objCollection = null;
                }
                else
                {
                    long num = this.m_objRecordsDomain.m_lngGetAllInfo(this.m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out this.m_objCollection);
                    // A failed or empty load returns before anything is printed into the lines;
                    // since m_blnWantInit is already false, m_objGetPrintInfo will not retry.
                    if (num <= 0L)
                    {
                        return;
                    }
                    // Charges must be loaded after m_lngGetAllInfo because m_mthLoadChargeInfo
                    // writes into m_objCollection.m_objContent.
                    m_mthLoadChargeInfo(this.m_objCollection.m_objMain.m_strRegisterID, m_objCurrentPatient.m_strPATIENTID_CHR);
                    string temp = "";
                    this.m_objRecordsDomain.m_strGetFirstPrintDate(this.m_strRegisterID, out temp);
                    DateTime now;
                    // No stored first print date means this is the first print, so the current
                    // time stands in; otherwise the stored string is parsed with DateTime.Parse in
                    // the current culture.
                    if (temp == null || temp.Trim() == "")
                    {
                        now = DateTime.Now;
                    }
                    else
                    {
                        now = DateTime.Parse(temp);
                    }

                    this.m_objPrintInfo.m_dtmFirstPrintTime = now;
                }
                this.m_objPrintInfo.m_objCollection = this.m_objCollection;
                DateTime time = this.m_objPrintInfo.m_dtmOutHjalririaDate;
                // Same unset-date rule as in m_mthSetPrintInfo: without a discharge date the stay
                // is counted up to the current time.
                if (time == new DateTime(0x76c, 1, 1) || time == DateTime.MinValue)
                {
                    time = new clsGetCurrentTime().m_dtmDateTimeNow();
                }
                // The count runs from the HIS in-patient date, not m_dtmInPatientDate, to the
                // chosen end time.
                this.m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(this.m_objPrintInfo.m_dtmHISInPatientDate, time).ToString();
                if (((this.m_objPrintInfo.m_objCollection != null) && (this.m_objPrintInfo.m_objCollection.m_objContent != null)))
                {
                    this.m_strOperation = this.m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                    this.m_strBaby = this.m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                    this.m_strChemotherapy = this.m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
                }
                this.m_mthSetPrintValue();
            }
        }

        /// <summary>
        /// Fills the charge fields of the loaded content: each category row goes through
        /// m_mthSetMoneyValueToUI, then combined amounts are built and the self-pay amount is set.
        /// </summary>
        private void m_mthLoadChargeInfo(string p_strRegisterID, string p_strPATIENTID_CHR)
        {
            clsInHjalririaMainRecord_Content pobjOut = null;
            // All four holders are reset here, so a category missing for this patient counts as 0.
            this.dblChineseMediPay = 0.0;
            this.dblNonSurgTreatPay = 0.0;
            this.dblSutrrgeonTreatPay = 0.0;
            this.dblMedicinePay = 0.0;
            clsInHjalririaMainCharge[] objFirstPageCharge_Collection = null;
            this.m_objRecordsDomain.m_lngGetALLCHRCATE(p_strRegisterID, p_strPATIENTID_CHR, out objFirstPageCharge_Collection);
            this.m_objRecordsDomain.m_lngGetSelfPay(p_strRegisterID, p_strPATIENTID_CHR, out pobjOut);
            clsInHjalririaMainRecordDomain_2012New _New = new clsInHjalririaMainRecordDomain_2012New();
            // A separate domain instance fetches the out date string into strCYRQ.
            _New.m_lngGetOutHjalriria(p_strRegisterID, out strCYRQ);
            double p_dblSum = 0.0;
            // The total and the four combined amounts are written only when at least one category
            // row came back; otherwise those content fields keep their loaded values.
            if (objFirstPageCharge_Collection != null && objFirstPageCharge_Collection.Length > 0)
            {
                for (int i = 0; i < objFirstPageCharge_Collection.Length; i++)
                {
                    m_mthSetMoneyValueToUI(objFirstPageCharge_Collection[i].m_dblMoney, objFirstPageCharge_Collection[i].m_strTypeName, ref p_dblSum);
                }
                this.m_objCollection.m_objContent.m_strTotalAmt = p_dblSum.ToString();

                // Non-operative treatment = non-surgical items + clinical physical therapy, with
                // an empty string read as 0; e.g. 120.5 and "30" give "150.5".
                this.m_objCollection.m_objContent.m_strnonoprationamt = (Convert.ToDecimal(this.dblNonSurgTreatPay) + Convert.ToDecimal(this.m_objCollection.m_objContent.m_strwulizhiliaoamt == "" ? "0" : this.m_objCollection.m_objContent.m_strwulizhiliaoamt)).ToString();

                // Operative treatment = other surgical treatment + anaesthesia + operation fee;
                // e.g. rows 麻醉费 80 and 手术费 200 with no 其他手术治疗费 give 0 + 80 + 200 = "280".
                this.m_objCollection.m_objContent.m_strOperationtreatamt = (Convert.ToDecimal(this.dblSutrrgeonTreatPay) + Convert.ToDecimal(this.m_objCollection.m_objContent.m_strAnaethesiaAmt == "" ? "0" : this.m_objCollection.m_objContent.m_strAnaethesiaAmt) + Convert.ToDecimal(this.m_objCollection.m_objContent.m_strOperationAmt == "" ? "0" : this.m_objCollection.m_objContent.m_strOperationAmt)).ToString();

                // Western medicine = non-antibacterial drugs + antibacterial drugs; e.g. 300 and
                // "45.5" give "345.5".
                this.m_objCollection.m_objContent.m_strWMAmt = (Convert.ToDecimal(this.dblMedicinePay) + Convert.ToDecimal(this.m_objCollection.m_objContent.m_strkangjunyaoamt == "" ? "0" : this.m_objCollection.m_objContent.m_strkangjunyaoamt)).ToString();

                this.m_objCollection.m_objContent.m_strzhongyiamt = this.dblChineseMediPay.ToString();
            }
            // Self-pay is replaced by an empty string when the lookup gives nothing, so an earlier
            // value is not carried over.
            if (pobjOut != null && !String.IsNullOrEmpty(pobjOut.m_strSelfamt))
            {
                this.m_objCollection.m_objContent.m_strSelfamt = pobjOut.m_strSelfamt;
            }
            else
            {
                this.m_objCollection.m_objContent.m_strSelfamt = "";
            }
        }

        /// <summary>
        /// 获得费用Data并设置
        /// </summary>
        private void m_mthSetMoneyValueToUI(double p_dblMoney, string p_strChargeName, ref double p_dblSum)
        {
            // Rows without a name are skipped and do not reach the total; names matching no case
            // below are ignored the same way.
            if (String.IsNullOrEmpty(p_strChargeName))
            {
                return;
            }
            // Names are trimmed before matching, so a row named "护理费 " still hits the nursing
            // case.
            switch (p_strChargeName.Trim().ToString())
            { 
                case "一般医疗服务费":
                    // Most categories overwrite their field with '=', so if a name appears twice
                    // the field keeps the last amount while p_dblSum counts both; e.g. 护理费 rows of
                    // 50 and 30 give a field of "30" but add 80 to the total.
                    this.m_objCollection.m_objContent.m_strNormalServamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "一般治疗操作费":
                    this.m_objCollection.m_objContent.m_strNormalOpratamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "护理费":
                    this.m_objCollection.m_objContent.m_strNurseAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "其他费用":
                    this.m_objCollection.m_objContent.m_strOtherAmt1 = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "病理诊断费":
                    this.m_objCollection.m_objContent.m_strbinglizdamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "实验室诊断费":
                    this.m_objCollection.m_objContent.m_strlabzdamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "影像学诊断费":
                    this.m_objCollection.m_objContent.m_strimagezdamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "临床诊断项目费":
                    this.m_objCollection.m_objContent.m_strzdprojectamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "临床物理治疗费":
                    this.m_objCollection.m_objContent.m_strwulizhiliaoamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "非手术治疗项目":
                    // Goes to a holder rather than a content field; m_mthLoadChargeInfo adds it to
                    // the physical therapy amount to form the non-operative total.
                    this.dblNonSurgTreatPay = p_dblMoney;
                    p_dblSum += p_dblMoney;
                    break;
                case "麻醉费":
                    this.m_objCollection.m_objContent.m_strAnaethesiaAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "手术费":
                    this.m_objCollection.m_objContent.m_strOperationAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                    
                case "其他手术治疗费":
                    // Holder added to anaesthesia and operation fees in m_mthLoadChargeInfo to
                    // form the operative treatment total.
                    this.dblSutrrgeonTreatPay = p_dblMoney;
                    p_dblSum += p_dblMoney;
                    break;

                case "康复费":
                    this.m_objCollection.m_objContent.m_strkangfuamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中医诊断":
                    // These Chinese-medicine subcategories count only when the hjalriria setting is
                    // dorsanex. Otherwise they go neither into the Chinese-medicine amount nor
                    // into the total. 中医治疗费 below always counts.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) { this.dblChineseMediPay += p_dblMoney;p_dblSum += p_dblMoney;}
                    break;
                case "中医外治":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) {this.dblChineseMediPay += p_dblMoney;p_dblSum += p_dblMoney;}
                    break;
                case "中医骨伤":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) {this.dblChineseMediPay += p_dblMoney;p_dblSum += p_dblMoney;}
                    break;
                case "针刺与灸法":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) {this.dblChineseMediPay += p_dblMoney;p_dblSum += p_dblMoney;}
                    break;
                case "中医推拿治疗":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) {this.dblChineseMediPay += p_dblMoney;p_dblSum += p_dblMoney;}
                    break;
                case "中医肛肠治疗":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) {this.dblChineseMediPay += p_dblMoney;p_dblSum += p_dblMoney;}
                    break;
                case "中医特殊治疗":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) {this.dblChineseMediPay += p_dblMoney;p_dblSum += p_dblMoney;}
                    break;
                case "中药特殊调配加工":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) {this.dblChineseMediPay += p_dblMoney; p_dblSum += p_dblMoney; }
                    break;
                case "辨证施膳":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorsanex) {this.dblChineseMediPay += p_dblMoney;p_dblSum += p_dblMoney;}
                    break;
                case "中医治疗费":
                    // Unlike the subcategories above, this amount is added to the holder
                    // regardless of the hjalriria setting, and '+=' lets several rows accumulate.
                    this.dblChineseMediPay += p_dblMoney;
                    p_dblSum += p_dblMoney;
                    break;

                case "抗菌药物费用":
                    this.m_objCollection.m_objContent.m_strkangjunyaoamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "非抗菌药物费用":
                    // Combined with the antibacterial amount in m_mthLoadChargeInfo to form the
                    // western medicine total.
                    this.dblMedicinePay = p_dblMoney;
                    p_dblSum += p_dblMoney;
                    break;

                case "中成药费":
                    this.m_objCollection.m_objContent.m_strCMFinishedAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中草药费":
                    this.m_objCollection.m_objContent.m_strCMSemiFinishedAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "血费":
                    this.m_objCollection.m_objContent.m_strBloodAmt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "白蛋白类制品费":
                    this.m_objCollection.m_objContent.m_strbaidanbaiamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "球蛋白类制品费":
                    this.m_objCollection.m_objContent.m_strqiudanbaiamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "凝血因子类制品费":
                    this.m_objCollection.m_objContent.m_strningxueyinziamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "细胞因子类制品费":
                    this.m_objCollection.m_objContent.m_strsellamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "检查用一次性医用材料费":
                    this.m_objCollection.m_objContent.m_strOneCheckamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "治疗用一次性医用材料费":
                    this.m_objCollection.m_objContent.m_strOneTreatamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "手术用一次性医用材料费":
                    this.m_objCollection.m_objContent.m_strOneOperationamt = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;

                case "其他费":
                    this.m_objCollection.m_objContent.m_strOtherAmt2 = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
            }
        }

        /// <summary>
        /// Takes a ready print-info object instead of loading one, and prints from its collection.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            this.m_blnWantInit = false;
            // The check compares the exact runtime type name, so a subclass would also trigger the
            // message.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            this.m_blnIsFromDataSource = false;
            this.m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            this.m_objCollection = this.m_objPrintInfo.m_objCollection;
            this.m_mthSetPrintValue();
        }

        /// <summary>
        /// Returns the print-info object, loading it first in data-source mode if no init has run
        /// yet; a missing open date returns null.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (this.m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (this.m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }
            if (this.m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return this.m_objPrintInfo;
        }

        /// <summary>
        /// Makes the drawing tools used by every page and marks the next page as the first one.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new Font("黑体", 12f, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("黑体", 14f, FontStyle.Bold);
            this.m_fotRetangleFont = new Font("宋体", 16f);
            this.m_fotSmallFont = new Font("宋体", 10.5f);
            // Pen width is in page units, which are millimetres while m_mthPrintPageSub draws, so
            // the grid lines are 0.2 mm wide.
            this.m_GridPen = new Pen(Color.Black, 0.2f);
            this.m_slbBrush = new SolidBrush(Color.Black);
            this.m_objPageSetting = new clsPrintPageSettingForRecord();
            m_bolIfFirst = true;
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotRetangleFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// Resets the paging state, then in data-source mode stores the first print date for the
        /// register id when a record was loaded and the job was not cancelled.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            if (this.m_blnIsFromDataSource)
            {
                if ((this.m_objPrintInfo.m_strInPatentID != "") && (this.m_objPrintInfo.m_objCollection != null))
                {
                    if (!((PrintEventArgs)p_objPrintArg).Cancel && (this.m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue))
                    {
                        long num = this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID);
                        if (num <= 0L)
                        {
                            switch (num)
                            {
                                case 0L:
                                    break;
                                // A result of -40 shows the not-permitted message; other results
                                // need no further action.
                                case -40L:
                                    clsEmrPublicMethod.s_mthShowNotPermitMessage();
                                    break;

                                default:
                                    return;
                            }
                        }
                    }
                }
            }
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            this.m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// In preview each page is drawn once; when printing a dummy record, the first page is
        /// drawn, wiped to white and the context and y position reset, then drawn again from the
        /// top.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs p_objPrintArg2 = (PrintPageEventArgs)p_objPrintArg;
            if (this.m_blnPreview)
            {
                this.m_mthPrintPageSub(p_objPrintArg2);
            }
            else
            {
                if (this.m_blnIsDummy && m_bolIfFirst)
                {
                    this.m_mthPrintPageSub(p_objPrintArg2);
                    p_objPrintArg2.Graphics.Clear(Color.White);
                    this.m_mthResetWhenEndPrint();
                }
                this.m_mthPrintPageSub(p_objPrintArg2);
            }
        }

        /// <summary>
        /// Draws one page in millimetres: title blocks first, then lines from the print context
        /// until it runs out or the page fills.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            e.HasMorePages = false;
            GraphicsUnit pageUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            if (m_intPages != 1)
            {
                this.m_mthPrintTitleInfoTwo(e);
            }
            // The title and its rule at y = 39 mm across x 13 to 197 mm appear only on the first
            // page; content then starts at m_intYPos = 41 mm, just below the rule.
            if (m_bolIfFirst && s_blnPrintTitle)
            {
                this.m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }
            while (this.m_objPrintContext.m_BlnHaveMoreLine)
            {
                this.m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, this.m_fotSmallFont);
                // A page break happens only when the y position is exactly 1000 and lines remain;
                // the next page resumes at 17 mm and no longer gets the first-page title.
                if (((this.m_intYPos == 1000) && this.m_objPrintContext.m_BlnHaveMoreLine))
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    return;
                }
            }
            e.Graphics.PageUnit = pageUnit;
        }
        /// <summary>
        /// Vertical position in millimetres shared between pages; 41 on the first page, 17 after a
        /// break.
        /// </summary>
        int m_intYPos = 41;
        bool m_bolIfFirst = true;
        string strCYRQ = "";
        /// <summary>
        /// Puts the print context, y position and first-page flag back to their start values so the
        /// next pass or job begins at the first line of page one.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            this.m_objPrintContext.m_mthReset();
            this.m_intYPos = 41;

            m_bolIfFirst = true;
        }
    }
}
