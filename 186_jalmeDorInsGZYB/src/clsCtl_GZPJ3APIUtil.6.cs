/*
 * Looks up and settles outpatient charges through a function-numbered external API, using one
 * shared handle, m_intPinterface. m_MZGS_ChargeReturn_GetPatientInfo and
 * m_MZGS_ChargeReturn_ComputeAndSave follow the same pattern. Each first calls
 * m_intBeforeDoFunction, then sends an argument dictionary through m_intDoFunction, then reads
 * named result sets. A result set is read by selecting it with m_intSetResultset, usually counting
 * its rows with clsGZPJ3APIDLLFun.getrowcount, reading fields with m_intGetReturnValueByName, and
 * stepping on with nextrow. The current set and row on the handle are therefore state shared by
 * those calls, and their order matters. Those two methods return 1 or -1, and their out values may
 * already be partly filled when -1 comes back.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 贵州省遵义市医保API调用工具类
    /// </summary>
    public partial class clsCtl_GZPJ3APIUtil
    {
        /// <summary>
        /// 获取病人基本信息
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue">病人参数名称与值</param>
        /// <param name="p_str_fee_batch">费用批次号</param>
        /// <returns>如果成功返回1，否则返回-1</returns>
        private int m_MZGS_ChargeReturn_GetPatientInfo(string[] p_strFirstParaNameAndValue, string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, 
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, 
            out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // Every out value gets its starting state before any check. On any early -1 the caller
            // receives empty lists and a null person rather than unassigned values. Objects added
            // before a later failure stay in the lists when -1 is returned.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = new List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo>();
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = new List<clsGZPJ3MZChargeReturnOutParaFeeInfo>();
            p_lstInjuryorbirthInfo = new List<clsGZPJ3MZGSInjuryorbirthInfo>();
            // A negative result from m_intBeforeDoFunction stops the lookup before any arguments
            // are built or sent. The out values keep the empty state set above.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            // Function number that m_intDoFunction sends along with the argument dictionary built
            // below.
            string strApiFuncNo = "BIZH131102";
            Dictionary<string, string> oInputArgValues = new Dictionary<string, string>();
            // p_strFirstParaNameAndValue must hold at least two elements: the parameter name at
            // index 0 and its value at index 1. The name must not be oper_flag, biz_type,
            // hjalriria_id or fee_batch, or one of the Add calls below throws on the duplicate key.
            oInputArgValues.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);//病人参数如门诊号、社会保障号
            // oper_flag is fixed at "3". biz_type and hjalriria_id are taken from the instance
            // fields m_strBizType and m_strHjalririaID as they stand at call time. fee_batch is
            // passed through unchanged from the caller.
            oInputArgValues.Add("oper_flag", "3");
            oInputArgValues.Add("biz_type", m_strBizType);
            oInputArgValues.Add("hjalriria_id", m_strHjalririaID);
            oInputArgValues.Add("fee_batch", p_str_fee_batch);
            // The third argument is null because this lookup sends no array rows.
            // m_MZGS_ChargeReturn_ComputeAndSave passes a feeinfo list in that position instead.
            if (m_intDoFunction(strApiFuncNo, oInputArgValues, null) < 0)
            {
                return -1;
            }
            //获取bizinfo信息
            int iRetVal = m_intSetResultset("bizinfo");
            if (iRetVal < 0)
            {
                return -1;
            }
            // This count picks the branch. 1 goes on to inspect the fee batches; more than 1 reads
            // only bizinfo rows; 0 skips both branches and returns 1. So a result of 1 with an
            // empty p_lstBizInfo means the call succeeded but found no business row.
            int iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // Field names requested from bizinfo, each paired with an integer handed to
            // m_intGetReturnValueByName. Each branch below adds total_fee, serial_no or both. This
            // never collides because the map is built fresh on each call and only one branch runs.
            Dictionary<string, int> oOutValString = new Dictionary<string, int>();
            oOutValString.Add("hjalriria_id", 20);
            oOutValString.Add("biz_type", 2);
            oOutValString.Add("center_id", 6);
            oOutValString.Add("indi_id", 20);
            oOutValString.Add("name", 20);
            oOutValString.Add("sex", 1);
            oOutValString.Add("idcard", 25);
            oOutValString.Add("corp_id", 20);
            oOutValString.Add("corp_name", 50);
            oOutValString.Add("treatment_type", 6);
            oOutValString.Add("reg_date", 8);
            oOutValString.Add("reg_staff", 8);
            oOutValString.Add("reg_man", 10);
            oOutValString.Add("reg_flag", 1);
            oOutValString.Add("begin_date", 8);
            oOutValString.Add("reg_info", 10);
            oOutValString.Add("in_dept", 10);
            oOutValString.Add("in_dept_name", 20);
            oOutValString.Add("in_area", 10);
            oOutValString.Add("in_area_name", 20);
            oOutValString.Add("in_bed", 10);
            oOutValString.Add("patient_id", 20);
            oOutValString.Add("in_disease", 20);
            oOutValString.Add("disease", 1000);
            oOutValString.Add("ic_flag", 1);
            oOutValString.Add("remark", 500);
            oOutValString.Add("injury_borth_sn", 20);
            // Only this one-row branch reads personinfo, factorinfo, feebatchinfo,
            // injuryorbirthinfo and feeinfo. When bizinfo has several rows, none of those sets is
            // read.
            if (iRowCount == 1)
            {
                //获取费用批次信息
                iRetVal = m_intSetResultset("feebatchinfo");
                // If feebatchinfo cannot be selected, its count is treated as 0 instead of
                // failing. That sends control to the single-batch path, which still reads
                // business, person, injury/birth and fee data.
                if (iRetVal < 0)
                {
                    iRowCount = 0;
                }
                else
                {
                    iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                }
                // With two or more fee batches, this path fills the batch list but reads no
                // feeinfo, so p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo stays empty. With 0 or 1
                // batches, the else path fills the fee list and leaves the batch list empty.
                if (iRowCount > 1) //该患者存在多个费用批次时，bpp返回结果集中包含该患者业务的基本信息和费用批次列表
                {
                    // bizinfo is selected again because feebatchinfo was the last set selected,
                    // and the read below names bizinfo.
                    m_intSetResultset("bizinfo");
                    // Only total_fee is added here, not serial_no. The business object's
                    // m_str_serial_no is therefore not assigned in this path; each batch row read
                    // further down carries its own serial_no.
                    oOutValString.Add("total_fee", 12);
                    Dictionary<string, string> oOutValByName;
                    iRetVal = m_intGetReturnValueByName("bizinfo", oOutValString, out oOutValByName);
                    if (iRetVal < 0)
                    {
                        LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // A single business object is built from one bizinfo read, matching the single
                    // bizinfo row counted earlier.
                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    objBizInfo.m_str_hjalriria_id = oOutValByName["hjalriria_id"];
                    objBizInfo.m_str_biz_type = oOutValByName["biz_type"];
                    objBizInfo.m_str_center_id = oOutValByName["center_id"];
                    objBizInfo.m_str_indi_id = oOutValByName["indi_id"];
                    objBizInfo.m_str_name = oOutValByName["name"];
                    objBizInfo.m_str_sex = oOutValByName["sex"];
                    objBizInfo.m_str_idcard = oOutValByName["idcard"];
                    objBizInfo.m_str_corp_id = oOutValByName["corp_id"];
                    objBizInfo.m_str_corp_name = oOutValByName["corp_name"];
                    objBizInfo.m_str_treatment_type = oOutValByName["treatment_type"];
                    objBizInfo.m_str_reg_date = oOutValByName["reg_date"];
                    objBizInfo.m_str_reg_staff = oOutValByName["reg_staff"];
                    objBizInfo.m_str_reg_man = oOutValByName["reg_man"];
                    objBizInfo.m_str_reg_flag = oOutValByName["reg_flag"];
                    objBizInfo.m_str_begin_date = oOutValByName["begin_date"];
                    objBizInfo.m_str_reg_info = oOutValByName["reg_info"];
                    objBizInfo.m_str_in_dept = oOutValByName["in_dept"];
                    objBizInfo.m_str_in_dept_name = oOutValByName["in_dept_name"];
                    objBizInfo.m_str_in_area = oOutValByName["in_area"];
                    objBizInfo.m_str_in_area_name = oOutValByName["in_area_name"];
                    objBizInfo.m_str_in_bed = oOutValByName["in_bed"];
                    objBizInfo.m_str_patient_id = oOutValByName["patient_id"];
                    objBizInfo.m_str_in_disease = oOutValByName["in_disease"];
                    objBizInfo.m_str_disease = oOutValByName["disease"];
                    objBizInfo.m_str_ic_flag = oOutValByName["ic_flag"];
                    objBizInfo.m_str_remark = oOutValByName["remark"];
                    objBizInfo.m_str_total_fee = oOutValByName["total_fee"];
                    objBizInfo.m_str_injury_borth_sn = oOutValByName["injury_borth_sn"];
                    p_lstBizInfo.Add(objBizInfo);

                    // If personinfo cannot be selected, the method returns -1 even though
                    // p_lstBizInfo already holds the business object.
                    iRetVal = m_intSetResultset("personinfo");
                    if (iRetVal < 0)
                    {
                        return -1;
                    }
                    iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    // With no person rows, p_objPersonInfo stays null and factorinfo is skipped.
                    // The fee batch and injury/birth sets below are still read.
                    if (iRowCount > 0)
                    {
                        #region 获取个人信息
                        // This field map matches the person map in the single-batch path. Keeping
                        // the two identical keeps both paths filling the same person fields.
                        Dictionary<string, int> oPersonOutValString = new Dictionary<string, int>();
                        oPersonOutValString.Add("indi_id", 20);
                        oPersonOutValString.Add("name", 20);
                        oPersonOutValString.Add("sex", 10);
                        oPersonOutValString.Add("pers_identity", 30);
                        oPersonOutValString.Add("pers_status", 10);
                        oPersonOutValString.Add("office_grade", 3);
                        oPersonOutValString.Add("idcard", 25);
                        oPersonOutValString.Add("telephone", 25);
                        oPersonOutValString.Add("birthday", 10);
                        oPersonOutValString.Add("post_code", 10);
                        oPersonOutValString.Add("corp_id", 20);
                        oPersonOutValString.Add("corp_name", 50);                        
                        Dictionary<string, string> oPersonOutValByName;
                        iRetVal = m_intGetReturnValueByName("personinfo", oPersonOutValString, out oPersonOutValByName);
                        if (iRetVal < 0)
                        {
                            LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        // The row count is read again after the values. The person object is
                        // created only when that count is above zero, and factorinfo's
                        // last_balance is later written into that object.
                        iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (iRowCount > 0)
                        {
                            p_objPersonInfo = new clsGZPJ3PersonInfo();
                            p_objPersonInfo.m_str_indi_id = oPersonOutValByName["indi_id"];
                            p_objPersonInfo.m_str_name = oPersonOutValByName["name"];
                            p_objPersonInfo.m_str_sex = oPersonOutValByName["sex"];
                            p_objPersonInfo.m_str_pers_identity = oPersonOutValByName["pers_identity"];
                            p_objPersonInfo.m_str_pers_status = oPersonOutValByName["pers_status"];
                            p_objPersonInfo.m_str_office_grade = oPersonOutValByName["office_grade"];
                            p_objPersonInfo.m_str_idcard = oPersonOutValByName["idcard"];
                            p_objPersonInfo.m_str_telephone = oPersonOutValByName["telephone"];
                            p_objPersonInfo.m_str_birthday = oPersonOutValByName["birthday"];
                            p_objPersonInfo.m_str_post_code = oPersonOutValByName["post_code"];
                            p_objPersonInfo.m_str_corp_id = oPersonOutValByName["corp_id"];
                            p_objPersonInfo.m_str_corp_name = oPersonOutValByName["corp_name"];

                            // factorinfo is read only after a person object exists, so
                            // last_balance always has a target. If it cannot be selected, -1 is
                            // returned while p_objPersonInfo is already assigned.
                            iRetVal = m_intSetResultset("factorinfo");
                            if (iRetVal < 0)
                            {
                                return -1;
                            }
                            iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                            // With no factor rows, m_str_last_balance keeps whatever value a new
                            // clsGZPJ3PersonInfo starts with.
                            if (iRowCount > 0)
                            {
                                //获取结账信息
                                Dictionary<string, int> oFactorOutValString = new Dictionary<string, int>();
                                oFactorOutValString.Add("last_balance", 12);
                                Dictionary<string, string> oFactorOutValByName;
                                iRetVal = m_intGetReturnValueByName("factorinfo", oFactorOutValString, out oFactorOutValByName);
                                if (iRetVal < 0)
                                {
                                    LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                                    return -1;
                                }
                                p_objPersonInfo.m_str_last_balance = oFactorOutValByName["last_balance"];
                            }
                            #endregion
                        }                        
                    }
                    //获取费用批次信息结果集
                    m_intSetResultset("feebatchinfo");
                    // No row count guard is needed before this loop, because this path runs only
                    // when feebatchinfo counted more than one row. The do-while reads the row the
                    // set is on before calling nextrow, and stops once nextrow returns 0 or less.
                    // With three batches it reads once, nextrow succeeds twice, and the third call
                    // ends the loop, adding three entries.
                    Dictionary<string, int> oOutValString2 = new Dictionary<string, int>();
                    //获取费用批次
                    oOutValString2.Add("hjalriria_id", 20);
                    oOutValString2.Add("serial_no", 20);
                    oOutValString2.Add("indi_id", 18);
                    oOutValString2.Add("name", 30);
                    oOutValString2.Add("fee_batch", 10);
                    oOutValString2.Add("sum_fee", 10);
                    do
                    {
                        Dictionary<string, string> oOutValByName2;
                        //根据输入的参数Key描述获取对应的值
                        iRetVal = m_intGetReturnValueByName("feebatchinfo", oOutValString2, out oOutValByName2);
                        if (iRetVal < 0)
                        {
                            LogErr("获取feebatchinfo费用批次信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        clsGZPJ3MZChargeReturnOutParaFeebatchInfo objFeebatchInfo = new clsGZPJ3MZChargeReturnOutParaFeebatchInfo();
                        objFeebatchInfo.m_str_hjalriria_id = oOutValByName2["hjalriria_id"];
                        objFeebatchInfo.m_str_serial_no = oOutValByName2["serial_no"];
                        objFeebatchInfo.m_str_indi_id = oOutValByName2["indi_id"];
                        objFeebatchInfo.m_str_name = oOutValByName2["name"];
                        objFeebatchInfo.m_str_fee_batch = oOutValByName2["fee_batch"];
                        objFeebatchInfo.m_str_sum_fee = oOutValByName2["sum_fee"];
                        p_lstChargeReturnOutParaFeebatchInfo.Add(objFeebatchInfo);
                    }
                    while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                    //获取工伤生育认定结果集
                    iRetVal = m_intSetResultset("injuryorbirthinfo");
                    if (iRetVal < 0)
                    {
                        return -1;
                    }
                    iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    // This count guard matters because the do-while reads before it tests nextrow.
                    // Without the guard, an empty set would still be read once.
                    if (iRowCount > 0)
                    {
                        Dictionary<string, int> oOutValString4 = new Dictionary<string, int>();
                        oOutValString4.Add("indi_id", 18);
                        oOutValString4.Add("serial_wi", 18);
                        oOutValString4.Add("begin_date", 10);
                        oOutValString4.Add("end_date", 10);
                        do
                        {
                            Dictionary<string, string> oOutValByName4;
                            //根据输入的参数Key描述获取对应的值
                            iRetVal = m_intGetReturnValueByName("injuryorbirthinfo", oOutValString4, out oOutValByName4);
                            if (iRetVal < 0)
                            {
                                LogErr("获取injuryorbirthinfo工伤认定信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            clsGZPJ3MZGSInjuryorbirthInfo objInjuryorbirthInfo = new clsGZPJ3MZGSInjuryorbirthInfo();
                            objInjuryorbirthInfo.m_str_indi_id = oOutValByName4["indi_id"];
                            objInjuryorbirthInfo.m_str_serial_wi = oOutValByName4["serial_wi"];
                            objInjuryorbirthInfo.m_str_begin_date = oOutValByName4["begin_date"];
                            objInjuryorbirthInfo.m_str_end_date = oOutValByName4["end_date"];
                            p_lstInjuryorbirthInfo.Add(objInjuryorbirthInfo);
                        }
                        while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                    }
                }
                else //该患者仅存在唯一费用批次时,bpp服务返回结果集中包含该患者业务的基本信息、费用批次信息、费用列表。 
                {
                    //获取bizinfo门诊业务信息结果集
                    m_intSetResultset("bizinfo");
                    // Both total_fee and serial_no are requested here, unlike the multi-batch
                    // path, so the business object's m_str_serial_no is filled.
                    oOutValString.Add("total_fee", 12);
                    oOutValString.Add("serial_no", 18);
                    Dictionary<string, string> oOutValByName;
                    //根据输入的参数Key描述获取对应的值
                    iRetVal = m_intGetReturnValueByName("bizinfo", oOutValString, out oOutValByName);
                    if (iRetVal < 0)
                    {
                        LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    objBizInfo.m_str_hjalriria_id = oOutValByName["hjalriria_id"];
                    objBizInfo.m_str_serial_no = oOutValByName["serial_no"];
                    objBizInfo.m_str_biz_type = oOutValByName["biz_type"];
                    objBizInfo.m_str_center_id = oOutValByName["center_id"];
                    objBizInfo.m_str_indi_id = oOutValByName["indi_id"];
                    objBizInfo.m_str_name = oOutValByName["name"];
                    objBizInfo.m_str_sex = oOutValByName["sex"];
                    objBizInfo.m_str_idcard = oOutValByName["idcard"];
                    objBizInfo.m_str_corp_id = oOutValByName["corp_id"];
                    objBizInfo.m_str_corp_name = oOutValByName["corp_name"];
                    objBizInfo.m_str_treatment_type = oOutValByName["treatment_type"];
                    objBizInfo.m_str_reg_date = oOutValByName["reg_date"];
                    objBizInfo.m_str_reg_staff = oOutValByName["reg_staff"];
                    objBizInfo.m_str_reg_man = oOutValByName["reg_man"];
                    objBizInfo.m_str_reg_flag = oOutValByName["reg_flag"];
                    objBizInfo.m_str_begin_date = oOutValByName["begin_date"];
                    objBizInfo.m_str_reg_info = oOutValByName["reg_info"];
                    objBizInfo.m_str_in_dept = oOutValByName["in_dept"];
                    objBizInfo.m_str_in_dept_name = oOutValByName["in_dept_name"];
                    objBizInfo.m_str_in_area = oOutValByName["in_area"];
                    objBizInfo.m_str_in_area_name = oOutValByName["in_area_name"];
                    objBizInfo.m_str_in_bed = oOutValByName["in_bed"];
                    objBizInfo.m_str_patient_id = oOutValByName["patient_id"];
                    objBizInfo.m_str_in_disease = oOutValByName["in_disease"];
                    objBizInfo.m_str_disease = oOutValByName["disease"];
                    objBizInfo.m_str_ic_flag = oOutValByName["ic_flag"];
                    objBizInfo.m_str_remark = oOutValByName["remark"];
                    objBizInfo.m_str_total_fee = oOutValByName["total_fee"];
                    objBizInfo.m_str_injury_borth_sn = oOutValByName["injury_borth_sn"];
                    p_lstBizInfo.Add(objBizInfo);
                    //获取个人信息结果集
                    iRetVal = m_intSetResultset("personinfo");
                    if (iRetVal < 0)
                    {
                        return -1;
                    }
                    iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    if (iRowCount > 0)
                    {
                        // Same person fields and integers as in the multi-batch path.
                        Dictionary<string, int> oOutValString3 = new Dictionary<string, int>();
                        oOutValString3.Add("indi_id", 20);
                        oOutValString3.Add("name", 20);
                        oOutValString3.Add("sex", 10);
                        oOutValString3.Add("pers_identity", 30);
                        oOutValString3.Add("pers_status", 10);
                        oOutValString3.Add("office_grade", 3);
                        oOutValString3.Add("idcard", 25);
                        oOutValString3.Add("telephone", 25);
                        oOutValString3.Add("birthday", 10);
                        oOutValString3.Add("post_code", 10);
                        oOutValString3.Add("corp_id", 20);
                        oOutValString3.Add("corp_name", 50);
                        Dictionary<string, string> oOutValByName3;
                        //根据输入的参数Key描述获取对应的值
                        iRetVal = m_intGetReturnValueByName("personinfo", oOutValString3, out oOutValByName3);
                        if (iRetVal < 0)
                        {
                            LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }

                        // As in the other path, the person object is created only when this second
                        // count is above zero. factorinfo is read only after that.
                        iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (iRowCount > 0)
                        {
                            p_objPersonInfo = new clsGZPJ3PersonInfo();
                            p_objPersonInfo.m_str_indi_id = oOutValByName3["indi_id"];
                            p_objPersonInfo.m_str_name = oOutValByName3["name"];
                            p_objPersonInfo.m_str_sex = oOutValByName3["sex"];
                            p_objPersonInfo.m_str_pers_identity = oOutValByName3["pers_identity"];
                            p_objPersonInfo.m_str_pers_status = oOutValByName3["pers_status"];
                            p_objPersonInfo.m_str_office_grade = oOutValByName3["office_grade"];
                            p_objPersonInfo.m_str_idcard = oOutValByName3["idcard"];
                            p_objPersonInfo.m_str_telephone = oOutValByName3["telephone"];
                            p_objPersonInfo.m_str_birthday = oOutValByName3["birthday"];
                            p_objPersonInfo.m_str_post_code = oOutValByName3["post_code"];
                            p_objPersonInfo.m_str_corp_id = oOutValByName3["corp_id"];
                            p_objPersonInfo.m_str_corp_name = oOutValByName3["corp_name"];

                            // A failure to select factorinfo returns -1 with the person object
                            // already assigned to the out value.
                            iRetVal = m_intSetResultset("factorinfo");
                            if (iRetVal < 0)
                            {
                                return -1;
                            }
                            iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                            if (iRowCount > 0)
                            {
                                //获取结账信息
                                Dictionary<string, int> oFactorOutValString = new Dictionary<string, int>();
                                oFactorOutValString.Add("last_balance", 12);
                                Dictionary<string, string> oFactorOutValByName;
                                iRetVal = m_intGetReturnValueByName("factorinfo", oFactorOutValString, out oFactorOutValByName);
                                if (iRetVal < 0)
                                {
                                    LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                                    return -1;
                                }
                                p_objPersonInfo.m_str_last_balance = oFactorOutValByName["last_balance"];
                            }
                        }                        
                    }                    
                    //获取工伤生育信息结果集
                    iRetVal = m_intSetResultset("injuryorbirthinfo");
                    if (iRetVal < 0)
                    {
                        return -1;
                    }
                    iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    // Guard needed because the do-while below reads the current row before testing
                    // nextrow.
                    if (iRowCount > 0)
                    {
                        Dictionary<string, int> oOutValString5 = new Dictionary<string, int>();
                        oOutValString5.Add("indi_id", 18);
                        oOutValString5.Add("serial_wi", 18);
                        oOutValString5.Add("begin_date", 10);
                        oOutValString5.Add("end_date", 10);
                        do
                        {
                            Dictionary<string, string> oOutValByName5;
                            //根据输入的参数Key描述获取对应的值
                            iRetVal = m_intGetReturnValueByName("injuryorbirthinfo", oOutValString5, out oOutValByName5);
                            if (iRetVal < 0)
                            {
                                LogErr("获取injuryorbirthinfo工伤认定信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            clsGZPJ3MZGSInjuryorbirthInfo objInjuryorbirthInfo = new clsGZPJ3MZGSInjuryorbirthInfo();
                            objInjuryorbirthInfo.m_str_indi_id = oOutValByName5["indi_id"];
                            objInjuryorbirthInfo.m_str_serial_wi = oOutValByName5["serial_wi"];
                            objInjuryorbirthInfo.m_str_begin_date = oOutValByName5["begin_date"];
                            objInjuryorbirthInfo.m_str_end_date = oOutValByName5["end_date"];
                            p_lstInjuryorbirthInfo.Add(objInjuryorbirthInfo);
                        }
                        while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                    }
                    
                    //获取费用信息结果集
                    iRetVal = m_intSetResultset("feeinfo");
                    if (iRetVal < 0)
                    {
                        return -1;
                    }
                    iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    if (iRowCount > 0)
                    {
                        // The name oOutValString3 can be declared again because the earlier
                        // declaration sits in the separate personinfo block, which has already
                        // closed.
                        Dictionary<string, int> oOutValString3 = new Dictionary<string, int>();
                        oOutValString3.Add("hjalriria_id", 20);
                        oOutValString3.Add("serial_no", 16);
                        oOutValString3.Add("fee_batch", 5);
                        oOutValString3.Add("serial_fee", 9);
                        oOutValString3.Add("stat_type", 3);
                        oOutValString3.Add("medi_item_type", 1);
                        oOutValString3.Add("item_code", 20);
                        oOutValString3.Add("item_name", 50);
                        oOutValString3.Add("his_item_code", 20);
                        oOutValString3.Add("his_item_name", 50);
                        oOutValString3.Add("fee_date", 10);
                        oOutValString3.Add("model", 30);
                        oOutValString3.Add("factory", 50);
                        oOutValString3.Add("standard", 30);
                        oOutValString3.Add("unit", 20);
                        oOutValString3.Add("price", 9);
                        oOutValString3.Add("money", 9);
                        oOutValString3.Add("reduce_money", 9);
                        oOutValString3.Add("usage_flag", 1);
                        oOutValString3.Add("recipe_no", 20);
                        oOutValString3.Add("doctor_no", 8);
                        oOutValString3.Add("doctor_name", 10);
                        oOutValString3.Add("input_date", 50);
                        oOutValString3.Add("input_staff", 100);
                        oOutValString3.Add("dosage", 12);
                        // Each fee row becomes one clsGZPJ3MZChargeReturnOutParaFeeInfo, in row
                        // order. If a read fails partway through, -1 is returned and the rows read
                        // so far stay in the list.
                        do
                        {
                            Dictionary<string, string> oOutValByName3;
                            //根据输入的参数Key描述获取对应的值
                            iRetVal = m_intGetReturnValueByName("feeinfo", oOutValString3, out oOutValByName3);
                            if (iRetVal < 0)
                            {
                                LogErr("获取feeinfo费用信息失败！:" + m_strCurErrMsg + "Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            clsGZPJ3MZChargeReturnOutParaFeeInfo objFeeInfo = new clsGZPJ3MZChargeReturnOutParaFeeInfo();
                            objFeeInfo.m_str_hjalriria_id = oOutValByName3["hjalriria_id"];
                            objFeeInfo.m_str_serial_no = oOutValByName3["serial_no"];
                            objFeeInfo.m_str_fee_batch = oOutValByName3["fee_batch"];
                            objFeeInfo.m_str_serial_fee = oOutValByName3["serial_fee"];
                            objFeeInfo.m_str_stat_type = oOutValByName3["stat_type"];
                            objFeeInfo.m_str_medi_item_type = oOutValByName3["medi_item_type"];
                            objFeeInfo.m_str_item_code = oOutValByName3["item_code"];
                            objFeeInfo.m_str_item_name = oOutValByName3["item_name"];
                            objFeeInfo.m_str_his_item_code = oOutValByName3["his_item_code"];
                            objFeeInfo.m_str_his_item_name = oOutValByName3["his_item_name"];
                            objFeeInfo.m_str_fee_date = oOutValByName3["fee_date"];
                            objFeeInfo.m_str_model = oOutValByName3["model"];
                            objFeeInfo.m_str_factory = oOutValByName3["factory"];
                            objFeeInfo.m_str_standard = oOutValByName3["standard"];
                            objFeeInfo.m_str_unit = oOutValByName3["unit"];
                            objFeeInfo.m_str_price = oOutValByName3["price"];
                            objFeeInfo.m_str_money = oOutValByName3["money"];
                            objFeeInfo.m_str_reduce_money = oOutValByName3["reduce_money"];
                            objFeeInfo.m_str_usage_flag = oOutValByName3["usage_flag"];
                            objFeeInfo.m_str_recipe_no = oOutValByName3["recipe_no"];
                            objFeeInfo.m_str_doctor_no = oOutValByName3["doctor_no"];
                            objFeeInfo.m_str_doctor_name = oOutValByName3["doctor_name"];
                            objFeeInfo.m_str_input_date = oOutValByName3["input_date"];
                            objFeeInfo.m_str_input_staff = oOutValByName3["input_staff"];
                            objFeeInfo.m_str_dosage = oOutValByName3["dosage"];
                            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo.Add(objFeeInfo);
                        }
                        while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                    }
                }
            }
            else if (iRowCount > 1) //数据集中存在多个患者业务需要确认,bpp服务仅返回可能匹配上的患者业务信息，不返回费用批次与费用详情
            {
                //为多条记录添加流水号参数
                oOutValString.Add("serial_no", 18);
                // The loop starts on the row bizinfo was left on when it was selected, and it
                // needs no guard because this path requires more than one row.
                do
                {
                    Dictionary<string, string> oOutValByName;
                    //根据输入的参数Key描述获取对应的值
                    iRetVal = m_intGetReturnValueByName("bizinfo", oOutValString, out oOutValByName);
                    if (iRetVal < 0)
                    {
                        LogErr("获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    objBizInfo.m_str_hjalriria_id = oOutValByName["hjalriria_id"];
                    objBizInfo.m_str_serial_no = oOutValByName["serial_no"];
                    objBizInfo.m_str_biz_type = oOutValByName["biz_type"];
                    objBizInfo.m_str_center_id = oOutValByName["center_id"];
                    objBizInfo.m_str_indi_id = oOutValByName["indi_id"];
                    objBizInfo.m_str_name = oOutValByName["name"];
                    objBizInfo.m_str_sex = oOutValByName["sex"];
                    objBizInfo.m_str_idcard = oOutValByName["idcard"];
                    objBizInfo.m_str_corp_id = oOutValByName["corp_id"];
                    objBizInfo.m_str_corp_name = oOutValByName["corp_name"];
                    objBizInfo.m_str_treatment_type = oOutValByName["treatment_type"];
                    objBizInfo.m_str_reg_date = oOutValByName["reg_date"];
                    objBizInfo.m_str_reg_staff = oOutValByName["reg_staff"];
                    objBizInfo.m_str_reg_man = oOutValByName["reg_man"];
                    objBizInfo.m_str_reg_flag = oOutValByName["reg_flag"];
                    objBizInfo.m_str_begin_date = oOutValByName["begin_date"];
                    objBizInfo.m_str_reg_info = oOutValByName["reg_info"];
                    objBizInfo.m_str_in_dept = oOutValByName["in_dept"];
                    objBizInfo.m_str_in_dept_name = oOutValByName["in_dept_name"];
                    objBizInfo.m_str_in_area = oOutValByName["in_area"];
                    objBizInfo.m_str_in_area_name = oOutValByName["in_area_name"];
                    objBizInfo.m_str_in_bed = oOutValByName["in_bed"];
                    objBizInfo.m_str_patient_id = oOutValByName["patient_id"];
                    objBizInfo.m_str_in_disease = oOutValByName["in_disease"];
                    objBizInfo.m_str_disease = oOutValByName["disease"];
                    objBizInfo.m_str_ic_flag = oOutValByName["ic_flag"];
                    objBizInfo.m_str_remark = oOutValByName["remark"];
                    objBizInfo.m_str_injury_borth_sn = oOutValByName["injury_borth_sn"];
                    p_lstBizInfo.Add(objBizInfo);
                } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
            }
            // Reached from every bizinfo outcome that did not fail, including zero rows. A caller
            // must inspect the lists and p_objPersonInfo to learn what was found.
            return 1;
        }
        /// <summary>
        /// 门诊工伤结算确认与保存 BIZH131104
        /// </summary>
        /// <param name="p_objChargeReturnSaveInParaInfo">写入参数定义</param>
        /// <param name="p_objInjuryorbirthInfo">工伤生育认定信息</param>
        /// <param name="p_lstFeeInfo">写入参数费用信息列表</param>
        /// <param name="p_str_serial_no">返回流水号</param>
        /// <param name="p_objRegisterOutParaPayInfo">医保结算信息返回信息</param>
        /// <returns>如果成功返回1，否则返回-1</returns>
        public int m_MZGS_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo p_objChargeReturnSaveInParaInfo,
            clsGZPJ3MZGSInjuryorbirthInfo p_objInjuryorbirthInfo,
            List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_str_serial_no, 
            out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // On -1 the serial number is "" and the pay info is null. On 1 they can still be ""
            // and null when the corresponding result sets have no rows.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            string strApiFuncNo = "BIZH131104";//门诊工伤结算确认与保存
            Dictionary<string, string> oInputArgValues = new Dictionary<string, string>();
            // center_id, hjalriria_id, biz_type and treatment_type come from instance fields; the
            // other scalar values come from p_objChargeReturnSaveInParaInfo. A null argument
            // object throws NullReferenceException when its first member is read.
            oInputArgValues.Add("Oper_flag", "3");
            oInputArgValues.Add("center_id", m_strCenterID);
            oInputArgValues.Add("hjalriria_id", m_strHjalririaID);
            oInputArgValues.Add("serial_no", p_objChargeReturnSaveInParaInfo.m_str_serial_no);
            oInputArgValues.Add("indi_id", p_objChargeReturnSaveInParaInfo.m_str_indi_id);
            oInputArgValues.Add("biz_type", m_strBizType);
            oInputArgValues.Add("treatment_type", m_strTreatmentType);
            oInputArgValues.Add("fee_batch", p_objChargeReturnSaveInParaInfo.m_str_fee_batch);
            oInputArgValues.Add("reg_staff", p_objChargeReturnSaveInParaInfo.m_str_reg_staff);
            oInputArgValues.Add("reg_man", p_objChargeReturnSaveInParaInfo.m_str_reg_man);
            oInputArgValues.Add("save_flag", p_objChargeReturnSaveInParaInfo.m_str_save_flag);
            oInputArgValues.Add("reg_date", p_objChargeReturnSaveInParaInfo.m_str_reg_date);
            // p_objInjuryorbirthInfo must not be null. Its m_str_serial_wi, for example from an
            // entry in the lookup's injury/birth list, is sent as injuryorbirth_serial.
            oInputArgValues.Add("injuryorbirth_serial", p_objInjuryorbirthInfo.m_str_serial_wi);
            // Left null when there are no fee rows, so m_intDoFunction then receives no array data
            // at all rather than an empty feeinfo list.
            Dictionary<string, List<Dictionary<string, string>>> oToBPPArrayValues = null;
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            {
                oToBPPArrayValues = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> lstFeeInfo = new List<Dictionary<string, string>>();
                Dictionary<string, string> oFeeInfo;
                // Each fee object becomes one dictionary of 18 keys, added in list order, so two
                // fee items give a two-element list under "feeinfo". range_flag is the only key
                // whose source field, m_str_limitdrugstate, has a different name.
                foreach (clsGZPJ3RegisterInParaFeeInfo objFeeInfo in p_lstFeeInfo)
                {
                    oFeeInfo = new Dictionary<string, string>();
                    oFeeInfo.Add("medi_item_type", objFeeInfo.m_str_medi_item_type);
                    oFeeInfo.Add("his_item_code", objFeeInfo.m_str_his_item_code);
                    oFeeInfo.Add("his_item_name", objFeeInfo.m_str_his_item_name);
                    oFeeInfo.Add("model", objFeeInfo.m_str_model);
                    oFeeInfo.Add("factory", objFeeInfo.m_str_factory);
                    oFeeInfo.Add("standard", objFeeInfo.m_str_standard);
                    oFeeInfo.Add("fee_date", objFeeInfo.m_str_fee_date);
                    oFeeInfo.Add("input_date", objFeeInfo.m_str_input_date);
                    oFeeInfo.Add("unit", objFeeInfo.m_str_unit);

                    oFeeInfo.Add("price", objFeeInfo.m_str_price);
                    oFeeInfo.Add("dosage", objFeeInfo.m_str_dosage);
                    oFeeInfo.Add("money", objFeeInfo.m_str_money);
                    oFeeInfo.Add("recipe_no", objFeeInfo.m_str_recipe_no);
                    oFeeInfo.Add("doctor_no", objFeeInfo.m_str_doctor_no);
                    oFeeInfo.Add("doctor_name", objFeeInfo.m_str_doctor_name);
                    oFeeInfo.Add("hos_serial", objFeeInfo.m_str_hos_serial);
                    oFeeInfo.Add("opp_serial_fee", objFeeInfo.m_str_opp_serial_fee);
                    oFeeInfo.Add("range_flag", objFeeInfo.m_str_limitdrugstate);
                    lstFeeInfo.Add(oFeeInfo);
                }
                oToBPPArrayValues.Add("feeinfo", lstFeeInfo);
            }
            // A failure here returns -1 before any result set is read, so p_str_serial_no stays ""
            // and the pay info stays null.
            if (m_intDoFunction(strApiFuncNo, oInputArgValues, oToBPPArrayValues) < 0)
            {
                return -1;
            }
            //获取bizinfo门诊业务信息结果集 
            int iRetVal = m_intSetResultset("bizinfo");
            if (iRetVal < 0)
            {
                return -1;
            }
            int iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // Only serial_no is requested from bizinfo. With zero rows, p_str_serial_no stays ""
            // and the method still goes on to read payinfo.
            if (iRowCount > 0)
            {
                Dictionary<string, int> oOutValString2 = new Dictionary<string, int>();
                oOutValString2.Add("serial_no", 18);
                Dictionary<string, string> oOutValByName2;
                iRetVal = m_intGetReturnValueByName("bizinfo", oOutValString2, out oOutValByName2);
                if (iRetVal < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                p_str_serial_no = oOutValByName2["serial_no"];
            }

            //获取payinfo支付信息结果集
            iRetVal = m_intSetResultset("payinfo");
            if (iRetVal < 0)
            {
                return -1;
            }
            iRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // The pay info object is created only when payinfo has rows. Otherwise the method
            // returns 1 with p_objRegisterOutParaPayInfo still null, so a caller reading it after
            // a 1 needs a null check.
            if (iRowCount > 0)
            {
                Dictionary<string, int> oOutValString2 = new Dictionary<string, int>();

                // Sixteen fields are read from the current payinfo row and copied into the
                // same-named m_str_ members. Any further payinfo rows are not read.
                oOutValString2.Add("hjalriria_id", 20);
                oOutValString2.Add("serial_no", 18);
                oOutValString2.Add("zyzje", 12);
                oOutValString2.Add("sbzfje", 12);
                oOutValString2.Add("zhzfje", 12);
                oOutValString2.Add("bfxmzfje", 12);
                oOutValString2.Add("qfje", 12);
                oOutValString2.Add("grzfje1", 12);
                oOutValString2.Add("grzfje2", 12);
                oOutValString2.Add("grzfje3", 12);
                oOutValString2.Add("cxzfje", 12);
                oOutValString2.Add("yyfdje", 12);
                oOutValString2.Add("cash_pay_com", 12);
                oOutValString2.Add("acct_pay_com", 12);
                oOutValString2.Add("cash_pay_own", 12);
                oOutValString2.Add("acct_pay_own", 12);

                Dictionary<string, string> oOutValByName2;
                iRetVal = m_intGetReturnValueByName("payinfo", oOutValString2, out oOutValByName2);
                if (iRetVal < 0)
                {
                    LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = oOutValByName2["hjalriria_id"];
                p_objRegisterOutParaPayInfo.m_str_serial_no = oOutValByName2["serial_no"];
                p_objRegisterOutParaPayInfo.m_str_zyzje = oOutValByName2["zyzje"];
                p_objRegisterOutParaPayInfo.m_str_sbzfje = oOutValByName2["sbzfje"];
                p_objRegisterOutParaPayInfo.m_str_zhzfje = oOutValByName2["zhzfje"];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = oOutValByName2["bfxmzfje"];
                p_objRegisterOutParaPayInfo.m_str_qfje = oOutValByName2["qfje"];
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = oOutValByName2["grzfje1"];
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = oOutValByName2["grzfje2"];
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = oOutValByName2["grzfje3"];
                p_objRegisterOutParaPayInfo.m_str_cxzfje = oOutValByName2["cxzfje"];
                p_objRegisterOutParaPayInfo.m_str_yyfdje = oOutValByName2["yyfdje"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = oOutValByName2["cash_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = oOutValByName2["acct_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = oOutValByName2["cash_pay_own"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = oOutValByName2["acct_pay_own"];
            }
            // Returned both when the pay info was filled and when payinfo had no rows.
            return 1;
        }

        /// <summary>
        /// 门诊工伤撤销获取患者信息
        /// </summary>
        /// <param name="p_strSerialno">流水号</param>
        /// <param name="p_lstBizInfo">门诊业务信息</param>
        /// <param name="p_objPersonInfo">个人信息</param>
        /// <param name="p_objInjuryorbirthInfo">工伤生育认定信息</param>
        /// <returns>如果成功返回1，否则返回-1</returns>
        public int m_MZGS_Cancel_GetPatientBySerialNo(string p_strSerialno,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZGSInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            // These defaults are replaced by the out values of the call below, whatever it
            // returns.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;
            // Two-element array with the parameter name at index 0 and its value at index 1, the
            // same layout m_MZGS_ChargeReturn_GetPatientInfo reads. Here the name is fixed to
            // serial_no.
            string[] strSerialParaName = new string[] { "serial_no", p_strSerialno };
            // The result code and all three outputs come straight from
            // m_MZGS_Charge_GetPatientInfo, which is given no fee batch. Whatever it returns is
            // passed back unchanged.
            return m_MZGS_Charge_GetPatientInfo(strSerialParaName,
                 out p_lstBizInfo, out p_objPersonInfo,
                 out p_objInjuryorbirthInfo);
        }
    }
}
