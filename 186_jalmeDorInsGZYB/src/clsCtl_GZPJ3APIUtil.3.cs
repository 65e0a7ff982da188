/*
 * Runs outpatient business calls through an interface handle: looking up and saving a settlement
 * refund, cancelling a registration, and thin lookups that pass one search key to shared query
 * methods. Each direct call follows one sequence: m_intBeforeDoFunction must succeed, then a
 * name-to-value map of first-level input goes to m_intDoFunction under a fixed function code, with
 * an optional second-level fee table for the save. Results come back through m_intSetResultset,
 * which selects a named result set, then clsGZPJ3APIDLLFun.getrowcount on m_intPinterface,
 * m_intGetReturnValueByName for named columns, and nextrow to step. The selected result set is
 * state shared on that handle, so the order of m_intSetResultset calls decides which set each
 * count or read targets. The methods that call the interface directly return 1 on success and -1
 * on failure, and failed value reads are logged through LogErr with m_strCurErrMsg.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Ins.GZYB;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// CTL控制台格子应用工具类
    /// </summary>
    public partial class clsCtl_GZPJ3APIUtil
    {
        /// <summary>
        /// 门诊挂号结算退费:获取个人信息
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue">传入的个人信息</param>
        /// <param name="p_str_fee_batch">费用批次</param>
        /// <param name="p_lstBizInfo">个人业务信息</param>
        /// <param name="p_objPersonInfo">个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">费用批次信息</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">费用信息</param>
        /// <returns>1:成功，-1失败</returns>
        private int m_MZPT_ChargeReturn_GetPatientInfo(string[] p_strFirstParaNameAndValue, string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // All four outputs are set first, so every early return of -1 leaves the three lists
            // empty rather than null and the person info null; callers can iterate the lists
            // without a null check.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = new List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo>();
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = new List<clsGZPJ3MZChargeReturnOutParaFeeInfo>();

            // Preparation must succeed before any function is sent; on failure nothing is sent and
            // the empty outputs stand.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            const string FUN_CODE = "BIZH131102";
            #region 设置入参
            Dictionary<string, string> dicFirstIn = new Dictionary<string, string>();
            // The caller picks the search key: element 0 is the field name and element 1 its
            // value, so the array needs at least two elements. Dictionary.Add throws
            // ArgumentException on a duplicate key, so a name equal to oper_flag, biz_type,
            // hjalriria_id or fee_batch throws here, and a null name throws ArgumentNullException.
            dicFirstIn.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            dicFirstIn.Add("oper_flag", "3");
            // biz_type and hjalriria_id come from instance fields rather than arguments, so they
            // must hold the intended values before this call.
            dicFirstIn.Add("biz_type", m_strBizType);
            dicFirstIn.Add("hjalriria_id", m_strHjalririaID);
            dicFirstIn.Add("fee_batch", p_str_fee_batch);
            #endregion
            // Sends function BIZH131102 with first-level input only (null second table);
            // afterwards the handle holds the result sets read below.
            if (m_intDoFunction(FUN_CODE, dicFirstIn, null) < 0)
            {
                return -1;
            }
            #region 读取数据

            int result = 0;
            int intRow = 0;
            // bizinfo is selected first because its row count decides the shape of the whole
            // result: exactly one row leads to the fee-batch check, more than one row to a list of
            // registrations, and zero rows to a return of 1 with all outputs empty.
            result = m_intSetResultset("bizinfo");
            if (result < 0)
            {
                return -1;
            }
            // getrowcount counts rows of whichever set is currently selected, so it must follow
            // m_intSetResultset; this count picks the branch below.
            intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // Maps each bizinfo column name to the length value that m_intGetReturnValueByName
            // receives. All branches share this map and add extra columns (end_flag, total_fee,
            // serial_no) before reading, so each key can be added only once per call or Add
            // throws.
            Dictionary<string, int> dicBizInfo = new Dictionary<string, int>();
            dicBizInfo.Add("hjalriria_id", 20);
            dicBizInfo.Add("biz_type", 2);
            dicBizInfo.Add("center_id", 6);
            dicBizInfo.Add("indi_id", 20);
            dicBizInfo.Add("name", 20);
            dicBizInfo.Add("sex", 1);
            dicBizInfo.Add("idcard", 25);
            dicBizInfo.Add("corp_id", 20);
            dicBizInfo.Add("corp_name", 50);
            dicBizInfo.Add("treatment_type", 6);
            dicBizInfo.Add("reg_date", 8);
            dicBizInfo.Add("reg_staff", 8);
            dicBizInfo.Add("reg_man", 10);
            dicBizInfo.Add("reg_flag", 1);
            dicBizInfo.Add("begin_date", 8);
            dicBizInfo.Add("reg_info", 10);
            dicBizInfo.Add("in_dept", 10);
            dicBizInfo.Add("in_dept_name", 20);
            dicBizInfo.Add("in_area", 10);
            dicBizInfo.Add("in_area_name", 20);
            dicBizInfo.Add("in_bed", 10);
            dicBizInfo.Add("patient_id", 20);
            dicBizInfo.Add("in_disease", 20);
            dicBizInfo.Add("disease", 1000);
            dicBizInfo.Add("ic_flag", 1);
            dicBizInfo.Add("remark", 500);

            // A single registration: the fee-batch set is probed to choose between the batch
            // summary and the itemised fee list.
            if (intRow == 1)
            {
                // end_flag is requested only when there is one registration; the multi-row branch
                // further down never asks for it.
                dicBizInfo.Add("end_flag", 1);
                result = m_intSetResultset("feebatchinfo");
                if (result < 0)
                {
                    // Failing to select feebatchinfo is not treated as an error: forcing the count
                    // to 0 sends control to the itemised-fee branch instead of returning -1.
                    intRow = 0;
                }
                else
                {
                    intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                }
                // More than one fee-batch row selects the batch-summary path; zero or one row, or
                // a failed switch, falls to the else branch. Example: with 3 batch rows intRow is
                // 3 and this path runs; with 1 row the else branch runs and no batch rows are
                // read.
                if (intRow > 1)//批次费用查询成功,没有查询到累计信息
                {
                    // The probe above left feebatchinfo selected, so bizinfo must be selected
                    // again before its values are read.
                    m_intSetResultset("bizinfo");
                    // This path requests total_fee but not serial_no, so the biz entry built here
                    // gets no serial number assigned.
                    dicBizInfo.Add("total_fee", 12);
                    Dictionary<string, string> dicParaBizInfo;
                    result = m_intGetReturnValueByName("bizinfo", dicBizInfo, out dicParaBizInfo);
                    if (result < 0)
                    {
                        LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    // Copies each requested column into the entry by name; the indexer throws
                    // KeyNotFoundException if the returned map lacks a requested name.
                    objBizInfo.m_str_hjalriria_id = dicParaBizInfo["hjalriria_id"];
                    objBizInfo.m_str_biz_type = dicParaBizInfo["biz_type"];
                    objBizInfo.m_str_center_id = dicParaBizInfo["center_id"];
                    objBizInfo.m_str_indi_id = dicParaBizInfo["indi_id"];
                    objBizInfo.m_str_name = dicParaBizInfo["name"];
                    objBizInfo.m_str_sex = dicParaBizInfo["sex"];
                    objBizInfo.m_str_idcard = dicParaBizInfo["idcard"];
                    objBizInfo.m_str_corp_id = dicParaBizInfo["corp_id"];
                    objBizInfo.m_str_corp_name = dicParaBizInfo["corp_name"];
                    objBizInfo.m_str_treatment_type = dicParaBizInfo["treatment_type"];
                    objBizInfo.m_str_reg_date = dicParaBizInfo["reg_date"];
                    objBizInfo.m_str_reg_staff = dicParaBizInfo["reg_staff"];
                    objBizInfo.m_str_reg_man = dicParaBizInfo["reg_man"];
                    objBizInfo.m_str_reg_flag = dicParaBizInfo["reg_flag"];
                    objBizInfo.m_str_begin_date = dicParaBizInfo["begin_date"];
                    objBizInfo.m_str_reg_info = dicParaBizInfo["reg_info"];
                    objBizInfo.m_str_in_dept = dicParaBizInfo["in_dept"];
                    objBizInfo.m_str_in_dept_name = dicParaBizInfo["in_dept_name"];
                    objBizInfo.m_str_in_area = dicParaBizInfo["in_area"];
                    objBizInfo.m_str_in_area_name = dicParaBizInfo["in_area_name"];
                    objBizInfo.m_str_in_bed = dicParaBizInfo["in_bed"];
                    objBizInfo.m_str_patient_id = dicParaBizInfo["patient_id"];
                    objBizInfo.m_str_in_disease = dicParaBizInfo["in_disease"];
                    objBizInfo.m_str_disease = dicParaBizInfo["disease"];
                    objBizInfo.m_str_ic_flag = dicParaBizInfo["ic_flag"];
                    objBizInfo.m_str_remark = dicParaBizInfo["remark"];
                    // Both total_fee and end_flag were added to the request on this path, so these
                    // two lookups have matching keys.
                    objBizInfo.m_str_total_fee = dicParaBizInfo["total_fee"];
                    objBizInfo.m_str_end_flag = dicParaBizInfo["end_flag"];
                    // Exactly one biz entry is added here, matching the single bizinfo row counted
                    // earlier.
                    p_lstBizInfo.Add(objBizInfo);

                    // Failing to select personinfo returns -1, yet p_lstBizInfo keeps the entry
                    // just added.
                    result = m_intSetResultset("personinfo");
                    if (result < 0)
                    {
                        return -1;
                    }
                    intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    // Zero person rows is not an error: p_objPersonInfo stays null and the fee
                    // batches are still read.
                    if (intRow > 0)
                    {
                        // Column lengths for personinfo; the same map is built again in the else
                        // branch, so a change to the columns has to be made in both copies.
                        Dictionary<string, int> dicColLength = new Dictionary<string, int>();
                        dicColLength.Add("indi_id", 20);
                        dicColLength.Add("name", 20);
                        dicColLength.Add("sex", 10);
                        dicColLength.Add("pers_identity", 30);
                        dicColLength.Add("pers_status", 10);
                        dicColLength.Add("office_grade", 3);
                        dicColLength.Add("idcard", 25);
                        dicColLength.Add("telephone", 25);
                        dicColLength.Add("birthday", 10);
                        dicColLength.Add("post_code", 10);
                        dicColLength.Add("corp_id", 20);
                        dicColLength.Add("corp_name", 50);
                        dicColLength.Add("last_balance", 20);
                        Dictionary<string, string> dicParaPersonInfo;
                        result = m_intGetReturnValueByName("personinfo", dicColLength, out dicParaPersonInfo);
                        if (result < 0)
                        {
                            LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }

                        // Rows are counted again on the still-selected personinfo set after the
                        // read, and the person object is built only while that count is positive.
                        intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (intRow > 0)
                        {
                            p_objPersonInfo = new clsGZPJ3PersonInfo();
                            p_objPersonInfo.m_str_indi_id = dicParaPersonInfo["indi_id"];
                            p_objPersonInfo.m_str_name = dicParaPersonInfo["name"];
                            p_objPersonInfo.m_str_sex = dicParaPersonInfo["sex"];
                            p_objPersonInfo.m_str_pers_identity = dicParaPersonInfo["pers_identity"];
                            p_objPersonInfo.m_str_pers_status = dicParaPersonInfo["pers_status"];
                            p_objPersonInfo.m_str_office_grade = dicParaPersonInfo["office_grade"];
                            p_objPersonInfo.m_str_idcard = dicParaPersonInfo["idcard"];
                            p_objPersonInfo.m_str_telephone = dicParaPersonInfo["telephone"];
                            p_objPersonInfo.m_str_birthday = dicParaPersonInfo["birthday"];
                            p_objPersonInfo.m_str_post_code = dicParaPersonInfo["post_code"];
                            p_objPersonInfo.m_str_corp_id = dicParaPersonInfo["corp_id"];
                            p_objPersonInfo.m_str_corp_name = dicParaPersonInfo["corp_name"];
                            p_objPersonInfo.m_str_last_balance = dicParaPersonInfo["last_balance"];
                        }
                    }
                    // The personinfo selection replaced feebatchinfo, so it is selected again
                    // before the batch rows are looped over.
                    m_intSetResultset("feebatchinfo");
                    Dictionary<string, int> dicColLength4 = new Dictionary<string, int>();
                    dicColLength4.Add("hjalriria_id", 20);
                    dicColLength4.Add("serial_no", 20);
                    dicColLength4.Add("indi_id", 18);
                    dicColLength4.Add("name", 30);
                    dicColLength4.Add("fee_batch", 10);
                    dicColLength4.Add("sum_fee", 10);
                    // Each pass reads the current batch row and appends it, then nextrow advances;
                    // a result of zero or less ends the loop. A read failure returns -1 and leaves
                    // the rows gathered so far in the list.
                    while (true)
                    {
                        Dictionary<string, string> dicParaFeebatchInfo;
                        result = m_intGetReturnValueByName("feebatchinfo", dicColLength4, out dicParaFeebatchInfo);
                        if (result < 0)
                        {
                            LogErr("获取feebatchinfo费用批次信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        // Every batch row becomes a new object carrying all six requested columns.
                        clsGZPJ3MZChargeReturnOutParaFeebatchInfo objFeebatchInfo = new clsGZPJ3MZChargeReturnOutParaFeebatchInfo();
                        objFeebatchInfo.m_str_hjalriria_id = dicParaFeebatchInfo["hjalriria_id"];
                        objFeebatchInfo.m_str_serial_no = dicParaFeebatchInfo["serial_no"];
                        objFeebatchInfo.m_str_indi_id = dicParaFeebatchInfo["indi_id"];
                        objFeebatchInfo.m_str_name = dicParaFeebatchInfo["name"];
                        objFeebatchInfo.m_str_fee_batch = dicParaFeebatchInfo["fee_batch"];
                        objFeebatchInfo.m_str_sum_fee = dicParaFeebatchInfo["sum_fee"];
                        p_lstChargeReturnOutParaFeebatchInfo.Add(objFeebatchInfo);
                        if (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) <= 0)
                            break;
                    }
                }
                else //批量查询失败或者为查到费用批次
                {
                    #region 门诊需求业务功能
                    // Reached with zero or one fee-batch row, or when feebatchinfo could not be
                    // selected: bizinfo is selected again and read with both total_fee and
                    // serial_no, then person and itemised fee data are gathered.
                    m_intSetResultset("bizinfo");
                    dicBizInfo.Add("total_fee", 12);
                    dicBizInfo.Add("serial_no", 18);
                    Dictionary<string, string> dicParaBizInfo;
                    result = m_intGetReturnValueByName("bizinfo", dicBizInfo, out dicParaBizInfo);
                    if (result < 0)
                    {
                        LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    objBizInfo.m_str_hjalriria_id = dicParaBizInfo["hjalriria_id"];
                    // serial_no is filled on this path and on the multi-row path, but not on the
                    // batch-summary path.
                    objBizInfo.m_str_serial_no = dicParaBizInfo["serial_no"];
                    objBizInfo.m_str_biz_type = dicParaBizInfo["biz_type"];
                    objBizInfo.m_str_center_id = dicParaBizInfo["center_id"];
                    objBizInfo.m_str_indi_id = dicParaBizInfo["indi_id"];
                    objBizInfo.m_str_name = dicParaBizInfo["name"];
                    objBizInfo.m_str_sex = dicParaBizInfo["sex"];
                    objBizInfo.m_str_idcard = dicParaBizInfo["idcard"];
                    objBizInfo.m_str_corp_id = dicParaBizInfo["corp_id"];
                    objBizInfo.m_str_corp_name = dicParaBizInfo["corp_name"];
                    objBizInfo.m_str_treatment_type = dicParaBizInfo["treatment_type"];
                    objBizInfo.m_str_reg_date = dicParaBizInfo["reg_date"];
                    objBizInfo.m_str_reg_staff = dicParaBizInfo["reg_staff"];
                    objBizInfo.m_str_reg_man = dicParaBizInfo["reg_man"];
                    objBizInfo.m_str_reg_flag = dicParaBizInfo["reg_flag"];
                    objBizInfo.m_str_begin_date = dicParaBizInfo["begin_date"];
                    objBizInfo.m_str_reg_info = dicParaBizInfo["reg_info"];
                    objBizInfo.m_str_in_dept = dicParaBizInfo["in_dept"];
                    objBizInfo.m_str_in_dept_name = dicParaBizInfo["in_dept_name"];
                    objBizInfo.m_str_in_area = dicParaBizInfo["in_area"];
                    objBizInfo.m_str_in_area_name = dicParaBizInfo["in_area_name"];
                    objBizInfo.m_str_in_bed = dicParaBizInfo["in_bed"];
                    objBizInfo.m_str_patient_id = dicParaBizInfo["patient_id"];
                    objBizInfo.m_str_in_disease = dicParaBizInfo["in_disease"];
                    objBizInfo.m_str_disease = dicParaBizInfo["disease"];
                    objBizInfo.m_str_ic_flag = dicParaBizInfo["ic_flag"];
                    objBizInfo.m_str_remark = dicParaBizInfo["remark"];
                    objBizInfo.m_str_total_fee = dicParaBizInfo["total_fee"];
                    objBizInfo.m_str_end_flag = dicParaBizInfo["end_flag"];
                    p_lstBizInfo.Add(objBizInfo);


                    // Same personinfo read as the batch path; a failed switch returns -1 after the
                    // biz entry was already added.
                    result = m_intSetResultset("personinfo");
                    if (result < 0)
                    {
                        return -1;
                    }
                    intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    if (intRow > 0)
                    {
                        Dictionary<string, int> dicColLength = new Dictionary<string, int>();
                        dicColLength.Add("indi_id", 20);
                        dicColLength.Add("name", 20);
                        dicColLength.Add("sex", 10);
                        dicColLength.Add("pers_identity", 30);
                        dicColLength.Add("pers_status", 10);
                        dicColLength.Add("office_grade", 3);
                        dicColLength.Add("idcard", 25);
                        dicColLength.Add("telephone", 25);
                        dicColLength.Add("birthday", 10);
                        dicColLength.Add("post_code", 10);
                        dicColLength.Add("corp_id", 20);
                        dicColLength.Add("corp_name", 50);
                        dicColLength.Add("last_balance", 20);
                        Dictionary<string, string> dicParaPersonInfo;
                        result = m_intGetReturnValueByName("personinfo", dicColLength, out dicParaPersonInfo);
                        if (result < 0)
                        {
                            LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }

                        intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (intRow > 0)
                        {
                            p_objPersonInfo = new clsGZPJ3PersonInfo();
                            p_objPersonInfo.m_str_indi_id = dicParaPersonInfo["indi_id"];
                            p_objPersonInfo.m_str_name = dicParaPersonInfo["name"];
                            p_objPersonInfo.m_str_sex = dicParaPersonInfo["sex"];
                            p_objPersonInfo.m_str_pers_identity = dicParaPersonInfo["pers_identity"];
                            p_objPersonInfo.m_str_pers_status = dicParaPersonInfo["pers_status"];
                            p_objPersonInfo.m_str_office_grade = dicParaPersonInfo["office_grade"];
                            p_objPersonInfo.m_str_idcard = dicParaPersonInfo["idcard"];
                            p_objPersonInfo.m_str_telephone = dicParaPersonInfo["telephone"];
                            p_objPersonInfo.m_str_birthday = dicParaPersonInfo["birthday"];
                            p_objPersonInfo.m_str_post_code = dicParaPersonInfo["post_code"];
                            p_objPersonInfo.m_str_corp_id = dicParaPersonInfo["corp_id"];
                            p_objPersonInfo.m_str_corp_name = dicParaPersonInfo["corp_name"];
                            p_objPersonInfo.m_str_last_balance = dicParaPersonInfo["last_balance"];
                        }
                    }
                    #endregion

                    // This path ends with the itemised fee list instead of batch summaries;
                    // failing to select feeinfo returns -1 even though biz and person data are
                    // already filled.
                    result = m_intSetResultset("feeinfo");
                    if (result < 0)
                    {
                        return -1;
                    }
                    intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    // With no fee rows the fee list stays empty and the method still returns 1.
                    if (intRow > 0)
                    {
                        // Column lengths for feeinfo; range_flag is requested here and stored
                        // under m_strLimitDrug further down.
                        Dictionary<string, int> dicColLength = new Dictionary<string, int>();
                        dicColLength.Add("hjalriria_id", 20);
                        dicColLength.Add("serial_no", 16);
                        dicColLength.Add("fee_batch", 5);
                        dicColLength.Add("serial_fee", 9);
                        dicColLength.Add("stat_type", 3);
                        dicColLength.Add("medi_item_type", 1);
                        dicColLength.Add("item_code", 20);
                        dicColLength.Add("item_name", 50);
                        dicColLength.Add("his_item_code", 20);
                        dicColLength.Add("his_item_name", 50);
                        dicColLength.Add("fee_date", 10);
                        dicColLength.Add("model", 30);
                        dicColLength.Add("factory", 50);
                        dicColLength.Add("standard", 30);
                        dicColLength.Add("unit", 20);
                        dicColLength.Add("price", 9);
                        dicColLength.Add("money", 9);
                        dicColLength.Add("reduce_money", 9);
                        dicColLength.Add("usage_flag", 1);
                        dicColLength.Add("recipe_no", 20);
                        dicColLength.Add("doctor_no", 8);
                        dicColLength.Add("doctor_name", 10);
                        dicColLength.Add("input_date", 50);
                        dicColLength.Add("input_staff", 100);
                        dicColLength.Add("dosage", 12);
                        dicColLength.Add("range_flag", 3);
                        // Same read, append, nextrow loop as the batch path, stopping when nextrow
                        // returns zero or less.
                        while (true)
                        {
                            Dictionary<string, string> dicParaFeeInfo;
                            result = m_intGetReturnValueByName("feeinfo", dicColLength, out dicParaFeeInfo);
                            if (result < 0)
                            {
                                LogErr("获取feeinfo费用信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            // Each fee row becomes a new object holding all 26 requested columns.
                            clsGZPJ3MZChargeReturnOutParaFeeInfo objFeeInfo = new clsGZPJ3MZChargeReturnOutParaFeeInfo();
                            objFeeInfo.m_str_hjalriria_id = dicParaFeeInfo["hjalriria_id"];
                            objFeeInfo.m_str_serial_no = dicParaFeeInfo["serial_no"];
                            objFeeInfo.m_str_fee_batch = dicParaFeeInfo["fee_batch"];
                            objFeeInfo.m_str_serial_fee = dicParaFeeInfo["serial_fee"];
                            objFeeInfo.m_str_stat_type = dicParaFeeInfo["stat_type"];
                            objFeeInfo.m_str_medi_item_type = dicParaFeeInfo["medi_item_type"];
                            objFeeInfo.m_str_item_code = dicParaFeeInfo["item_code"];
                            objFeeInfo.m_str_item_name = dicParaFeeInfo["item_name"];
                            objFeeInfo.m_str_his_item_code = dicParaFeeInfo["his_item_code"];
                            objFeeInfo.m_str_his_item_name = dicParaFeeInfo["his_item_name"];
                            objFeeInfo.m_str_fee_date = dicParaFeeInfo["fee_date"];
                            objFeeInfo.m_str_model = dicParaFeeInfo["model"];
                            objFeeInfo.m_str_factory = dicParaFeeInfo["factory"];
                            objFeeInfo.m_str_standard = dicParaFeeInfo["standard"];
                            objFeeInfo.m_str_unit = dicParaFeeInfo["unit"];
                            objFeeInfo.m_str_price = dicParaFeeInfo["price"];
                            objFeeInfo.m_str_money = dicParaFeeInfo["money"];
                            objFeeInfo.m_str_reduce_money = dicParaFeeInfo["reduce_money"];
                            objFeeInfo.m_str_usage_flag = dicParaFeeInfo["usage_flag"];
                            objFeeInfo.m_str_recipe_no = dicParaFeeInfo["recipe_no"];
                            objFeeInfo.m_str_doctor_no = dicParaFeeInfo["doctor_no"];
                            objFeeInfo.m_str_doctor_name = dicParaFeeInfo["doctor_name"];
                            objFeeInfo.m_str_input_date = dicParaFeeInfo["input_date"];
                            objFeeInfo.m_str_input_staff = dicParaFeeInfo["input_staff"];
                            objFeeInfo.m_str_dosage = dicParaFeeInfo["dosage"];
                            // range_flag lands in m_strLimitDrug, while the save method below
                            // sends the same column name from m_str_limitdrugstate of its own
                            // input type.
                            objFeeInfo.m_strLimitDrug = dicParaFeeInfo["range_flag"];
                            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo.Add(objFeeInfo);
                            if (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) <= 0)
                                break;
                        }
                    }
                }
            }
            else if (intRow > 1)
            {
                dicBizInfo.Add("serial_no", 18);
                // Reads every bizinfo row with serial_no but without total_fee or end_flag, so
                // those two fields get no value in these entries.
                while (true)
                {
                    Dictionary<string, string> dicParaBizInfo;
                    result = m_intGetReturnValueByName("bizinfo", dicBizInfo, out dicParaBizInfo);
                    if (result < 0)
                    {
                        LogErr("获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    objBizInfo.m_str_hjalriria_id = dicParaBizInfo["hjalriria_id"];
                    objBizInfo.m_str_serial_no = dicParaBizInfo["serial_no"];
                    objBizInfo.m_str_biz_type = dicParaBizInfo["biz_type"];
                    objBizInfo.m_str_center_id = dicParaBizInfo["center_id"];
                    objBizInfo.m_str_indi_id = dicParaBizInfo["indi_id"];
                    objBizInfo.m_str_name = dicParaBizInfo["name"];
                    objBizInfo.m_str_sex = dicParaBizInfo["sex"];
                    objBizInfo.m_str_idcard = dicParaBizInfo["idcard"];
                    objBizInfo.m_str_corp_id = dicParaBizInfo["corp_id"];
                    objBizInfo.m_str_corp_name = dicParaBizInfo["corp_name"];
                    objBizInfo.m_str_treatment_type = dicParaBizInfo["treatment_type"];
                    objBizInfo.m_str_reg_date = dicParaBizInfo["reg_date"];
                    objBizInfo.m_str_reg_staff = dicParaBizInfo["reg_staff"];
                    objBizInfo.m_str_reg_man = dicParaBizInfo["reg_man"];
                    objBizInfo.m_str_reg_flag = dicParaBizInfo["reg_flag"];
                    objBizInfo.m_str_begin_date = dicParaBizInfo["begin_date"];
                    objBizInfo.m_str_reg_info = dicParaBizInfo["reg_info"];
                    objBizInfo.m_str_in_dept = dicParaBizInfo["in_dept"];
                    objBizInfo.m_str_in_dept_name = dicParaBizInfo["in_dept_name"];
                    objBizInfo.m_str_in_area = dicParaBizInfo["in_area"];
                    objBizInfo.m_str_in_area_name = dicParaBizInfo["in_area_name"];
                    objBizInfo.m_str_in_bed = dicParaBizInfo["in_bed"];
                    objBizInfo.m_str_patient_id = dicParaBizInfo["patient_id"];
                    objBizInfo.m_str_in_disease = dicParaBizInfo["in_disease"];
                    objBizInfo.m_str_disease = dicParaBizInfo["disease"];
                    objBizInfo.m_str_ic_flag = dicParaBizInfo["ic_flag"];
                    objBizInfo.m_str_remark = dicParaBizInfo["remark"];
                    p_lstBizInfo.Add(objBizInfo);
                    // nextrow returning zero or less ends the loop after the last registration.
                    if (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) <= 0)
                        break;
                }
            }
            #endregion      //门诊结算退费查询
            // Also reached when bizinfo has no rows: a count of 0 skips both branches and leaves
            // empty lists and a null person, so callers need to check the outputs, not only the
            // return value.
            return 1;
        }

        /// <summary>
        /// 门诊结算退费:保存信息
        /// </summary>
        /// <param name="p_objChargeReturnSaveInParaInfo">保存个人信息</param>
        /// <param name="p_lstFeeInfo">费用信息</param>
        /// <param name="p_str_serial_no">随机号</param>
        /// <param name="p_objRegisterOutParaPayInfo">个人支付信息</param>
        /// <returns>1：成功 -1：失败</returns>
        public int m_MZPT_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo p_objChargeReturnSaveInParaInfo,
            List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_str_serial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // The outputs start as an empty serial number and null pay info and keep those values
            // on any -1 return or when the matching result set has no rows.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            // Function code sent for the refund compute-and-save call.
            const string FUN_CODE = "BIZH131104";
            #region 组入参
            Dictionary<string, string> dicFirstIn = new Dictionary<string, string>();
            // center_id, hjalriria_id, biz_type and treatment_type come from instance fields; the
            // other keys come from p_objChargeReturnSaveInParaInfo, which must not be null or a
            // NullReferenceException is thrown here.
            dicFirstIn.Add("Oper_flag", "3");
            dicFirstIn.Add("center_id", m_strCenterID);
            dicFirstIn.Add("hjalriria_id", m_strHjalririaID);
            dicFirstIn.Add("serial_no", p_objChargeReturnSaveInParaInfo.m_str_serial_no);
            dicFirstIn.Add("indi_id", p_objChargeReturnSaveInParaInfo.m_str_indi_id);
            dicFirstIn.Add("biz_type", m_strBizType);
            dicFirstIn.Add("treatment_type", m_strTreatmentType);
            dicFirstIn.Add("fee_batch", p_objChargeReturnSaveInParaInfo.m_str_fee_batch);
            dicFirstIn.Add("reg_staff", p_objChargeReturnSaveInParaInfo.m_str_reg_staff);
            dicFirstIn.Add("reg_man", p_objChargeReturnSaveInParaInfo.m_str_reg_man);
            dicFirstIn.Add("save_flag", p_objChargeReturnSaveInParaInfo.m_str_save_flag);
            dicFirstIn.Add("reg_date", p_objChargeReturnSaveInParaInfo.m_str_reg_date);
            dicFirstIn.Add("end_flag", p_objChargeReturnSaveInParaInfo.m_str_end_flag);
            // The second-level input stays null when there are no fee items, so m_intDoFunction
            // receives no feeinfo table at all rather than an empty one.
            Dictionary<string, List<Dictionary<string, string>>> dicSecondIn = null;
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            {
                dicSecondIn = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> lisSecondTable = new List<Dictionary<string, string>>();
                // Each fee item becomes one row of 18 columns, appended in list order; a null
                // element in p_lstFeeInfo throws NullReferenceException on the first property
                // read.
                foreach (var chargeItemInfo in p_lstFeeInfo)
                {
                    Dictionary<string, string> dicThirdLine = new Dictionary<string, string>();
                    dicThirdLine.Add("medi_item_type", chargeItemInfo.m_str_medi_item_type);
                    dicThirdLine.Add("his_item_code", chargeItemInfo.m_str_his_item_code);
                    dicThirdLine.Add("his_item_name", chargeItemInfo.m_str_his_item_name);
                    dicThirdLine.Add("model", chargeItemInfo.m_str_model);
                    dicThirdLine.Add("factory", chargeItemInfo.m_str_factory);
                    dicThirdLine.Add("standard", chargeItemInfo.m_str_standard);
                    dicThirdLine.Add("fee_date", chargeItemInfo.m_str_fee_date);
                    dicThirdLine.Add("input_date", chargeItemInfo.m_str_input_date);
                    dicThirdLine.Add("unit", chargeItemInfo.m_str_unit);
                    dicThirdLine.Add("price", chargeItemInfo.m_str_price);
                    dicThirdLine.Add("dosage", chargeItemInfo.m_str_dosage);
                    dicThirdLine.Add("money", chargeItemInfo.m_str_money);
                    dicThirdLine.Add("recipe_no", chargeItemInfo.m_str_recipe_no);
                    dicThirdLine.Add("doctor_no", chargeItemInfo.m_str_doctor_no);
                    dicThirdLine.Add("doctor_name", chargeItemInfo.m_str_doctor_name);
                    dicThirdLine.Add("hos_serial", chargeItemInfo.m_str_hos_serial);
                    dicThirdLine.Add("opp_serial_fee", chargeItemInfo.m_str_opp_serial_fee);
                    dicThirdLine.Add("range_flag", chargeItemInfo.m_str_limitdrugstate);
                    lisSecondTable.Add(dicThirdLine);
                }
                // All rows go under the single table name feeinfo. Example: two fee items give
                // dicSecondIn with one key, feeinfo, holding a list of two row dictionaries.
                dicSecondIn.Add("feeinfo", lisSecondTable);
            }
            #endregion
            // Sends both input levels; on failure nothing is read and the default outputs stand.
            if (m_intDoFunction(FUN_CODE, dicFirstIn, dicSecondIn) < 0)
            {
                return -1;
            }
            #region 获取输出
            int result = 0;
            // bizinfo is read only for serial_no; a failed switch returns -1, while zero rows
            // leaves p_str_serial_no empty and moves on to payinfo.
            result = m_intSetResultset("bizinfo");
            if (result < 0)
            {
                return -1;
            }
            // The row count of bizinfo; the same variable is later reused for payinfo after that
            // set is selected.
            int intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            if (intRow > 0)
            {
                Dictionary<string, int> dicColLength = new Dictionary<string, int>();
                dicColLength.Add("serial_no", 18);
                Dictionary<string, string> dicParaBizInfo;
                result = m_intGetReturnValueByName("bizinfo", dicColLength, out dicParaBizInfo);
                if (result < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // A single read is made, so the serial number of one bizinfo row is returned.
                p_str_serial_no = dicParaBizInfo["serial_no"];
            }
            // payinfo is selected after bizinfo; failing to select it returns -1 even though
            // p_str_serial_no may already be set.
            result = m_intSetResultset("payinfo");
            if (result < 0)
            {
                return -1;
            }
            intRow = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            if (intRow > 0)
            {
                // Requests 16 columns, hjalriria_id, serial_no and 14 amount columns each given
                // length value 12; all are copied as strings with no numeric parsing.
                Dictionary<string, int> dicColLength = new Dictionary<string, int>();
                dicColLength.Add("hjalriria_id", 20);
                dicColLength.Add("serial_no", 18);
                dicColLength.Add("zyzje", 12);
                dicColLength.Add("sbzfje", 12);
                dicColLength.Add("zhzfje", 12);
                dicColLength.Add("bfxmzfje", 12);
                dicColLength.Add("qfje", 12);
                dicColLength.Add("grzfje1", 12);
                dicColLength.Add("grzfje2", 12);
                dicColLength.Add("grzfje3", 12);
                dicColLength.Add("cxzfje", 12);
                dicColLength.Add("yyfdje", 12);
                dicColLength.Add("cash_pay_com", 12);
                dicColLength.Add("acct_pay_com", 12);
                dicColLength.Add("cash_pay_own", 12);
                dicColLength.Add("acct_pay_own", 12);
                Dictionary<string, string> dicParaPayInfo;
                result = m_intGetReturnValueByName("payinfo", dicColLength, out dicParaPayInfo);
                if (result < 0)
                {
                    LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // The pay object is created only when payinfo has rows, so a null
                // p_objRegisterOutParaPayInfo with a return of 1 means the call succeeded but no
                // payment row came back.
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = dicParaPayInfo["hjalriria_id"];
                p_objRegisterOutParaPayInfo.m_str_serial_no = dicParaPayInfo["serial_no"];
                p_objRegisterOutParaPayInfo.m_str_zyzje = dicParaPayInfo["zyzje"];
                p_objRegisterOutParaPayInfo.m_str_sbzfje = dicParaPayInfo["sbzfje"];
                p_objRegisterOutParaPayInfo.m_str_zhzfje = dicParaPayInfo["zhzfje"];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = dicParaPayInfo["bfxmzfje"];
                p_objRegisterOutParaPayInfo.m_str_qfje = dicParaPayInfo["qfje"];
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = dicParaPayInfo["grzfje1"];
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = dicParaPayInfo["grzfje2"];
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = dicParaPayInfo["grzfje3"];
                p_objRegisterOutParaPayInfo.m_str_cxzfje = dicParaPayInfo["cxzfje"];
                p_objRegisterOutParaPayInfo.m_str_yyfdje = dicParaPayInfo["yyfdje"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = dicParaPayInfo["cash_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = dicParaPayInfo["acct_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = dicParaPayInfo["cash_pay_own"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = dicParaPayInfo["acct_pay_own"];
            }
            #endregion
            return 1;
        }

        //////////////////////////////////////////////////////////////////////门诊登记退号接口////////////////////////////////////////////////////////
        #region 获取患者信息
        //通过流水号获取患者信息
        public int m_MZPT_Cancel_GetPatientBySerialNo(string p_strSerialno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Builds the two-element name/value search array that m_MZPT_Charge_GetPatientInfo
            // receives, keyed here by serial_no; both outputs are passed straight through as outs
            // of that call, whose return code comes back unchanged.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] p_strFirstParaNameAndValue = new string[2];
            p_strFirstParaNameAndValue[0] = "serial_no";
            p_strFirstParaNameAndValue[1] = p_strSerialno;
            return m_MZPT_Charge_GetPatientInfo(p_strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        //通过个人编号获取患者信息
        public int m_MZPT_Cancel_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pass-through lookup, keyed by indi_id.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] p_strFirstParaNameAndValue = new string[2];
            p_strFirstParaNameAndValue[0] = "indi_id";
            p_strFirstParaNameAndValue[1] = p_strIndiID;
            return m_MZPT_Charge_GetPatientInfo(p_strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        //通过姓名获取患者信息
        public int m_MZPT_Cancel_GetPatientByName(string p_strName, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pass-through lookup, keyed by name.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] p_strFirstParaNameAndValue = new string[2];
            p_strFirstParaNameAndValue[0] = "name";
            p_strFirstParaNameAndValue[1] = p_strName;
            return m_MZPT_Charge_GetPatientInfo(p_strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        //通过身份证号获取患者信息
        public int m_MZPT_Cancel_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pass-through lookup, keyed by idcard.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] p_strFirstParaNameAndValue = new string[2];
            p_strFirstParaNameAndValue[0] = "idcard";
            p_strFirstParaNameAndValue[1] = p_strIdcard;
            return m_MZPT_Charge_GetPatientInfo(p_strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        //通过IC卡号获取患者信息
        public int m_MZPT_Cancel_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pass-through lookup, keyed by ic_no.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] p_strFirstParaNameAndValue = new string[2];
            p_strFirstParaNameAndValue[0] = "ic_no";
            p_strFirstParaNameAndValue[1] = p_strIcno;
            return m_MZPT_Charge_GetPatientInfo(p_strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }
        #endregion
        /// <summary>
        /// 门诊业务退号接口
        /// </summary>
        /// <param name="p_objGZPJ3MZPTCancelInParaInfo"></param>
        /// <returns></returns>
        public int m_MZPT_Cancel(clsGZPJ3MZCancelInParaInfo p_objGZPJ3MZPTCancelInParaInfo)
        {
            // Preparation must succeed; on failure -1 is returned before anything is logged or
            // sent.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            // Writes a progress line through clsLogText.Log2File with an empty first argument,
            // once after preparation and again after the call succeeds.
            new clsLogText().Log2File("", "m_intBeforeDoFunction() ok");
            // Function code sent for cancelling an outpatient registration.
            const string FUN_CODE = "BIZH131105";
            #region 组入参
            Dictionary<string, string> dicFirstIn = new Dictionary<string, string>();
            dicFirstIn.Add("hjalriria_id", m_strHjalririaID);
            // Object p_objGZPJ3MZPTCancelInParaInfo must not be null. Serial_no, fin_staff,
            // fin_man and indi_id come from it, while hjalriria_id comes from this instance.
            dicFirstIn.Add("serial_no", p_objGZPJ3MZPTCancelInParaInfo.m_str_serial_no);
            dicFirstIn.Add("fin_staff", p_objGZPJ3MZPTCancelInParaInfo.m_str_fin_staff);
            dicFirstIn.Add("fin_man", p_objGZPJ3MZPTCancelInParaInfo.m_str_fin_man);
            dicFirstIn.Add("indi_id", p_objGZPJ3MZPTCancelInParaInfo.m_str_indi_id);
            #endregion
            // No second-level table is sent and no result set is read afterwards, so success means
            // only that m_intDoFunction did not return a negative value.
            if (m_intDoFunction(FUN_CODE, dicFirstIn, null) < 0)
            {
                return -1;
            }
            new clsLogText().Log2File("", "m_intDoFunction() ok");

            return 1;
        }

        ////////////////////////////////////////////////////////////////////门诊挂失冻结获取人员信息////////////////////////////////////////////////////////
        //通过个人编号获取患者信息
        public int m_MZGS_Register_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // Same pass-through pattern as the cancel lookups, keyed by indi_id, but it delegates
            // to m_MZGS_Register_GetPatientInfo, which returns three lists: person, freeze and
            // injuryorbirth entries. The null assignments are replaced by whatever that call sets.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstInjuryorbirthInfo = null;
            string[] p_strFirstParaNameAndValue = new string[2];
            p_strFirstParaNameAndValue[0] = "indi_id";
            p_strFirstParaNameAndValue[1] = p_strIndiID;
            return m_MZGS_Register_GetPatientInfo(p_strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstInjuryorbirthInfo);
        }

        //通过姓名获取患者信息
        public int m_MZGS_Register_GetPatientByName(string p_strName, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // Same pass-through to m_MZGS_Register_GetPatientInfo, keyed by name.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstInjuryorbirthInfo = null;
            string[] p_strFirstParaNameAndValue = new string[2];
            p_strFirstParaNameAndValue[0] = "name";
            p_strFirstParaNameAndValue[1] = p_strName;
            return m_MZGS_Register_GetPatientInfo(p_strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstInjuryorbirthInfo);
        }
        ////////////////////////////////////////////////////////////////////门诊挂失冻结获取人员信息////////////////////////////////////////////////////////
    }
}
