/*
 * Wraps two outpatient refund calls to the medical-insurance interface. The first is a lookup that
 * returns registration, person, fee-batch and fee-line records for a patient. The second submits
 * refund fee lines and returns a serial number and a payment breakdown. Each public lookup fills a
 * two-element name/value pair and passes it to the shared private lookup, which sends BIZH131102
 * and reads the reply's result sets by name. Every call runs in one order: m_intBeforeDoFunction,
 * m_intDoFunction, m_intSetResultset to pick a result set, getrowcount, then
 * m_intGetReturnValueByName with nextrow for each row. Results come back through out parameters,
 * with 1 for success and -1 for failure.
 */
using System.Collections.Generic;
using jalmeDor;

namespace jalmeDor.Ins.GZYB
{
    //医保三期API接口类库
    public partial class clsCtl_GZPJ3APIUtil
    {
        /// <summary>
        /// Runs the BIZH131102 query keyed by one caller-chosen field plus fee_batch, and shapes
        /// the reply by row counts. One bizinfo row with more than one fee batch yields one
        /// registration, the person and the batch list. One bizinfo row with at most one batch
        /// yields one registration with serial_no, the person and its fee lines. Several bizinfo
        /// rows yield only a list of registrations. Zero bizinfo rows returns 1 with nothing filled
        /// in. p_strFirstParaNameAndValue must hold at least two elements, the name first and the
        /// value second.
        /// </summary>
        private int m_MZMXB_ChargeReturn_GetPatientInfo(string[] p_strFirstParaNameAndValue,
            string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // The out values are assigned before any early return, so after a -1 result callers
            // get empty lists and a null person rather than stale data.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = new List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo>();
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = new List<clsGZPJ3MZChargeReturnOutParaFeeInfo>();

            // A negative result from the preparation step stops the call before any request is
            // sent, leaving the empty outs above.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            //执行DoFunction
            string m_strFunctionName = "BIZH131102";
            // Flat input parameters for the call, keyed by the field names sent to
            // m_intDoFunction.
            Dictionary<string, string> m_dicInPara = new Dictionary<string, string>();
            // The name at index 0 must differ from oper_flag, biz_type, hjalriria_id and fee_batch,
            // or the Add calls below throw ArgumentException for a duplicate key.
            m_dicInPara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            m_dicInPara.Add("oper_flag", "3");//3:查询  
            // The business type and institution id come from instance fields, so they must be set
            // on this object before any lookup runs.
            m_dicInPara.Add("biz_type", m_strBizType);
            m_dicInPara.Add("hjalriria_id", m_strHjalririaID);
            // The caller's fee_batch is sent with every lookup, whichever key field the public
            // wrapper chose.
            m_dicInPara.Add("fee_batch", p_str_fee_batch);

            // Passing null as the third argument sends no multi-row parameter groups, because this
            // query needs only the flat parameters.
            if (m_intDoFunction(m_strFunctionName, m_dicInPara, null) < 0)
            {
                return -1;
            }
            int intRet = -1;
            // bizinfo is selected first because its row count decides which of the three result
            // shapes is built below.
            intRet = m_intSetResultset("bizinfo");
            if (intRet < 0)
            {
                return -1;
            }
            // getrowcount reads the row count of whichever result set m_intSetResultset last chose
            // on the shared m_intPinterface handle, so it must always follow that call.
            int intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // Maps each bizinfo field to read onto the length passed with it to
            // m_intGetReturnValueByName. The branches below add total_fee, serial_no or both. Each
            // path adds each of those keys at most once, because a second Add of the same key
            // would throw ArgumentException.
            Dictionary<string, int> m_dicBizInfoParaLength = new Dictionary<string, int>();
            m_dicBizInfoParaLength.Add("hjalriria_id", 20);//医疗机构编码
            m_dicBizInfoParaLength.Add("biz_type", 2);//业务类型
            m_dicBizInfoParaLength.Add("center_id", 6);//承保的统筹地区编码
            m_dicBizInfoParaLength.Add("indi_id", 20);//个人编码
            m_dicBizInfoParaLength.Add("name", 20);//姓名
            m_dicBizInfoParaLength.Add("sex", 1);//性别 1：男 2：女
            m_dicBizInfoParaLength.Add("idcard", 25);//身份证号码
            m_dicBizInfoParaLength.Add("corp_id", 20);//参保单位
            m_dicBizInfoParaLength.Add("corp_name", 50);//参保单位
            m_dicBizInfoParaLength.Add("treatment_type", 6);//就诊类型  1：普通门诊；2：急诊；3：普通门诊特殊病 4：住院
            m_dicBizInfoParaLength.Add("reg_date", 8);//登记日期
            m_dicBizInfoParaLength.Add("reg_staff", 8);
            m_dicBizInfoParaLength.Add("reg_man", 10);
            m_dicBizInfoParaLength.Add("reg_flag", 1);
            m_dicBizInfoParaLength.Add("begin_date", 8);
            m_dicBizInfoParaLength.Add("reg_info", 10);
            m_dicBizInfoParaLength.Add("in_dept", 10);//申请科室
            m_dicBizInfoParaLength.Add("in_dept_name", 20);//申请科室名称
            m_dicBizInfoParaLength.Add("in_area", 10);//医疗区
            m_dicBizInfoParaLength.Add("in_area_name", 20);//医疗区名称
            m_dicBizInfoParaLength.Add("in_bed", 10);//病床号
            m_dicBizInfoParaLength.Add("patient_id", 20);//病历号
            m_dicBizInfoParaLength.Add("in_disease", 20);//门诊特殊病编码
            m_dicBizInfoParaLength.Add("disease", 1000);//申请特殊病名称
            m_dicBizInfoParaLength.Add("ic_flag", 1);//IC卡标志 ：0 或空 表示无卡；1：表示有卡
            m_dicBizInfoParaLength.Add("remark", 500);//备注
            m_dicBizInfoParaLength.Add("serial_apply", 20);//申请时获得的单据序列号

            //intRecordCount=0代表没有符合条件的门诊费用信息
            if (intRecordCount == 1)
            {
                // With exactly one registration, the fee-batch result set is probed to count its
                // batches. A failure to select it counts as zero batches rather than an error,
                // which sends control to the single-batch branch. intRecordCount is reused here,
                // but the else-if below is never re-tested because the if/else-if chain has
                // already chosen this branch.
                intRet = m_intSetResultset("feebatchinfo");
                if (intRet < 0)
                {
                    intRecordCount = 0;
                }
                else
                {
                    intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                }
                // Example: one bizinfo row and three feebatchinfo rows give intRecordCount 3, so
                // this branch returns the batch list. One batch, zero batches or a failed probe go
                // to the else branch, which reads serial_no and fee lines instead.
                if (intRecordCount > 1)
                {
                    // Switches back to bizinfo because the probe above left feebatchinfo current.
                    // Reading bizinfo fields without this step would target the wrong result set.
                    intRet = m_intSetResultset("bizinfo");
                    // This branch reads total_fee but not serial_no, so m_str_serial_no is never
                    // assigned on the object built here.
                    m_dicBizInfoParaLength.Add("total_fee", 12);
                    Dictionary<string, string> m_dicBizInfo;
                    // Reads the current bizinfo row into a name-to-value dictionary. Only one row
                    // is read, because this path is reached only when bizinfo has exactly one row.
                    intRet = m_intGetReturnValueByName("bizinfo", m_dicBizInfoParaLength, out m_dicBizInfo);
                    if (intRet < 0)
                    {
                        LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // Each field is copied by its key. Every key read here was added to
                    // m_dicBizInfoParaLength above, and a key added there without a copy line here
                    // is fetched but dropped.
                    clsGZPJ3MZChargeGetOutParaBizInfo m_objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    m_objBizInfo.m_str_hjalriria_id = m_dicBizInfo["hjalriria_id"];
                    m_objBizInfo.m_str_biz_type = m_dicBizInfo["biz_type"];
                    m_objBizInfo.m_str_center_id = m_dicBizInfo["center_id"];
                    m_objBizInfo.m_str_indi_id = m_dicBizInfo["indi_id"];
                    m_objBizInfo.m_str_name = m_dicBizInfo["name"];
                    m_objBizInfo.m_str_sex = m_dicBizInfo["sex"];
                    m_objBizInfo.m_str_idcard = m_dicBizInfo["idcard"];
                    m_objBizInfo.m_str_corp_id = m_dicBizInfo["corp_id"];
                    m_objBizInfo.m_str_corp_name = m_dicBizInfo["corp_name"];
                    m_objBizInfo.m_str_treatment_type = m_dicBizInfo["treatment_type"];
                    m_objBizInfo.m_str_reg_date = m_dicBizInfo["reg_date"];
                    m_objBizInfo.m_str_reg_staff = m_dicBizInfo["reg_staff"];
                    m_objBizInfo.m_str_reg_man = m_dicBizInfo["reg_man"];
                    m_objBizInfo.m_str_reg_flag = m_dicBizInfo["reg_flag"];
                    m_objBizInfo.m_str_begin_date = m_dicBizInfo["begin_date"];
                    m_objBizInfo.m_str_reg_info = m_dicBizInfo["reg_info"];
                    m_objBizInfo.m_str_in_dept = m_dicBizInfo["in_dept"];
                    m_objBizInfo.m_str_in_dept_name = m_dicBizInfo["in_dept_name"];
                    m_objBizInfo.m_str_in_area = m_dicBizInfo["in_area"];
                    m_objBizInfo.m_str_in_area_name = m_dicBizInfo["in_area_name"];
                    m_objBizInfo.m_str_in_bed = m_dicBizInfo["in_bed"];
                    m_objBizInfo.m_str_patient_id = m_dicBizInfo["patient_id"];
                    m_objBizInfo.m_str_in_disease = m_dicBizInfo["in_disease"];
                    m_objBizInfo.m_str_disease = m_dicBizInfo["disease"];
                    m_objBizInfo.m_str_ic_flag = m_dicBizInfo["ic_flag"];
                    m_objBizInfo.m_str_remark = m_dicBizInfo["remark"];
                    m_objBizInfo.m_str_total_fee = m_dicBizInfo["total_fee"];
                    m_objBizInfo.m_str_serial_apply = m_dicBizInfo["serial_apply"];

                    // This branch puts exactly one registration into p_lstBizInfo.
                    p_lstBizInfo.Add(m_objBizInfo);

                    // Unlike the batch probe, a failure to select personinfo ends the call with
                    // -1. The registration already added stays in p_lstBizInfo for the caller.
                    intRet = m_intSetResultset("personinfo");
                    if (intRet < 0)
                    {
                        return -1;
                    }
                    intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    if (intRecordCount > 0)
                    {
                        // Field lengths for personinfo. The same table is built again in the
                        // single-batch branch, so a change to one copy must also be made in the
                        // other.
                        Dictionary<string, int> m_dicPersonInfoParaLength = new Dictionary<string, int>();
                        m_dicPersonInfoParaLength.Add("indi_id", 20);
                        m_dicPersonInfoParaLength.Add("name", 20);
                        m_dicPersonInfoParaLength.Add("sex", 10);
                        m_dicPersonInfoParaLength.Add("pers_identity", 30);
                        m_dicPersonInfoParaLength.Add("pers_status", 10);
                        m_dicPersonInfoParaLength.Add("office_grade", 3);
                        m_dicPersonInfoParaLength.Add("idcard", 25);
                        m_dicPersonInfoParaLength.Add("telephone", 25);
                        m_dicPersonInfoParaLength.Add("birthday", 10);
                        m_dicPersonInfoParaLength.Add("post_code", 10);
                        m_dicPersonInfoParaLength.Add("corp_id", 20);
                        m_dicPersonInfoParaLength.Add("corp_name", 50);
                        m_dicPersonInfoParaLength.Add("last_balance", 20);

                        Dictionary<string, string> m_dicPersonInfo;
                        intRet = m_intGetReturnValueByName("personinfo", m_dicPersonInfoParaLength, out m_dicPersonInfo);
                        if (intRet < 0)
                        {
                            LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        // The row count is read again while personinfo is still current. The
                        // person object is created only when rows are reported; otherwise
                        // p_objPersonInfo stays null.
                        intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (intRecordCount > 0)
                        {
                            // A fresh object is assigned to the out parameter, and each field is
                            // copied as the string returned for it.
                            p_objPersonInfo = new clsGZPJ3PersonInfo();
                            p_objPersonInfo.m_str_indi_id = m_dicPersonInfo["indi_id"];
                            p_objPersonInfo.m_str_name = m_dicPersonInfo["name"];
                            p_objPersonInfo.m_str_sex = m_dicPersonInfo["sex"];
                            p_objPersonInfo.m_str_pers_identity = m_dicPersonInfo["pers_identity"];
                            p_objPersonInfo.m_str_pers_status = m_dicPersonInfo["pers_status"];
                            p_objPersonInfo.m_str_office_grade = m_dicPersonInfo["office_grade"];
                            p_objPersonInfo.m_str_idcard = m_dicPersonInfo["idcard"];
                            p_objPersonInfo.m_str_telephone = m_dicPersonInfo["telephone"];
                            p_objPersonInfo.m_str_birthday = m_dicPersonInfo["birthday"];
                            p_objPersonInfo.m_str_post_code = m_dicPersonInfo["post_code"];
                            p_objPersonInfo.m_str_corp_id = m_dicPersonInfo["corp_id"];
                            p_objPersonInfo.m_str_corp_name = m_dicPersonInfo["corp_name"];
                            p_objPersonInfo.m_str_last_balance = m_dicPersonInfo["last_balance"];
                        }
                    }

                    // Selects feebatchinfo again because personinfo is now current. The earlier
                    // probe already showed that this set has more than one row.
                    intRet = m_intSetResultset("feebatchinfo");

                    // Batch field lengths. Here indi_id and name use 18 and 30, which differ from
                    // the bizinfo lengths for the same names.
                    Dictionary<string, int> m_dicChargeReturnOutParaFeebatchInfoParaLength = new Dictionary<string, int>();
                    m_dicChargeReturnOutParaFeebatchInfoParaLength.Add("hjalriria_id", 20);
                    m_dicChargeReturnOutParaFeebatchInfoParaLength.Add("serial_no", 20);
                    m_dicChargeReturnOutParaFeebatchInfoParaLength.Add("indi_id", 18);
                    m_dicChargeReturnOutParaFeebatchInfoParaLength.Add("name", 30);
                    m_dicChargeReturnOutParaFeebatchInfoParaLength.Add("fee_batch", 10);
                    m_dicChargeReturnOutParaFeebatchInfoParaLength.Add("sum_fee", 10);
                    // The do-while reads the current row before it calls nextrow, so the first row
                    // is taken right after selection. The loop ends once nextrow returns zero or
                    // less.
                    do
                    {
                        Dictionary<string, string> m_dicChargeReturnOutParaFeebatchInfo;
                        intRet = m_intGetReturnValueByName("feebatchinfo", m_dicChargeReturnOutParaFeebatchInfoParaLength, out m_dicChargeReturnOutParaFeebatchInfo);
                        if (intRet < 0)
                        {
                            LogErr("获取feebatchinfo费用批次信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        // Each pass builds a new dictionary and object, so list entries share no
                        // state. Batches are added in result-set order.
                        clsGZPJ3MZChargeReturnOutParaFeebatchInfo m_objChargeReturnOutParaFeebatchInfo = new clsGZPJ3MZChargeReturnOutParaFeebatchInfo();
                        m_objChargeReturnOutParaFeebatchInfo.m_str_hjalriria_id = m_dicChargeReturnOutParaFeebatchInfo["hjalriria_id"];
                        m_objChargeReturnOutParaFeebatchInfo.m_str_serial_no = m_dicChargeReturnOutParaFeebatchInfo["serial_no"];
                        m_objChargeReturnOutParaFeebatchInfo.m_str_indi_id = m_dicChargeReturnOutParaFeebatchInfo["indi_id"];
                        m_objChargeReturnOutParaFeebatchInfo.m_str_name = m_dicChargeReturnOutParaFeebatchInfo["name"];
                        m_objChargeReturnOutParaFeebatchInfo.m_str_fee_batch = m_dicChargeReturnOutParaFeebatchInfo["fee_batch"];
                        m_objChargeReturnOutParaFeebatchInfo.m_str_sum_fee = m_dicChargeReturnOutParaFeebatchInfo["sum_fee"];
                        p_lstChargeReturnOutParaFeebatchInfo.Add(m_objChargeReturnOutParaFeebatchInfo);
                    }
                    while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                }
                else
                {
                    // Single-batch branch. bizinfo is selected again because the probe may have
                    // left feebatchinfo current.
                    intRet = m_intSetResultset("bizinfo");
                    m_dicBizInfoParaLength.Add("total_fee", 12);
                    // This branch also reads serial_no, so the returned registration carries its
                    // business serial number along with total_fee.
                    m_dicBizInfoParaLength.Add("serial_no", 18);// 业务流水号
                    Dictionary<string, string> m_dicBizInfo;
                    intRet = m_intGetReturnValueByName("bizinfo", m_dicBizInfoParaLength, out m_dicBizInfo);
                    if (intRet < 0)
                    {
                        LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // Same copy as in the multi-batch branch, plus m_str_serial_no from the extra
                    // key added above.
                    clsGZPJ3MZChargeGetOutParaBizInfo m_objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    m_objBizInfo.m_str_hjalriria_id = m_dicBizInfo["hjalriria_id"];
                    m_objBizInfo.m_str_serial_no = m_dicBizInfo["serial_no"];
                    m_objBizInfo.m_str_biz_type = m_dicBizInfo["biz_type"];
                    m_objBizInfo.m_str_center_id = m_dicBizInfo["center_id"];
                    m_objBizInfo.m_str_indi_id = m_dicBizInfo["indi_id"];
                    m_objBizInfo.m_str_name = m_dicBizInfo["name"];
                    m_objBizInfo.m_str_sex = m_dicBizInfo["sex"];
                    m_objBizInfo.m_str_idcard = m_dicBizInfo["idcard"];
                    m_objBizInfo.m_str_corp_id = m_dicBizInfo["corp_id"];
                    m_objBizInfo.m_str_corp_name = m_dicBizInfo["corp_name"];
                    m_objBizInfo.m_str_treatment_type = m_dicBizInfo["treatment_type"];
                    m_objBizInfo.m_str_reg_date = m_dicBizInfo["reg_date"];
                    m_objBizInfo.m_str_reg_staff = m_dicBizInfo["reg_staff"];
                    m_objBizInfo.m_str_reg_man = m_dicBizInfo["reg_man"];
                    m_objBizInfo.m_str_reg_flag = m_dicBizInfo["reg_flag"];
                    m_objBizInfo.m_str_begin_date = m_dicBizInfo["begin_date"];
                    m_objBizInfo.m_str_reg_info = m_dicBizInfo["reg_info"];
                    m_objBizInfo.m_str_in_dept = m_dicBizInfo["in_dept"];
                    m_objBizInfo.m_str_in_dept_name = m_dicBizInfo["in_dept_name"];
                    m_objBizInfo.m_str_in_area = m_dicBizInfo["in_area"];
                    m_objBizInfo.m_str_in_area_name = m_dicBizInfo["in_area_name"];
                    m_objBizInfo.m_str_in_bed = m_dicBizInfo["in_bed"];
                    m_objBizInfo.m_str_patient_id = m_dicBizInfo["patient_id"];
                    m_objBizInfo.m_str_in_disease = m_dicBizInfo["in_disease"];
                    m_objBizInfo.m_str_disease = m_dicBizInfo["disease"];
                    m_objBizInfo.m_str_ic_flag = m_dicBizInfo["ic_flag"];
                    m_objBizInfo.m_str_remark = m_dicBizInfo["remark"];
                    m_objBizInfo.m_str_total_fee = m_dicBizInfo["total_fee"];
                    m_objBizInfo.m_str_serial_apply = m_dicBizInfo["serial_apply"];

                    // Again exactly one registration is added.
                    p_lstBizInfo.Add(m_objBizInfo);

                    // Same person lookup as in the multi-batch branch: a failure to select
                    // personinfo returns -1, and zero rows leaves the person null.
                    intRet = m_intSetResultset("personinfo");
                    if (intRet < 0)
                    {
                        return -1;
                    }
                    intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    if (intRecordCount > 0)
                    {
                        Dictionary<string, int> m_dicPersonInfoParaLength = new Dictionary<string, int>();
                        m_dicPersonInfoParaLength.Add("indi_id", 20);
                        m_dicPersonInfoParaLength.Add("name", 20);
                        m_dicPersonInfoParaLength.Add("sex", 10);
                        m_dicPersonInfoParaLength.Add("pers_identity", 30);
                        m_dicPersonInfoParaLength.Add("pers_status", 10);
                        m_dicPersonInfoParaLength.Add("office_grade", 3);
                        m_dicPersonInfoParaLength.Add("idcard", 25);
                        m_dicPersonInfoParaLength.Add("telephone", 25);
                        m_dicPersonInfoParaLength.Add("birthday", 10);
                        m_dicPersonInfoParaLength.Add("post_code", 10);
                        m_dicPersonInfoParaLength.Add("corp_id", 20);
                        m_dicPersonInfoParaLength.Add("corp_name", 50);
                        m_dicPersonInfoParaLength.Add("last_balance", 20);
                        Dictionary<string, string> m_dicPersonInfo;
                        intRet = m_intGetReturnValueByName("personinfo", m_dicPersonInfoParaLength, out m_dicPersonInfo);
                        if (intRet < 0)
                        {
                            LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (intRecordCount > 0)
                        {
                            // The person object is built only when the second row-count read
                            // reports rows.
                            p_objPersonInfo = new clsGZPJ3PersonInfo();
                            p_objPersonInfo.m_str_indi_id = m_dicPersonInfo["indi_id"];
                            p_objPersonInfo.m_str_name = m_dicPersonInfo["name"];
                            p_objPersonInfo.m_str_sex = m_dicPersonInfo["sex"];
                            p_objPersonInfo.m_str_pers_identity = m_dicPersonInfo["pers_identity"];
                            p_objPersonInfo.m_str_pers_status = m_dicPersonInfo["pers_status"];
                            p_objPersonInfo.m_str_office_grade = m_dicPersonInfo["office_grade"];
                            p_objPersonInfo.m_str_idcard = m_dicPersonInfo["idcard"];
                            p_objPersonInfo.m_str_telephone = m_dicPersonInfo["telephone"];
                            p_objPersonInfo.m_str_birthday = m_dicPersonInfo["birthday"];
                            p_objPersonInfo.m_str_post_code = m_dicPersonInfo["post_code"];
                            p_objPersonInfo.m_str_corp_id = m_dicPersonInfo["corp_id"];
                            p_objPersonInfo.m_str_corp_name = m_dicPersonInfo["corp_name"];
                            p_objPersonInfo.m_str_last_balance = m_dicPersonInfo["last_balance"];
                        }
                    }

                    // Fee lines are read here instead of batches. A failure to select feeinfo
                    // returns -1 after the registration and the person are already set.
                    intRet = m_intSetResultset("feeinfo");
                    if (intRet < 0)
                    {
                        return -1;
                    }
                    // Zero fee-line rows leave the fee-line list empty while the call still
                    // returns 1.
                    intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    if (intRecordCount > 0)
                    {
                        // Fee-line field lengths. fee_batch is 5 here against 10 in feebatchinfo,
                        // and serial_no is 16 against 18 in bizinfo.
                        Dictionary<string, int> m_dicChargeReturnOutParaFeeinfoParaLength = new Dictionary<string, int>();
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("hjalriria_id", 20);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("serial_no", 16);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("fee_batch", 5);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("serial_fee", 9);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("stat_type", 3);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("medi_item_type", 1);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("item_code", 20);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("item_name", 50);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("his_item_code", 20);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("his_item_name", 50);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("fee_date", 10);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("model", 30);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("factory", 50);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("standard", 30);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("unit", 20);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("price", 9);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("money", 9);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("reduce_money", 9);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("usage_flag", 1);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("recipe_no", 20);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("doctor_no", 8);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("doctor_name", 10);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("input_date", 50);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("input_staff", 100);
                        m_dicChargeReturnOutParaFeeinfoParaLength.Add("dosage", 12);
                        // Same row loop as for batches: the current row first, then nextrow until
                        // it returns zero or less.
                        do
                        {
                            Dictionary<string, string> m_dicChargeReturnOutParaFeeinfo;
                            intRet = m_intGetReturnValueByName("feeinfo", m_dicChargeReturnOutParaFeeinfoParaLength, out m_dicChargeReturnOutParaFeeinfo);
                            if (intRet < 0)
                            {
                                LogErr("获取feeinfo费用信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            // One fee-line object per row, with amounts such as price, money and
                            // reduce_money kept as the returned strings. Nothing is parsed or
                            // totalled here.
                            clsGZPJ3MZChargeReturnOutParaFeeInfo m_objChargeReturnOutParaFeeInfo = new clsGZPJ3MZChargeReturnOutParaFeeInfo();
                            m_objChargeReturnOutParaFeeInfo.m_str_hjalriria_id = m_dicChargeReturnOutParaFeeinfo["hjalriria_id"];
                            m_objChargeReturnOutParaFeeInfo.m_str_serial_no = m_dicChargeReturnOutParaFeeinfo["serial_no"];
                            m_objChargeReturnOutParaFeeInfo.m_str_fee_batch = m_dicChargeReturnOutParaFeeinfo["fee_batch"];
                            m_objChargeReturnOutParaFeeInfo.m_str_serial_fee = m_dicChargeReturnOutParaFeeinfo["serial_fee"];
                            m_objChargeReturnOutParaFeeInfo.m_str_stat_type = m_dicChargeReturnOutParaFeeinfo["stat_type"];
                            m_objChargeReturnOutParaFeeInfo.m_str_medi_item_type = m_dicChargeReturnOutParaFeeinfo["medi_item_type"];
                            m_objChargeReturnOutParaFeeInfo.m_str_item_code = m_dicChargeReturnOutParaFeeinfo["item_code"];
                            m_objChargeReturnOutParaFeeInfo.m_str_item_name = m_dicChargeReturnOutParaFeeinfo["item_name"];
                            m_objChargeReturnOutParaFeeInfo.m_str_his_item_code = m_dicChargeReturnOutParaFeeinfo["his_item_code"];
                            m_objChargeReturnOutParaFeeInfo.m_str_his_item_name = m_dicChargeReturnOutParaFeeinfo["his_item_name"];
                            m_objChargeReturnOutParaFeeInfo.m_str_fee_date = m_dicChargeReturnOutParaFeeinfo["fee_date"];
                            m_objChargeReturnOutParaFeeInfo.m_str_model = m_dicChargeReturnOutParaFeeinfo["model"];
                            m_objChargeReturnOutParaFeeInfo.m_str_factory = m_dicChargeReturnOutParaFeeinfo["factory"];
                            m_objChargeReturnOutParaFeeInfo.m_str_standard = m_dicChargeReturnOutParaFeeinfo["standard"];
                            m_objChargeReturnOutParaFeeInfo.m_str_unit = m_dicChargeReturnOutParaFeeinfo["unit"];
                            m_objChargeReturnOutParaFeeInfo.m_str_price = m_dicChargeReturnOutParaFeeinfo["price"];
                            m_objChargeReturnOutParaFeeInfo.m_str_money = m_dicChargeReturnOutParaFeeinfo["money"];
                            m_objChargeReturnOutParaFeeInfo.m_str_reduce_money = m_dicChargeReturnOutParaFeeinfo["reduce_money"];
                            m_objChargeReturnOutParaFeeInfo.m_str_usage_flag = m_dicChargeReturnOutParaFeeinfo["usage_flag"];
                            m_objChargeReturnOutParaFeeInfo.m_str_recipe_no = m_dicChargeReturnOutParaFeeinfo["recipe_no"];
                            m_objChargeReturnOutParaFeeInfo.m_str_doctor_no = m_dicChargeReturnOutParaFeeinfo["doctor_no"];
                            m_objChargeReturnOutParaFeeInfo.m_str_doctor_name = m_dicChargeReturnOutParaFeeinfo["doctor_name"];
                            m_objChargeReturnOutParaFeeInfo.m_str_input_date = m_dicChargeReturnOutParaFeeinfo["input_date"];
                            m_objChargeReturnOutParaFeeInfo.m_str_input_staff = m_dicChargeReturnOutParaFeeinfo["input_staff"];
                            m_objChargeReturnOutParaFeeInfo.m_str_dosage = m_dicChargeReturnOutParaFeeinfo["dosage"];

                            // Rows land in p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo in the order
                            // the result set gives them.
                            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo.Add(m_objChargeReturnOutParaFeeInfo);
                        }
                        while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                    }
                }

            }
            //查询结果中有多条记录时返回门诊业务信息列表
            else if (intRecordCount > 1)
            {
                // bizinfo is still current here because no other set was selected after its row
                // count. Each row gets serial_no so callers can tell the registrations apart.
                // total_fee is not read in this branch, and the person, batch and fee-line outputs
                // stay empty or null.
                m_dicBizInfoParaLength.Add("serial_no", 18);// 业务流水号

                // Example: with three bizinfo rows, the first is read at once. If nextrow then
                // reports success twice and fails on the third call, p_lstBizInfo ends with three
                // entries.
                do
                {
                    Dictionary<string, string> m_dicBizInfo2;
                    intRet = m_intGetReturnValueByName("bizinfo", m_dicBizInfoParaLength, out m_dicBizInfo2);
                    if (intRet < 0)
                    {
                        LogErr("获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3MZChargeGetOutParaBizInfo m_objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    m_objBizInfo.m_str_hjalriria_id = m_dicBizInfo2["hjalriria_id"];
                    m_objBizInfo.m_str_serial_no = m_dicBizInfo2["serial_no"];
                    m_objBizInfo.m_str_biz_type = m_dicBizInfo2["biz_type"];
                    m_objBizInfo.m_str_center_id = m_dicBizInfo2["center_id"];
                    m_objBizInfo.m_str_indi_id = m_dicBizInfo2["indi_id"];
                    m_objBizInfo.m_str_name = m_dicBizInfo2["name"];
                    m_objBizInfo.m_str_sex = m_dicBizInfo2["sex"];
                    m_objBizInfo.m_str_idcard = m_dicBizInfo2["idcard"];
                    m_objBizInfo.m_str_corp_id = m_dicBizInfo2["corp_id"];
                    m_objBizInfo.m_str_corp_name = m_dicBizInfo2["corp_name"];
                    m_objBizInfo.m_str_treatment_type = m_dicBizInfo2["treatment_type"];
                    m_objBizInfo.m_str_reg_date = m_dicBizInfo2["reg_date"];
                    m_objBizInfo.m_str_reg_staff = m_dicBizInfo2["reg_staff"];
                    m_objBizInfo.m_str_reg_man = m_dicBizInfo2["reg_man"];
                    m_objBizInfo.m_str_reg_flag = m_dicBizInfo2["reg_flag"];
                    m_objBizInfo.m_str_begin_date = m_dicBizInfo2["begin_date"];
                    m_objBizInfo.m_str_reg_info = m_dicBizInfo2["reg_info"];
                    m_objBizInfo.m_str_in_dept = m_dicBizInfo2["in_dept"];
                    m_objBizInfo.m_str_in_dept_name = m_dicBizInfo2["in_dept_name"];
                    m_objBizInfo.m_str_in_area = m_dicBizInfo2["in_area"];
                    m_objBizInfo.m_str_in_area_name = m_dicBizInfo2["in_area_name"];
                    m_objBizInfo.m_str_in_bed = m_dicBizInfo2["in_bed"];
                    m_objBizInfo.m_str_patient_id = m_dicBizInfo2["patient_id"];
                    m_objBizInfo.m_str_in_disease = m_dicBizInfo2["in_disease"];
                    m_objBizInfo.m_str_disease = m_dicBizInfo2["disease"];
                    m_objBizInfo.m_str_ic_flag = m_dicBizInfo2["ic_flag"];
                    m_objBizInfo.m_str_remark = m_dicBizInfo2["remark"];
                    m_objBizInfo.m_str_serial_apply = m_dicBizInfo2["serial_apply"];

                    // Only registrations are collected in this branch. The caller is expected to
                    // narrow the search to reach one of the single-registration shapes.
                    p_lstBizInfo.Add(m_objBizInfo);
                }
                while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
            }
            // Every path that reaches this line returns 1, including zero bizinfo rows. A result
            // of 1 therefore does not mean a record was found, so callers must also check the
            // lists and the person for null.
            return 1;
        }

        #region 费用退费(3.3.4.4.5)
        /// <summary>
        /// Sends BIZH131104 with registration fields from p_objChargeReturnSaveInParaInfo and, when
        /// given, one feeinfo row per fee line. It then reads the serial number from bizinfo and
        /// the payment breakdown from payinfo. A result set with no rows leaves p_str_serial_no
        /// empty or p_objRegisterOutParaPayInfo null, and the method still returns 1. Any failed
        /// step returns -1. p_objChargeReturnSaveInParaInfo must not be null, because its fields
        /// are read unconditionally.
        /// </summary>
        public int m_MZMXB_ChargeReturn_ComputeAndSave(
            clsGZPJ3MZChargeReturnSaveInParaInfo p_objChargeReturnSaveInParaInfo,
            List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo,
            out string p_str_serial_no,
            out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // Assigned first so that every early return leaves defined out values: an empty serial
            // number and no payment object.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;

            // A negative result from the preparation step returns -1 before anything is sent.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            //执行DoFunction
            string m_strFunctionName = "BIZH131104";
            // Center, institution, business type and treatment type come from instance fields. The
            // record-specific values come from the input object.
            Dictionary<string, string> m_dicInPara = new Dictionary<string, string>();
            m_dicInPara.Add("Oper_flag", "3");//3:查询 
            m_dicInPara.Add("center_id", m_strCenterID);
            m_dicInPara.Add("hjalriria_id", m_strHjalririaID);
            m_dicInPara.Add("serial_no", p_objChargeReturnSaveInParaInfo.m_str_serial_no);
            m_dicInPara.Add("indi_id", p_objChargeReturnSaveInParaInfo.m_str_indi_id);
            m_dicInPara.Add("biz_type", m_strBizType);
            m_dicInPara.Add("treatment_type", m_strTreatmentType);
            m_dicInPara.Add("fee_batch", p_objChargeReturnSaveInParaInfo.m_str_fee_batch);
            m_dicInPara.Add("reg_staff", p_objChargeReturnSaveInParaInfo.m_str_reg_staff);
            m_dicInPara.Add("reg_man", p_objChargeReturnSaveInParaInfo.m_str_reg_man);
            // save_flag and the other record fields are copied from the input object unchanged;
            // this method does not inspect them.
            m_dicInPara.Add("save_flag", p_objChargeReturnSaveInParaInfo.m_str_save_flag);
            m_dicInPara.Add("reg_date", p_objChargeReturnSaveInParaInfo.m_str_reg_date);

            // Stays null when no fee lines are given, so the call then carries only the flat
            // parameters.
            Dictionary<string, List<Dictionary<string, string>>> m_dicInParas = null;
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            {
                // Multi-row parameters are grouped by name. All fee lines go into one list under
                // feeinfo, one dictionary per line, in the order of p_lstFeeInfo.
                m_dicInParas = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> m_lstFeeinfo = new List<Dictionary<string, string>>();
                Dictionary<string, string> m_dicFeeinfo;
                // A null element in p_lstFeeInfo would throw NullReferenceException on its first
                // field access.
                foreach (clsGZPJ3RegisterInParaFeeInfo m_objRegisterInParaFeeInfo in p_lstFeeInfo)
                {
                    // A new dictionary for each line keeps the rows independent; reusing one
                    // instance would make every list entry the same object.
                    m_dicFeeinfo = new Dictionary<string, string>();
                    m_dicFeeinfo.Add("medi_item_type", m_objRegisterInParaFeeInfo.m_str_medi_item_type);
                    m_dicFeeinfo.Add("his_item_code", m_objRegisterInParaFeeInfo.m_str_his_item_code);
                    m_dicFeeinfo.Add("his_item_name", m_objRegisterInParaFeeInfo.m_str_his_item_name);
                    m_dicFeeinfo.Add("model", m_objRegisterInParaFeeInfo.m_str_model);
                    m_dicFeeinfo.Add("factory", m_objRegisterInParaFeeInfo.m_str_factory);
                    m_dicFeeinfo.Add("standard", m_objRegisterInParaFeeInfo.m_str_standard);
                    m_dicFeeinfo.Add("fee_date", m_objRegisterInParaFeeInfo.m_str_fee_date);
                    m_dicFeeinfo.Add("input_date", m_objRegisterInParaFeeInfo.m_str_input_date);
                    m_dicFeeinfo.Add("unit", m_objRegisterInParaFeeInfo.m_str_unit);
                    m_dicFeeinfo.Add("price", m_objRegisterInParaFeeInfo.m_str_price);
                    m_dicFeeinfo.Add("dosage", m_objRegisterInParaFeeInfo.m_str_dosage);
                    m_dicFeeinfo.Add("money", m_objRegisterInParaFeeInfo.m_str_money);
                    m_dicFeeinfo.Add("recipe_no", m_objRegisterInParaFeeInfo.m_str_recipe_no);
                    m_dicFeeinfo.Add("doctor_no", m_objRegisterInParaFeeInfo.m_str_doctor_no);
                    m_dicFeeinfo.Add("doctor_name", m_objRegisterInParaFeeInfo.m_str_doctor_name);
                    m_dicFeeinfo.Add("hos_serial", m_objRegisterInParaFeeInfo.m_str_hos_serial);
                    m_dicFeeinfo.Add("opp_serial_fee", m_objRegisterInParaFeeInfo.m_str_opp_serial_fee);
                    // The range_flag parameter is filled from m_str_limitdrugstate, so the name
                    // sent differs from the property it comes from.
                    m_dicFeeinfo.Add("range_flag", m_objRegisterInParaFeeInfo.m_str_limitdrugstate);
                    m_lstFeeinfo.Add(m_dicFeeinfo);
                }
                // The group is added only after the loop, so a partly built list is never attached
                // if an element throws.
                m_dicInParas.Add("feeinfo", m_lstFeeinfo);
            }
            // A failed call returns -1 before any result set is read, so the outs keep their
            // defaults.
            if (m_intDoFunction(m_strFunctionName, m_dicInPara, m_dicInParas) < 0)
            {
                return -1;
            }
            int intRet = -1;
            // Here bizinfo carries only the serial number. A failure to select it ends the call,
            // while zero rows just leave p_str_serial_no empty.
            intRet = m_intSetResultset("bizinfo");
            if (intRet < 0)
            {
                return -1;
            }
            int intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            if (intRecordCount > 0)
            {
                // Only serial_no is requested from bizinfo, with length 18 as in the lookup.
                Dictionary<string, int> m_dicBizInfoParaLength = new Dictionary<string, int>();
                m_dicBizInfoParaLength.Add("serial_no", 18);
                Dictionary<string, string> m_dicBizInfo;
                intRet = m_intGetReturnValueByName("bizinfo", m_dicBizInfoParaLength, out m_dicBizInfo);
                if (intRet < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                p_str_serial_no = m_dicBizInfo["serial_no"];
            }
            // payinfo is selected after bizinfo has been read. A failure here returns -1 even if
            // p_str_serial_no is already filled.
            intRet = m_intSetResultset("payinfo");
            if (intRet < 0)
            {
                return -1;
            }
            intRecordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            if (intRecordCount > 0)
            {
                // Every payment amount field uses length 12. Values stay as strings, and no amount
                // is parsed or summed here.
                Dictionary<string, int> m_dicPayInfoParaLength = new Dictionary<string, int>();
                m_dicPayInfoParaLength.Add("hjalriria_id", 20);
                m_dicPayInfoParaLength.Add("serial_no", 18);
                m_dicPayInfoParaLength.Add("zyzje", 12);
                m_dicPayInfoParaLength.Add("sbzfje", 12);
                m_dicPayInfoParaLength.Add("zhzfje", 12);
                m_dicPayInfoParaLength.Add("bfxmzfje", 12);
                m_dicPayInfoParaLength.Add("qfje", 12);
                m_dicPayInfoParaLength.Add("grzfje1", 12);
                m_dicPayInfoParaLength.Add("grzfje2", 12);
                m_dicPayInfoParaLength.Add("grzfje3", 12);
                m_dicPayInfoParaLength.Add("cxzfje", 12);
                m_dicPayInfoParaLength.Add("yyfdje", 12);
                m_dicPayInfoParaLength.Add("cash_pay_com", 12);
                m_dicPayInfoParaLength.Add("acct_pay_com", 12);
                m_dicPayInfoParaLength.Add("cash_pay_own", 12);
                m_dicPayInfoParaLength.Add("acct_pay_own", 12);

                Dictionary<string, string> m_dicPayInfo;
                // Reads only the current payinfo row; any further rows are not visited.
                intRet = m_intGetReturnValueByName("payinfo", m_dicPayInfoParaLength, out m_dicPayInfo);
                if (intRet < 0)
                {
                    LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // Created only when payinfo has rows, so a null p_objRegisterOutParaPayInfo
                // together with a return of 1 means the reply had no payment row.
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = m_dicPayInfo["hjalriria_id"];
                p_objRegisterOutParaPayInfo.m_str_serial_no = m_dicPayInfo["serial_no"];
                p_objRegisterOutParaPayInfo.m_str_zyzje = m_dicPayInfo["zyzje"];
                p_objRegisterOutParaPayInfo.m_str_sbzfje = m_dicPayInfo["sbzfje"];
                p_objRegisterOutParaPayInfo.m_str_zhzfje = m_dicPayInfo["zhzfje"];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = m_dicPayInfo["bfxmzfje"];
                p_objRegisterOutParaPayInfo.m_str_qfje = m_dicPayInfo["qfje"];
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = m_dicPayInfo["grzfje1"];
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = m_dicPayInfo["grzfje2"];
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = m_dicPayInfo["grzfje3"];
                p_objRegisterOutParaPayInfo.m_str_cxzfje = m_dicPayInfo["cxzfje"];
                p_objRegisterOutParaPayInfo.m_str_yyfdje = m_dicPayInfo["yyfdje"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = m_dicPayInfo["cash_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = m_dicPayInfo["acct_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = m_dicPayInfo["cash_pay_own"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = m_dicPayInfo["acct_pay_own"];
            }

            // Success is returned whether or not either result set had rows.
            return 1;
        }
        #endregion

        #region 费用退费查询(3.3.4.6)
        /// <summary>
        /// Looks up refund data by business serial number. It sends serial_no as the key field and
        /// returns whatever the shared lookup returns, outs included.
        /// </summary>
        public int m_MZMXB_Cancel_GetPatientBySerialno(string p_strSerialno, string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // These nulls are overwritten by the shared lookup, which assigns its own out values
            // on entry, so callers never receive them.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // Example: for a serial number S the request carries serial_no=S, oper_flag=3,
            // biz_type, hjalriria_id and fee_batch, which is five keys with no duplicate.
            string[] m_strTemp = new string[2];
            m_strTemp[0] = "serial_no";
            m_strTemp[1] = p_strSerialno;

            return m_MZMXB_ChargeReturn_GetPatientInfo(m_strTemp, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// Same lookup keyed by indi_id instead of the serial number; the result shapes follow the
        /// same row-count rules.
        /// </summary>
        public int m_MZMXB_Cancel_GetPatientByIndiID(string p_strIndiID, string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // indi_id does not clash with the fixed keys oper_flag, biz_type, hjalriria_id and
            // fee_batch, so the parameter Add calls succeed.
            string[] m_strTemp = new string[2];
            m_strTemp[0] = "indi_id";
            m_strTemp[1] = p_strIndiID;

            return m_MZMXB_ChargeReturn_GetPatientInfo(m_strTemp, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// Same lookup keyed by name. Several registrations can match one name, in which case only
        /// the registration list comes back.
        /// </summary>
        public int m_MZMXB_Cancel_GetPatientByName(string p_strName, string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // The name is sent as given; this method does no trimming or matching of its own.
            string[] m_strTemp = new string[2];
            m_strTemp[0] = "name";
            m_strTemp[1] = p_strName;

            return m_MZMXB_ChargeReturn_GetPatientInfo(m_strTemp, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// Same lookup keyed by idcard, with the same out values and return codes as the other
        /// three wrappers.
        /// </summary>
        public int m_MZMXB_Cancel_GetPatientByIdcard(string p_strIdcard, string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // idcard is also distinct from the fixed parameter keys, so the shared lookup can add
            // it first without a duplicate-key exception.
            string[] m_strTemp = new string[2];
            m_strTemp[0] = "idcard";
            m_strTemp[1] = p_strIdcard;

            return m_MZMXB_ChargeReturn_GetPatientInfo(m_strTemp, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }
        #endregion
    }
}
