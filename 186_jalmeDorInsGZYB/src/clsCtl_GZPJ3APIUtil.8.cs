/*
 * Wraps calls to an insurance interface DLL for outpatient charging. The code queries a patient's
 * business, personal and birth-certification records, submits a charge with its itemized fees and
 * reads back the serial number and payment split, and looks up refund records by one of five
 * identifiers. Both charge methods follow the same order: m_intBeforeDoFunction, then
 * m_intDoFunction with an API code and a parameter dictionary, then for each named result set
 * m_intSetResultset, a row count through clsGZPJ3APIDLLFun.getrowcount on the shared
 * m_intPinterface handle, and m_intGetReturnValueByName with a field-to-length map. They read
 * instance settings such as m_strBizType, m_strHjalririaID, m_strTreatmentType and m_strCenterID,
 * return -1 at the first failed step and 1 otherwise, even when a result set has no rows. The five
 * refund lookups only pick a query field name and delegate to m_MZSY_ChargeReturn_GetPatientInfo.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        /// <summary>
        /// 门诊收费获取就诊人信息（上传信息至新农合）
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue">查询参考，参数顺序：[0]：查询条件名称：患者社保卡号（个人编号ic_no）|身份证（idcard）。[1]：查询条件的值</param>
        /// <param name="p_lstBizInfo">门诊业务信息。门诊一卡通的业务信息集合（一个就诊人可能对应多个业务信息）</param>
        /// <param name="p_objPersonInfo">个人信息</param>
        /// <param name="p_lstInjuryorbirthInfo">生育认定信息。生育认定信息集合（如果医疗类型为34生育保险，则需返回此信息集）</param>
        /// <returns></returns>
        private int m_MZSY_Charge_GetPatientInfo(string[] p_strFirstParaNameAndValue, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // The out lists start empty rather than null, so a caller can always enumerate them,
            // while p_objPersonInfo stays null unless a personinfo row is read. Records are added
            // as they arrive, so a later -1 can leave these lists partly filled.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = new List<clsGZPJ3MZSYInjuryorbirthInfo>();
            int intRes = 0;
            // The pre-call check runs before any argument is touched, so a failure here returns -1
            // with the out values exactly as set just above.
            if (this.m_intBeforeDoFunction() < 0)
            {
                return -1;
            }            
            //调用新农合接口
            string strAPINoCode = "BIZH131102";
            //获取参保人业务信息在入参dic中,业务类型、医疗类型、医院编码
            Dictionary<string, string> dicInpara = new Dictionary<string, string>();
            //患者身份信息，根据患者社保卡号（个人编号ic_no）|身份证（idcard）
            dicInpara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            // The caller's query name, p_strFirstParaNameAndValue[0], was added just before this
            // line. Dictionary.Add throws ArgumentException on a repeated key, so that name must
            // not be oper_flag, biz_type, hjalriria_id or treatment_type. The array also needs at
            // least two elements, or the previous line throws IndexOutOfRangeException.
            dicInpara.Add("oper_flag", "2");//查询同时修改业务信息
            // These three values come from instance fields read at call time, so the query sends
            // whatever the object holds when this method runs.
            dicInpara.Add("biz_type", this.m_strBizType);
            dicInpara.Add("hjalriria_id", this.m_strHjalririaID);
            dicInpara.Add("treatment_type", this.m_strTreatmentType);
            //获取结果集，门诊业务信息、个人信息、参保扩展信息
            intRes = this.m_intDoFunction(strAPINoCode, dicInpara, null);
            // No block data goes with this query, so the third argument was null. The save method
            // below passes its fee rows through the same argument.
            if (intRes < 0)
            {
                return -1;
            }
            //获取bizinfo门诊业务信息集
            intRes = this.m_intSetResultset("bizinfo");
            // A failure to select a result set returns -1 without a log entry. Failures of
            // m_intGetReturnValueByName, by contrast, log m_strCurErrMsg first.
            if (intRes < 0)
            {
                return -1;
            }
            // The row count is taken on the shared handle after bizinfo was selected, and it picks
            // the branch: exactly one row, two or more rows, or zero rows. With zero rows neither
            // branch runs and the method returns 1 with an empty list and a null person.
            int iLoopCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);//写this.m_intPinterface强制指向intPufun.getrowcount，
            //指定返回参数的长度：
            Dictionary<string, int> dicBizinfoParamLenghNew = new Dictionary<string, int>();
            // Each entry pairs a bizinfo field name with the length handed to
            // m_intGetReturnValueByName. Every name later read from dicBizInfoRes has to appear
            // here, so a new field must be added in both places. This map is shared by both
            // branches, and only the single-row branch appends total_fee.
            dicBizinfoParamLenghNew.Add("hjalriria_id", 20);
            dicBizinfoParamLenghNew.Add("biz_type", 2);
            dicBizinfoParamLenghNew.Add("center_id", 6);
            dicBizinfoParamLenghNew.Add("indi_id", 20);
            dicBizinfoParamLenghNew.Add("name", 20);
            dicBizinfoParamLenghNew.Add("sex", 1);
            dicBizinfoParamLenghNew.Add("idcard", 25);
            dicBizinfoParamLenghNew.Add("corp_id", 20);
            dicBizinfoParamLenghNew.Add("corp_name", 50);
            dicBizinfoParamLenghNew.Add("treatment_type", 6);
            dicBizinfoParamLenghNew.Add("reg_date", 8);
            dicBizinfoParamLenghNew.Add("reg_staff", 8);
            dicBizinfoParamLenghNew.Add("reg_man", 10);
            dicBizinfoParamLenghNew.Add("reg_flag", 1);
            dicBizinfoParamLenghNew.Add("begin_date", 8);
            dicBizinfoParamLenghNew.Add("reg_info", 10);
            dicBizinfoParamLenghNew.Add("in_dept", 10);
            dicBizinfoParamLenghNew.Add("in_dept_name", 20);
            dicBizinfoParamLenghNew.Add("in_area", 10);
            dicBizinfoParamLenghNew.Add("in_area_name", 20);
            dicBizinfoParamLenghNew.Add("in_bed", 10);
            dicBizinfoParamLenghNew.Add("patient_id", 20);
            dicBizinfoParamLenghNew.Add("in_disease", 20);
            dicBizinfoParamLenghNew.Add("disease", 1000);
            dicBizinfoParamLenghNew.Add("ic_flag", 1);
            dicBizinfoParamLenghNew.Add("remark", 500);
            dicBizinfoParamLenghNew.Add("injury_borth_sn", 20);

            // Only the single-row case reads total_fee and goes on to the personinfo, factorinfo
            // and injuryorbirthinfo sets. With two or more rows the else-if branch collects just
            // the bizinfo rows, leaving p_objPersonInfo null and the birth list empty.
            if (iLoopCount == 1)//如果查询到唯一条记录，则进入
            {
                //对查询的bizinfo的数据长度进行设置；
                dicBizinfoParamLenghNew.Add("total_fee", 12);
                // total_fee has just been appended to the shared map, so this read asks for 28
                // fields. The multi-row branch never reaches that Add and asks for the other 27.
                Dictionary<string, string> dicBizInfoRes;
                // The read takes the current row of bizinfo, which here is the only row, so no
                // nextrow call follows.
                intRes = this.m_intGetReturnValueByName("bizinfo", dicBizinfoParamLenghNew, out dicBizInfoRes);
                if (intRes < 0)
                {
                    LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // Each field is copied by name from the returned dictionary. A name absent from it
                // would throw KeyNotFoundException, and nothing in this method catches it.
                clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                objBizInfo.m_str_hjalriria_id = dicBizInfoRes["hjalriria_id"];
                objBizInfo.m_str_biz_type = dicBizInfoRes["biz_type"];
                objBizInfo.m_str_center_id = dicBizInfoRes["center_id"];
                objBizInfo.m_str_indi_id = dicBizInfoRes["indi_id"];
                objBizInfo.m_str_name = dicBizInfoRes["name"];
                objBizInfo.m_str_sex = dicBizInfoRes["sex"];
                objBizInfo.m_str_idcard = dicBizInfoRes["idcard"];
                objBizInfo.m_str_corp_id = dicBizInfoRes["corp_id"];
                objBizInfo.m_str_corp_name = dicBizInfoRes["corp_name"];
                objBizInfo.m_str_treatment_type = dicBizInfoRes["treatment_type"];
                objBizInfo.m_str_reg_date = dicBizInfoRes["reg_date"];
                objBizInfo.m_str_reg_staff = dicBizInfoRes["reg_staff"];
                objBizInfo.m_str_reg_man = dicBizInfoRes["reg_man"];
                objBizInfo.m_str_reg_flag = dicBizInfoRes["reg_flag"];
                objBizInfo.m_str_begin_date = dicBizInfoRes["begin_date"];
                objBizInfo.m_str_reg_info = dicBizInfoRes["reg_info"];
                objBizInfo.m_str_in_dept = dicBizInfoRes["in_dept"];
                objBizInfo.m_str_in_dept_name = dicBizInfoRes["in_dept_name"];
                objBizInfo.m_str_in_area = dicBizInfoRes["in_area"];
                objBizInfo.m_str_in_area_name = dicBizInfoRes["in_area_name"];
                objBizInfo.m_str_in_bed = dicBizInfoRes["in_bed"];
                objBizInfo.m_str_patient_id = dicBizInfoRes["patient_id"];
                objBizInfo.m_str_in_disease = dicBizInfoRes["in_disease"];
                objBizInfo.m_str_disease = dicBizInfoRes["disease"];
                objBizInfo.m_str_ic_flag = dicBizInfoRes["ic_flag"];
                objBizInfo.m_str_remark = dicBizInfoRes["remark"];
                objBizInfo.m_str_total_fee = dicBizInfoRes["total_fee"];
                objBizInfo.m_str_injury_borth_sn = dicBizInfoRes["injury_borth_sn"];
                // The single record is stored before the other sets are read. If any later step
                // fails, the caller gets -1 with this record already in p_lstBizInfo.
                p_lstBizInfo.Add(objBizInfo);


                //获取personinfo个人基本信息集
                intRes = this.m_intSetResultset("personinfo");
                // Since m_intSetResultset was last called with personinfo, the row count and value
                // reads that follow refer to that set, not bizinfo.
                if (intRes < 0)
                {
                    return -1;
                }
                // iLoopCount is reused for each set; its bizinfo value is no longer needed because
                // the branch has already been chosen.
                iLoopCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);//写this.m_intPinterface强制指向intPufun.getrowcount，
                // An empty personinfo set skips both the person object and factorinfo, but
                // injuryorbirthinfo further down is still read.
                if (iLoopCount > 0)
                {
                    //指定返回参数的长度：
                    Dictionary<string, int> dicPersonInfoParaLength = new Dictionary<string, int>();
                    // Some lengths differ from bizinfo for fields with the same name (sex is read
                    // with 10 here against 1 there), so each set keeps its own map.
                    dicPersonInfoParaLength.Add("indi_id", 20);
                    dicPersonInfoParaLength.Add("name", 20);
                    dicPersonInfoParaLength.Add("sex", 10);
                    dicPersonInfoParaLength.Add("pers_identity", 30);
                    dicPersonInfoParaLength.Add("pers_status", 10);
                    dicPersonInfoParaLength.Add("office_grade", 3);
                    dicPersonInfoParaLength.Add("idcard", 25);
                    dicPersonInfoParaLength.Add("telephone", 25);
                    dicPersonInfoParaLength.Add("birthday", 10);
                    dicPersonInfoParaLength.Add("post_code", 10);
                    dicPersonInfoParaLength.Add("corp_id", 20);
                    dicPersonInfoParaLength.Add("corp_name", 50);
                    Dictionary<string, string> dicPersonInfoRes;
                    // Only the current personinfo row is read and no nextrow call follows, so any
                    // further rows in this set are not visited.
                    intRes = this.m_intGetReturnValueByName("personinfo", dicPersonInfoParaLength, out dicPersonInfoRes);
                    if (intRes < 0)
                    {
                        LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // The row count is asked again after the values were read. The person object
                    // is built only when the count is still above zero; otherwise the values just
                    // read are dropped and p_objPersonInfo stays null.
                    iLoopCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);//写this.m_intPinterface强制指向intPufun.getrowcount，
                    if (iLoopCount > 0)
                    {                       
                        //个人基本信息
                        p_objPersonInfo = new clsGZPJ3PersonInfo();
                        p_objPersonInfo.m_str_indi_id = dicPersonInfoRes["indi_id"];
                        p_objPersonInfo.m_str_name = dicPersonInfoRes["name"];
                        p_objPersonInfo.m_str_sex = dicPersonInfoRes["sex"];
                        p_objPersonInfo.m_str_pers_identity = dicPersonInfoRes["pers_identity"];
                        p_objPersonInfo.m_str_pers_status = dicPersonInfoRes["pers_status"];
                        p_objPersonInfo.m_str_office_grade = dicPersonInfoRes["office_grade"];
                        p_objPersonInfo.m_str_idcard = dicPersonInfoRes["idcard"];
                        p_objPersonInfo.m_str_telephone = dicPersonInfoRes["telephone"];
                        p_objPersonInfo.m_str_birthday = dicPersonInfoRes["birthday"];
                        p_objPersonInfo.m_str_post_code = dicPersonInfoRes["post_code"];
                        p_objPersonInfo.m_str_corp_id = dicPersonInfoRes["corp_id"];
                        p_objPersonInfo.m_str_corp_name = dicPersonInfoRes["corp_name"];

                        //获取factorinfo结算指标集
                        intRes = this.m_intSetResultset("factorinfo");
                        // Failing to select factorinfo returns -1 even though the bizinfo record
                        // and the person fields have already been filled.
                        if (intRes < 0)
                        {
                            return -1;
                        }
                        iLoopCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);//写this.m_intPinterface强制指向intPufun.getrowcount，
                        if (iLoopCount > 0)
                        {
                            //指定返回参数的长度：
                            Dictionary<string, int> dicFactorinfoParaLength = new Dictionary<string, int>();
                            // Only last_balance is read from factorinfo, with length 12.
                            dicFactorinfoParaLength.Add("last_balance", 12);
                            Dictionary<string, string> dicFactorinfoRes;
                            // The value goes onto the person object rather than into its own out
                            // parameter. It stays unassigned when factorinfo has no rows.
                            intRes = this.m_intGetReturnValueByName("factorinfo", dicFactorinfoParaLength, out dicFactorinfoRes);
                            if (intRes < 0)
                            {
                                LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }                            
                            //受益人结报次数
                            p_objPersonInfo.m_str_last_balance = dicFactorinfoRes["last_balance"];
                        }
                    }

                }

                //获取injuryorbirthinfo生育认定信息集
                intRes = this.m_intSetResultset("injuryorbirthinfo");
                // The birth set is read whenever exactly one bizinfo row was found, whether or not
                // personinfo had rows.
                if (intRes < 0)
                {
                    return -1;
                }
                iLoopCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);//写this.m_intPinterface强制指向intPufun.getrowcount，
                // With zero rows the list stays empty. The do-while below reads once before
                // testing, so without this guard it would try to read a row that does not exist.
                if (iLoopCount > 0)
                {
                    //指定返回参数的长度：
                    Dictionary<string, int> dicInjuryorbirthinfoParaLength = new Dictionary<string, int>();
                    // Both birth fields are read with length 18, which differs from the 20 used
                    // for indi_id in bizinfo and personinfo.
                    dicInjuryorbirthinfoParaLength.Add("indi_id", 18);
                    dicInjuryorbirthinfoParaLength.Add("serial_mn", 18);
                    // The loop reads the current row first, then calls nextrow and stops once it
                    // returns 0 or less. If nextrow returns a positive value after the first and
                    // second reads but not after the third, three entries are added.
                    do
                    {
                        Dictionary<string, string> dicInjuryorbirthinfoRes;
                        // A failed read on any row returns -1, with the rows read before it
                        // already in p_lstInjuryorbirthInfo.
                        intRes = this.m_intGetReturnValueByName("injuryorbirthinfo", dicInjuryorbirthinfoParaLength, out dicInjuryorbirthinfoRes);
                        if (intRes < 0)
                        {
                            LogErr("获取injuryorbirthinfo生育认定信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        // A new object is created for each row, so every list entry holds its own
                        // values.
                        clsGZPJ3MZSYInjuryorbirthInfo objInjuryorbirthInfo = new clsGZPJ3MZSYInjuryorbirthInfo();
                        objInjuryorbirthInfo.m_str_indi_id = dicInjuryorbirthinfoRes["indi_id"];
                        objInjuryorbirthInfo.m_str_serial_mn = dicInjuryorbirthinfoRes["serial_mn"];
                        p_lstInjuryorbirthInfo.Add(objInjuryorbirthInfo);
                    } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);//移动下一条记录
                }
            }
            else if (iLoopCount > 1)
            {
                // This branch reads the same bizinfo fields as the single-row case except
                // total_fee, which is absent from the length map on this path. It reads no other
                // result set.
                do
                {
                    Dictionary<string, string> dicBizInfoRes;
                    // The row count is not a loop bound here; the loop relies only on nextrow,
                    // reading the current row and then advancing.
                    intRes = this.m_intGetReturnValueByName("bizinfo", dicBizinfoParamLenghNew, out dicBizInfoRes);
                    if (intRes < 0)
                    {
                        LogErr("获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // m_str_total_fee is never assigned on this path, so it keeps whatever the
                    // constructor leaves in it.
                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    objBizInfo.m_str_hjalriria_id = dicBizInfoRes["hjalriria_id"];
                    objBizInfo.m_str_biz_type = dicBizInfoRes["biz_type"];
                    objBizInfo.m_str_center_id = dicBizInfoRes["center_id"];
                    objBizInfo.m_str_indi_id = dicBizInfoRes["indi_id"];
                    objBizInfo.m_str_name = dicBizInfoRes["name"];
                    objBizInfo.m_str_sex = dicBizInfoRes["sex"];
                    objBizInfo.m_str_idcard = dicBizInfoRes["idcard"];
                    objBizInfo.m_str_corp_id = dicBizInfoRes["corp_id"];
                    objBizInfo.m_str_corp_name = dicBizInfoRes["corp_name"];
                    objBizInfo.m_str_treatment_type = dicBizInfoRes["treatment_type"];
                    objBizInfo.m_str_reg_date = dicBizInfoRes["reg_date"];
                    objBizInfo.m_str_reg_staff = dicBizInfoRes["reg_staff"];
                    objBizInfo.m_str_reg_man = dicBizInfoRes["reg_man"];
                    objBizInfo.m_str_reg_flag = dicBizInfoRes["reg_flag"];
                    objBizInfo.m_str_begin_date = dicBizInfoRes["begin_date"];
                    objBizInfo.m_str_reg_info = dicBizInfoRes["reg_info"];
                    objBizInfo.m_str_in_dept = dicBizInfoRes["in_dept"];
                    objBizInfo.m_str_in_dept_name = dicBizInfoRes["in_dept_name"];
                    objBizInfo.m_str_in_area = dicBizInfoRes["in_area"];
                    objBizInfo.m_str_in_area_name = dicBizInfoRes["in_area_name"];
                    objBizInfo.m_str_in_bed = dicBizInfoRes["in_bed"];
                    objBizInfo.m_str_patient_id = dicBizInfoRes["patient_id"];
                    objBizInfo.m_str_in_disease = dicBizInfoRes["in_disease"];
                    objBizInfo.m_str_disease = dicBizInfoRes["disease"];
                    objBizInfo.m_str_ic_flag = dicBizInfoRes["ic_flag"];
                    objBizInfo.m_str_remark = dicBizInfoRes["remark"];
                    objBizInfo.m_str_injury_borth_sn = dicBizInfoRes["injury_borth_sn"];
                    // Records are appended in the order nextrow visits them, so list order follows
                    // the DLL's row order.
                    p_lstBizInfo.Add(objBizInfo);
                } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);//移动下一条记录
            }
            // Success is reported alike for zero, one or many bizinfo rows, and the caller tells
            // them apart by p_lstBizInfo.Count.
            return 1;
        }


        /// <summary>
        /// 确认挂号并分割游离费用（上传信息至新农合）
        /// </summary>
        /// <param name="p_objChargeSaveInParaInfo">用于新农合的挂号登记入参信息类</param>
        /// <param name="p_lstFeeInfo">分割的游离费用列表</param>
        /// <param name="p_str_serial_no">门诊收费ID，唯一标识门诊收费业务记录，在挂号登记（MZ_REGIST_5）时有返回。</param>
        /// <param name="p_objRegisterOutParaPayInfo">支付信息</param>
        /// <returns></returns>
        public int m_MZSY_Charge_ComputeAndSave(clsGZPJ3MZChargeSaveInParaInfo p_objChargeSaveInParaInfo, List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_str_serial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // serial_no starts empty and the pay info null. Each stays that way when its result
            // set has no rows, even though 1 is returned.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            int intRes = 0;
            // The same pre-call check as the query above runs first, so a failure here returns -1
            // before any parameter is built.
            if (this.m_intBeforeDoFunction() < 0)
            {
                return -1;
            }            
            //调用新农合接口
            string strAPINoCode = "BIZH131104";
            // Apart from center_id, hjalriria_id, biz_type and treatment_type, all inputs come
            // from p_objChargeSaveInParaInfo. If that argument is null, the first field read from
            // it throws NullReferenceException, after the pre-call check has already run.
            Dictionary<string, string> dicParams = new Dictionary<string, string>();
            // The same oper_flag value as the patient query is sent.
            dicParams.Add("oper_flag", "2");//查询同时修改业务信息
            dicParams.Add("center_id", this.m_strCenterID);//行政区划代码（市行政区划代码后两位补0）
            dicParams.Add("hjalriria_id", this.m_strHjalririaID);//医院代码（医院编码同省医保局编制医院编码表）
            // serial_no and indi_id come from the input object rather than the instance, so they
            // hold whatever the caller copied there.
            dicParams.Add("serial_no", p_objChargeSaveInParaInfo.m_str_serial_no);//门诊收费ID，唯一标识门诊收费业务记录，在挂号登记（BIZH131103）时有返回
            dicParams.Add("indi_id", p_objChargeSaveInParaInfo.m_str_indi_id);//参合人员ID（在挂号登记时返回）
            dicParams.Add("biz_type", this.m_strBizType);//业务类型代码（门诊14；14：门诊结算（收费员收费）；15：门诊统筹结算）
            dicParams.Add("treatment_type", this.m_strTreatmentType);//医疗类别（就诊医院的医疗类别代码，参考字典表）
            dicParams.Add("in_disease", p_objChargeSaveInParaInfo.m_str_in_disease);//就诊疾病代码（门诊慢性病必填）
            dicParams.Add("reg_staff", p_objChargeSaveInParaInfo.m_str_reg_staff);//经办人ID（收费员ID）
            dicParams.Add("reg_man", p_objChargeSaveInParaInfo.m_str_reg_man);//经办人（收费员姓名）
            dicParams.Add("reg_date", p_objChargeSaveInParaInfo.m_str_reg_date);//交易时间（在挂号登记时返回）
            // The patient query above reads a value of the same name into
            // p_objPersonInfo.m_str_last_balance, but this method takes it only from the input
            // object.
            dicParams.Add("last_balance", p_objChargeSaveInParaInfo.m_str_last_balance);//受益人结等报销次数
            dicParams.Add("save_flag",p_objChargeSaveInParaInfo.m_str_save_flag);//保存标志（1）（交易成功后保存标志为1）
            dicParams.Add("in_dept", p_objChargeSaveInParaInfo.m_str_in_dept);//门诊科室（收费员所在科室）
            dicParams.Add("in_dept_name", p_objChargeSaveInParaInfo.m_str_in_dept_name);//门诊科室名称（收费员所在科室）
            // None of these fields is checked here; a null string is stored as a null dictionary
            // value and sent on as such.
            dicParams.Add("injuryorbirth_serial", p_objChargeSaveInParaInfo.m_str_injuryorbirth_serial);//生育认定系列号（有生育认定后从调用挂号登记交易获得）
            
            //门诊结算（收费员收费）游离费用保存
            Dictionary<string, List<Dictionary<string, string>>> dicBlockFeeInfo=null;
            // With a null or empty fee list, dicBlockFeeInfo stays null and the call goes out with
            // no block, as the patient query does.
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            {
                // The block map is keyed by block name. This method fills only "feeinfo", which
                // holds one dictionary per fee.
                dicBlockFeeInfo = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> lstdicFeeinfo = new List<Dictionary<string, string>>();
                Dictionary<string, string> dic;
                // Fee rows keep the order of p_lstFeeInfo; three fees give one "feeinfo" block
                // holding three dictionaries of 17 keys each, in the same order.
                foreach (clsGZPJ3RegisterInParaFeeInfo objFeeInfo in p_lstFeeInfo)
                {
                    // A new dictionary is needed for each fee because the list stores it by
                    // reference; reusing one would leave every entry pointing at the last fee's
                    // values.
                    dic = new Dictionary<string, string>();
                    dic.Add("medi_item_type", objFeeInfo.m_str_medi_item_type);//医保金额类别
                    dic.Add("his_item_code", objFeeInfo.m_str_his_item_code);//医院医疗项目编码
                    dic.Add("his_item_name", objFeeInfo.m_str_his_item_name);//医院医疗项目名称
                    dic.Add("model", objFeeInfo.m_str_model);//规格型号
                    dic.Add("factory", objFeeInfo.m_str_factory);//生产厂家（货主）
                    dic.Add("standard", objFeeInfo.m_str_standard);//贮存条件
                    dic.Add("fee_date", objFeeInfo.m_str_fee_date);//发生时间
                    dic.Add("input_date", objFeeInfo.m_str_input_date);//录入时间
                    dic.Add("unit", objFeeInfo.m_str_unit);//医疗项目单位
                    dic.Add("price", objFeeInfo.m_str_price);//单价
                    dic.Add("dosage", objFeeInfo.m_str_dosage);//剂量
                    dic.Add("money", objFeeInfo.m_str_money);//费用金额
                    dic.Add("recipe_no", objFeeInfo.m_str_recipe_no);//处方编码
                    dic.Add("doctor_no", objFeeInfo.m_str_doctor_no);//开单医师编码
                    dic.Add("doctor_name", objFeeInfo.m_str_doctor_name);//开单医师名称
                    dic.Add("hos_serial", objFeeInfo.m_str_hos_serial);//医院流水号
                    // The key range_flag is filled from m_str_limitdrugstate, so here the key name
                    // and the source field differ.
                    dic.Add("range_flag", objFeeInfo.m_str_limitdrugstate);//限制用药标志
                    lstdicFeeinfo.Add(dic);
                }
                // The block is added only after at least one fee was converted, so it is either
                // absent or non-empty, never present and empty.
                dicBlockFeeInfo.Add("feeinfo", lstdicFeeinfo);
            }
            // The single-value fields travel in dicParams and the fee rows in the third argument.
            intRes = this.m_intDoFunction(strAPINoCode, dicParams, dicBlockFeeInfo);
            if (intRes < 0)
            {
                return -1;
            }            
            //获取结果集，门诊业务信息（serial_no）、支付信息payinfo
            //获取bizinfo门诊业务信息集
            intRes = this.m_intSetResultset("bizinfo");
            // A failure to select bizinfo returns -1 with p_str_serial_no still empty and the pay
            // info still null.
            if (intRes < 0)
            {
                return -1;
            }
            // If bizinfo has no rows, serial_no stays empty and the method still goes on to read
            // payinfo.
            int iLoopCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);//写this.m_intPinterface强制指向intPufun.getrowcount，
            if (iLoopCount > 0)
            {
                //指定返回参数的长度：
                Dictionary<string, int> dicBizInfoParaLength = new Dictionary<string, int>();
                // Only serial_no is read from bizinfo, with length 18, the same length used for
                // serial_no in payinfo.
                dicBizInfoParaLength.Add("serial_no", 18);
                Dictionary<string, string> dicBizInfoRes;
                // Only the current bizinfo row is read; further rows, if any, are not visited.
                intRes = this.m_intGetReturnValueByName("bizinfo", dicBizInfoParaLength, out dicBizInfoRes);
                if (intRes < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // This is the only place p_str_serial_no is set. The serial_no read from payinfo
                // below goes into the pay object and does not overwrite it.
                p_str_serial_no = dicBizInfoRes["serial_no"];
            }
            //获取payinfo支付信息
            intRes = this.m_intSetResultset("payinfo");
            // If payinfo cannot be selected, -1 is returned even though p_str_serial_no may
            // already hold a value.
            if (intRes < 0)
            {
                return -1;
            }
            iLoopCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);//写this.m_intPinterface强制指向intPufun.getrowcount，
            // An empty payinfo set leaves p_objRegisterOutParaPayInfo null while the method still
            // returns 1.
            if (iLoopCount > 0)
            {
                //指定返回参数的长度：
                Dictionary<string, int> dicPayInfoParaLength = new Dictionary<string, int>();
                // hjalriria_id is read with 20 and serial_no with 18; each of the 14 amount fields
                // after them uses 12.
                dicPayInfoParaLength.Add("hjalriria_id", 20);
                dicPayInfoParaLength.Add("serial_no", 18);
                dicPayInfoParaLength.Add("zyzje", 12);
                dicPayInfoParaLength.Add("sbzfje", 12);
                dicPayInfoParaLength.Add("zhzfje", 12);
                dicPayInfoParaLength.Add("bfxmzfje", 12);
                dicPayInfoParaLength.Add("qfje", 12);
                dicPayInfoParaLength.Add("grzfje1", 12);
                dicPayInfoParaLength.Add("grzfje2", 12);
                dicPayInfoParaLength.Add("grzfje3", 12);
                dicPayInfoParaLength.Add("cxzfje", 12);
                dicPayInfoParaLength.Add("yyfdje", 12);
                dicPayInfoParaLength.Add("cash_pay_com", 12);
                dicPayInfoParaLength.Add("acct_pay_com", 12);
                dicPayInfoParaLength.Add("cash_pay_own", 12);
                dicPayInfoParaLength.Add("acct_pay_own", 12);
                Dictionary<string, string> dicPayInfoRes;
                // One read takes the current payinfo row; nextrow is not called, so any further
                // rows are not visited.
                intRes = this.m_intGetReturnValueByName("payinfo", dicPayInfoParaLength, out dicPayInfoRes);
                if (intRes < 0)
                {
                    LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // The amounts stay as the strings returned. No parsing or summing happens here, so
                // any arithmetic on them is left to the caller.
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = dicPayInfoRes["hjalriria_id"];
                p_objRegisterOutParaPayInfo.m_str_serial_no = dicPayInfoRes["serial_no"];
                p_objRegisterOutParaPayInfo.m_str_zyzje = dicPayInfoRes["zyzje"];
                p_objRegisterOutParaPayInfo.m_str_sbzfje = dicPayInfoRes["sbzfje"];
                p_objRegisterOutParaPayInfo.m_str_zhzfje = dicPayInfoRes["zhzfje"];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = dicPayInfoRes["bfxmzfje"];
                p_objRegisterOutParaPayInfo.m_str_qfje = dicPayInfoRes["qfje"];
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = dicPayInfoRes["grzfje1"];
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = dicPayInfoRes["grzfje2"];
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = dicPayInfoRes["grzfje3"];
                p_objRegisterOutParaPayInfo.m_str_cxzfje = dicPayInfoRes["cxzfje"];
                p_objRegisterOutParaPayInfo.m_str_yyfdje = dicPayInfoRes["yyfdje"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = dicPayInfoRes["cash_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = dicPayInfoRes["acct_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = dicPayInfoRes["cash_pay_own"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = dicPayInfoRes["acct_pay_own"];

                // This return and the one after the block give the same value, so the caller
                // learns whether pay info arrived only by checking it for null.
                return 1;
            }
            // Reached when payinfo had no rows. p_str_serial_no may still have been set from
            // bizinfo.
            return 1;
        }                

        #region 门诊退费
        /// <summary>
        /// 门诊收费退费获取门诊信息（通过收费系列号serial_no）
        /// </summary>
        /// <param name="p_strSerialno">收费系列号（门诊收费ID，唯一标识门诊收费业务记录，在挂号登记（BIZH131103）时有返回）</param>
        /// <param name="p_str_fee_batch">门诊收费批次（0：未补录，1：已补录）</param>
        /// <param name="p_lstBizInfo">门诊业务信息集（门诊业务信息、个人信息、医保大额拆明细、病种年度信息）</param>
        /// <param name="p_objPersonInfo">个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊批次信息。门诊批次信息集</param>
        /// <param name="p_lstInjuryorbirthInfo">生育认定信息。生育认定信息集（如果医疗类型为34生育保险，则需返回此信息集）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo"> 门诊收费退费明细信息集。明细信息集（如果fee_batch原入参字段为‘0’，则该字段不返回）</param>
        /// <returns></returns>
        public int m_MZSY_ChargeReturn_GetPatientBySerialno(string p_strSerialno, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {   
            // These nulls only hold the place of the outs. Passing them on as out arguments means
            // m_MZSY_ChargeReturn_GetPatientInfo must assign each one, so whatever it sets
            // replaces them.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            // The lookup is keyed on serial_no: the name and the value go as a two-element array,
            // and p_str_fee_batch is passed through unchanged.
            return this.m_MZSY_ChargeReturn_GetPatientInfo(new string[] { "serial_no", p_strSerialno }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }
        /// <summary>
        /// 门诊收退费获取就诊人信息（通过参合人ID_indi_id）
        /// </summary>
        /// <param name="p_strIndiID">参合人ID，参合人唯一标识（在挂号登记（BIZH131103）时有返回）（收费入参indi_id）</param>
        /// <param name="p_str_fee_batch">门诊收费批次（0：未补录，1：已补录）</param>
        /// <param name="p_lstBizInfo">门诊业务信息集（门诊业务信息、个人信息、医保大额拆明细、病种年度信息）</param>
        /// <param name="p_objPersonInfo">个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊批次信息。门诊批次信息集</param>
        /// <param name="p_lstInjuryorbirthInfo">生育认定信息。生育认定信息集（如果医疗类型为34生育保险，则需返回此信息集）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo"> 门诊收费退费明细信息集。明细信息集（如果fee_batch原入参字段为‘0’，则该字段不返回）</param>
        /// <returns></returns>
        public int m_MZSY_ChargeReturn_GetPatientByIndiID(string p_strIndiID, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // As in the serial_no lookup, the delegated call must assign every out, so these nulls
            // are overwritten.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            // Same delegation with indi_id as the query field name; only the name in the array
            // differs from the other lookups.
            return this.m_MZSY_ChargeReturn_GetPatientInfo(new string[] { "indi_id", p_strIndiID }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }
        /// <summary>
        /// 门诊收退费获取门诊信息（通过姓名）
        /// </summary>
        /// <param name="p_strName">新农合备案姓名（收费入参name）</param>
        /// <param name="p_str_fee_batch">门诊收费批次（0：未补录，1：已补录）</param>
        /// <param name="p_lstBizInfo">门诊业务信息集（门诊业务信息、个人信息、医保大额拆明细、病种年度信息）</param>
        /// <param name="p_objPersonInfo">个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊批次信息。门诊批次信息集</param>
        /// <param name="p_lstInjuryorbirthInfo">生育认定信息。生育认定信息集（如果医疗类型为34生育保险，则需返回此信息集）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo"> 门诊收费退费明细信息集。明细信息集（如果fee_batch原入参字段为‘0’，则该字段不返回）</param>
        /// <returns></returns>
        public int m_MZSY_ChargeReturn_GetPatientByName(string p_strName, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // As in the other lookups, these values are replaced by what the delegated call
            // assigns.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            // Same delegation with name as the query field name, so the match is made on the name
            // the caller supplies.
            return this.m_MZSY_ChargeReturn_GetPatientInfo(new string[] { "name", p_strName }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }
        /// <summary>
        /// 门诊收退费获取就诊人信息（通过身份证号）
        /// </summary>
        /// <param name="p_strIdcard">市民的身份证号码（收费入参idcard）</param>
        /// <param name="p_str_fee_batch">门诊收费批次（0：未补录，1：已补录）</param>
        /// <param name="p_lstBizInfo">门诊业务信息集（门诊业务信息、个人信息、医保大额拆明细、病种年度信息）</param>
        /// <param name="p_objPersonInfo">个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊批次信息。门诊批次信息集</param>
        /// <param name="p_lstInjuryorbirthInfo">生育认定信息。生育认定信息集（如果医疗类型为34生育保险，则需返回此信息集）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo"> 门诊收费退费明细信息集。明细信息集（如果fee_batch原入参字段为‘0’，则该字段不返回）</param>
        /// <returns></returns>
        public int m_MZSY_ChargeReturn_GetPatientByIdcard(string p_strIdcard, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // These nulls only stand until the delegated call assigns its outs.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            // Same delegation with idcard as the query field name.
            return this.m_MZSY_ChargeReturn_GetPatientInfo(new string[] { "idcard", p_strIdcard }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }
        /// <summary>
        /// 门诊收退费获取就诊人信息（通过社保卡号）
        /// </summary>
        /// <param name="p_strIcno">患者社保卡号（个人编号） （收费入参ic_no）</param>
        /// <param name="p_str_fee_batch">门诊收费批次（0：未补录，1：已补录）</param>
        /// <param name="p_lstBizInfo">门诊业务信息集（门诊业务信息、个人信息、医保大额拆明细、病种年度信息）</param>
        /// <param name="p_objPersonInfo">个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊批次信息。门诊批次信息集</param>
        /// <param name="p_lstInjuryorbirthInfo">生育认定信息。生育认定信息集（如果医疗类型为34生育保险，则需返回此信息集）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo"> 门诊收费退费明细信息集。明细信息集（如果fee_batch原入参字段为‘0’，则该字段不返回）</param>
        /// <returns></returns>
        public int m_MZSY_ChargeReturn_GetPatientByIcno(string p_strIcno, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // As with the other four lookups, these nulls are overwritten by the delegated call.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            // Same delegation with ic_no as the query field name; all five lookups share one
            // implementation and differ only in this key.
            return this.m_MZSY_ChargeReturn_GetPatientInfo(new string[] { "ic_no", p_strIcno }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }
        #endregion        
    }
}
