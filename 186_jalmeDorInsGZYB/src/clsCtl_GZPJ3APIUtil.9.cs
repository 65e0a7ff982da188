/*
 * Looks up and refunds outpatient maternity charges through a function-call interface. Each method
 * builds a dictionary of named input values and runs a named function through m_intDoFunction. It
 * then reads named result sets row by row into entity objects that are returned through out
 * parameters. m_MZSY_ChargeReturn_GetPatientInfo runs a query and, depending on how many business
 * and fee-batch rows come back, fills business, person, fee-batch, certification and fee-item
 * outputs. m_MZSY_ChargeReturn_ComputeAndSave sends the refund with its fee lines and reads back a
 * serial number and a payment entity, while the two Cancel methods wrap a patient lookup keyed by
 * serial number or by identifier. The shown methods call m_intBeforeDoFunction first, return -1 on
 * a failed step and 1 otherwise, and select a result set with m_intSetResultset before counting or
 * reading its rows on the shared handle m_intPinterface.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

using System.Xml.Serialization;




namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        #region 门诊生育异地直接病分割
        /// <summary>
        /// 门诊生育异地直接病退费获取病人信息
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue"></param>
        /// <param name="p_str_fee_batch"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo"></param>
        /// <param name="p_lstInjuryorbirthInfo"></param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo"></param>
        /// <returns></returns>
        private int m_MZSY_ChargeReturn_GetPatientInfo(string[] p_strFirstParaNameAndValue, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // Every out parameter is set before any work, so an early -1 still leaves four empty
            // lists and a null person. The shape of a successful result depends on row counts.
            // Zero bizinfo rows gives 1 with everything empty. More than one bizinfo row fills
            // only p_lstBizInfo. Exactly one bizinfo row fills the business, person and
            // certification outputs, plus either the fee batches or the fee items depending on the
            // feebatchinfo count.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = new List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo>();
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = new List<clsGZPJ3MZChargeReturnOutParaFeeInfo>();
            p_lstInjuryorbirthInfo = new List<clsGZPJ3MZSYInjuryorbirthInfo>();

            // If the pre-call check fails, nothing is sent and the method returns -1 with the
            // empty outputs set above.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            // Name of the single function run by this method; every result set read below comes
            // from this one call, so no second call is made.
            string tempFunName = "BIZH131102";//费用查询结算
            Dictionary<string, string> tempFirstPara = new Dictionary<string, string>();
            // The caller's array supplies the lookup name and value, for example {"indi_id", "X"}
            // or {"serial_no", "Y"}. It needs at least two elements, and its name must differ from
            // the four fixed keys added next, because Dictionary.Add throws on a duplicate key.
            tempFirstPara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            // The other four entries are the query flag, m_strBizType, m_strHjalririaID and the
            // batch passed by the caller, so the dictionary always holds five entries when sent.
            tempFirstPara.Add("oper_flag", "3");//查询
            tempFirstPara.Add("biz_type", m_strBizType);//门诊生育
            tempFirstPara.Add("hjalriria_id", this.m_strHjalririaID);
            tempFirstPara.Add("fee_batch", p_str_fee_batch);

            // The list argument is null because this query sends no rows, unlike
            // m_MZSY_ChargeReturn_ComputeAndSave, which passes its fee lines here.
            if (m_intDoFunction(tempFunName, tempFirstPara, null) < 0)
            {
                return -1;
            }

            // The first dictionary names the fields to read, each with an integer. The second
            // receives the values read, under the same names.
            Dictionary<string, int> tempBizInfoParaTypeLenth = null;
            Dictionary<string, string> tempBizInfoOutPutValue = null;

            // bizinfo is selected first because its row count decides which of the three result
            // paths runs.
            int iFunResult = m_intSetResultset("bizinfo");
            if (iFunResult < 0)
            {
                return -1;
            }
            // With exactly 1 row the method goes on to check fee batches. With more than 1 it
            // lists every business record. With 0 it skips both branches and returns 1 with empty
            // outputs.
            int tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // Field list shared by every path. total_fee and serial_no are added later, only in
            // the branch that needs them, so each key is added once per call and Dictionary.Add
            // never sees a duplicate.
            tempBizInfoParaTypeLenth = new Dictionary<string, int>();
            tempBizInfoParaTypeLenth.Add("hjalriria_id", 20);
            tempBizInfoParaTypeLenth.Add("biz_type", 2);
            tempBizInfoParaTypeLenth.Add("center_id", 6);
            tempBizInfoParaTypeLenth.Add("indi_id", 20);
            tempBizInfoParaTypeLenth.Add("name", 20);
            tempBizInfoParaTypeLenth.Add("sex", 1);
            tempBizInfoParaTypeLenth.Add("idcard", 25);
            tempBizInfoParaTypeLenth.Add("corp_id", 20);
            tempBizInfoParaTypeLenth.Add("corp_name", 50);
            tempBizInfoParaTypeLenth.Add("treatment_type", 6);
            tempBizInfoParaTypeLenth.Add("reg_date", 8);
            tempBizInfoParaTypeLenth.Add("reg_staff", 8);
            tempBizInfoParaTypeLenth.Add("reg_man", 10);
            tempBizInfoParaTypeLenth.Add("reg_flag", 1);
            tempBizInfoParaTypeLenth.Add("begin_date", 8);
            tempBizInfoParaTypeLenth.Add("reg_info", 10);
            tempBizInfoParaTypeLenth.Add("in_dept", 10);
            tempBizInfoParaTypeLenth.Add("in_dept_name", 20);
            tempBizInfoParaTypeLenth.Add("in_area", 10);
            tempBizInfoParaTypeLenth.Add("in_area_name", 20);
            tempBizInfoParaTypeLenth.Add("in_bed", 10);
            tempBizInfoParaTypeLenth.Add("patient_id", 20);
            tempBizInfoParaTypeLenth.Add("in_disease", 20);
            tempBizInfoParaTypeLenth.Add("disease", 1000);
            tempBizInfoParaTypeLenth.Add("ic_flag", 1);
            tempBizInfoParaTypeLenth.Add("remark", 500);
            tempBizInfoParaTypeLenth.Add("injury_borth_sn", 20);
            // Exactly one business record: the fee-batch count now decides whether the method
            // returns batches or fee items.
            if (tempRowCount == 1)
            {
                // Selecting feebatchinfo moves the handle away from bizinfo, which is why both
                // inner branches reselect bizinfo before reading it.
                iFunResult = m_intSetResultset("feebatchinfo");
                if (iFunResult < 0)
                {
                    // A failed selection is treated as zero batches rather than an error. Control
                    // then falls to the else path, which reads bizinfo with serial_no and then the
                    // feeinfo items.
                    tempRowCount = 0;

                }
                else
                {
                    // This count is compared only against 1, so 0 and 1 both lead to the fee-item
                    // path.
                    tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                }

                // More than one batch: the method returns the business record, person, every batch
                // row and certification rows, but no fee items. For example, 3 batch rows give 3
                // entries in p_lstChargeReturnOutParaFeebatchInfo, and
                // p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo stays empty.
                if (tempRowCount > 1)//大于1说明一个查不到。需要手工录入一个
                {
                    // Reselects bizinfo because the handle is still on feebatchinfo from the count
                    // above.
                    m_intSetResultset("bizinfo");
                    // In this path bizinfo is read with total_fee but without serial_no, so
                    // m_str_serial_no is not assigned on the entity built below.
                    tempBizInfoParaTypeLenth.Add("total_fee", 12);
                    // Reads the current bizinfo row into tempBizInfoOutPutValue. A negative result
                    // logs m_strCurErrMsg and returns -1 with p_lstBizInfo still empty.
                    iFunResult = m_intGetReturnValueByName("bizinfo", tempBizInfoParaTypeLenth, out tempBizInfoOutPutValue);
                    if (iFunResult < 0)
                    {
                        this.LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    #region 增加BizInfo到List

                    // Copies each field read into the business entity by the same name. Only the
                    // current row is read, matching the bizinfo row count of 1 checked earlier.
                    clsGZPJ3MZChargeGetOutParaBizInfo tempObjBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    tempObjBizInfo.m_str_hjalriria_id = tempBizInfoOutPutValue["hjalriria_id"];
                    tempObjBizInfo.m_str_biz_type = tempBizInfoOutPutValue["biz_type"];
                    tempObjBizInfo.m_str_center_id = tempBizInfoOutPutValue["center_id"];
                    tempObjBizInfo.m_str_indi_id = tempBizInfoOutPutValue["indi_id"];
                    tempObjBizInfo.m_str_name = tempBizInfoOutPutValue["name"];
                    tempObjBizInfo.m_str_sex = tempBizInfoOutPutValue["sex"];
                    tempObjBizInfo.m_str_idcard = tempBizInfoOutPutValue["idcard"];
                    tempObjBizInfo.m_str_corp_id = tempBizInfoOutPutValue["corp_id"];
                    tempObjBizInfo.m_str_corp_name = tempBizInfoOutPutValue["corp_name"];
                    tempObjBizInfo.m_str_treatment_type = tempBizInfoOutPutValue["treatment_type"];
                    tempObjBizInfo.m_str_reg_date = tempBizInfoOutPutValue["reg_date"];
                    tempObjBizInfo.m_str_reg_staff = tempBizInfoOutPutValue["reg_staff"];
                    tempObjBizInfo.m_str_reg_man = tempBizInfoOutPutValue["reg_man"];
                    tempObjBizInfo.m_str_reg_flag = tempBizInfoOutPutValue["reg_flag"];
                    tempObjBizInfo.m_str_begin_date = tempBizInfoOutPutValue["begin_date"];
                    tempObjBizInfo.m_str_reg_info = tempBizInfoOutPutValue["reg_info"];
                    tempObjBizInfo.m_str_in_dept = tempBizInfoOutPutValue["in_dept"];
                    tempObjBizInfo.m_str_in_dept_name = tempBizInfoOutPutValue["in_dept_name"];
                    tempObjBizInfo.m_str_in_area = tempBizInfoOutPutValue["in_area"];
                    tempObjBizInfo.m_str_in_area_name = tempBizInfoOutPutValue["in_area_name"];
                    tempObjBizInfo.m_str_in_bed = tempBizInfoOutPutValue["in_bed"];
                    tempObjBizInfo.m_str_patient_id = tempBizInfoOutPutValue["patient_id"];
                    tempObjBizInfo.m_str_in_disease = tempBizInfoOutPutValue["in_disease"];
                    tempObjBizInfo.m_str_disease = tempBizInfoOutPutValue["disease"];
                    tempObjBizInfo.m_str_ic_flag = tempBizInfoOutPutValue["ic_flag"];
                    tempObjBizInfo.m_str_remark = tempBizInfoOutPutValue["remark"];
                    tempObjBizInfo.m_str_total_fee = tempBizInfoOutPutValue["total_fee"];
                    tempObjBizInfo.m_str_injury_borth_sn = tempBizInfoOutPutValue["injury_borth_sn"];
                    // The record is added before the person read, so a later -1 still leaves it in
                    // the out list; callers must judge success by the return code, not by list
                    // contents.
                    p_lstBizInfo.Add(tempObjBizInfo);
                    #endregion

                    // A failed selection of personinfo aborts with -1, unlike the feebatchinfo
                    // selection above, which fell back to zero rows.
                    iFunResult = m_intSetResultset("personinfo");
                    if (iFunResult < 0)
                    {
                        return -1;
                    }
                    // Person rows are optional. With none, p_objPersonInfo stays null and
                    // processing continues with the batches.
                    tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                    if (tempRowCount > 0)
                    {
                        #region 出参个人信息实体赋值
                        Dictionary<string, int> tempPersonInfoParaTypeLenth = null;
                        Dictionary<string, string> tempPersonInfoOutPutValue = null;

                        // Person fields with their integers. sex gets 10 here while bizinfo's sex
                        // gets 1, so each result set keeps its own list.
                        tempPersonInfoParaTypeLenth = new Dictionary<string, int>();
                        tempPersonInfoParaTypeLenth.Add("indi_id", 20);
                        tempPersonInfoParaTypeLenth.Add("name", 20);
                        tempPersonInfoParaTypeLenth.Add("sex", 10);
                        tempPersonInfoParaTypeLenth.Add("pers_identity", 30);
                        tempPersonInfoParaTypeLenth.Add("pers_status", 10);
                        tempPersonInfoParaTypeLenth.Add("office_grade", 3);
                        tempPersonInfoParaTypeLenth.Add("idcard", 25);
                        tempPersonInfoParaTypeLenth.Add("telephone", 25);
                        tempPersonInfoParaTypeLenth.Add("birthday", 10);
                        tempPersonInfoParaTypeLenth.Add("post_code", 10);
                        tempPersonInfoParaTypeLenth.Add("corp_id", 20);
                        tempPersonInfoParaTypeLenth.Add("corp_name", 50);
                        // Reads the current personinfo row. A failure logs and returns -1 after
                        // the business record has already been added.
                        iFunResult = m_intGetReturnValueByName("personinfo", tempPersonInfoParaTypeLenth, out tempPersonInfoOutPutValue);
                        if (iFunResult < 0)
                        {
                            this.LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        // The row count is read again after the read, and the person entity is
                        // created only if it is still positive. Otherwise p_objPersonInfo stays
                        // null and factorinfo is never selected.
                        tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                        if (tempRowCount > 0)
                        {
                            // The person entity is created here, so the factorinfo value below
                            // always has an object to be stored on.
                            p_objPersonInfo = new clsGZPJ3PersonInfo();
                            p_objPersonInfo.m_str_indi_id = tempPersonInfoOutPutValue["indi_id"];
                            p_objPersonInfo.m_str_name = tempPersonInfoOutPutValue["name"];
                            p_objPersonInfo.m_str_sex = tempPersonInfoOutPutValue["sex"];
                            p_objPersonInfo.m_str_pers_identity = tempPersonInfoOutPutValue["pers_identity"];
                            p_objPersonInfo.m_str_pers_status = tempPersonInfoOutPutValue["pers_status"];
                            p_objPersonInfo.m_str_office_grade = tempPersonInfoOutPutValue["office_grade"];
                            p_objPersonInfo.m_str_idcard = tempPersonInfoOutPutValue["idcard"];
                            p_objPersonInfo.m_str_telephone = tempPersonInfoOutPutValue["telephone"];
                            p_objPersonInfo.m_str_birthday = tempPersonInfoOutPutValue["birthday"];
                            p_objPersonInfo.m_str_post_code = tempPersonInfoOutPutValue["post_code"];
                            p_objPersonInfo.m_str_corp_id = tempPersonInfoOutPutValue["corp_id"];
                            p_objPersonInfo.m_str_corp_name = tempPersonInfoOutPutValue["corp_name"];
                            #endregion
                            //factorinfo
                            iFunResult = m_intSetResultset("factorinfo");
                            // A failed selection of factorinfo aborts the whole call with -1, even
                            // though the person has already been filled.
                            if (iFunResult < 0)
                            {
                                return -1;
                            }
                            // factorinfo rows are optional. With none, m_str_last_balance is not
                            // assigned on the person.
                            tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                            if (tempRowCount > 0)
                            {
                                #region 出参factor结信息实体赋值
                                Dictionary<string, int> tempFactorParaTypeLenth = null;
                                Dictionary<string, string> tempFactorOutPutValue = null;
                                tempFactorParaTypeLenth = new Dictionary<string, int>();
                                // Only last_balance is read from factorinfo, and it is stored on
                                // the person entity rather than returned separately.
                                tempFactorParaTypeLenth.Add("last_balance", 12);
                                iFunResult = m_intGetReturnValueByName("factorinfo", tempFactorParaTypeLenth, out tempFactorOutPutValue);
                                if (iFunResult < 0)
                                {
                                    this.LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                                    return -1;
                                }
                                // Only the current factorinfo row is read; any further rows are
                                // ignored.
                                p_objPersonInfo.m_str_last_balance = tempFactorOutPutValue["last_balance"];
                                #endregion
                            }
                        }
                    }
                    //feebatchinfo
                    m_intSetResultset("feebatchinfo");
                    #region 出参费用批次信息实体赋值
                    // Batch fields to read. This path is entered only after feebatchinfo reported
                    // more than one row, so the do-while below has at least one row to read.
                    Dictionary<string, int> tempFeeBathInfoParaTypeLenth = null;
                    Dictionary<string, string> tempFeeBathInfoOutPutValue = null;
                    tempFeeBathInfoParaTypeLenth = new Dictionary<string, int>();
                    tempFeeBathInfoParaTypeLenth.Add("hjalriria_id", 20);
                    tempFeeBathInfoParaTypeLenth.Add("serial_no", 20);
                    tempFeeBathInfoParaTypeLenth.Add("indi_id", 18);
                    tempFeeBathInfoParaTypeLenth.Add("name", 30);
                    tempFeeBathInfoParaTypeLenth.Add("fee_batch", 10);
                    tempFeeBathInfoParaTypeLenth.Add("sum_fee", 10);
                    #endregion
                    // The do-while reads the current row before calling nextrow, so the first row
                    // is taken without advancing. The loop ends when nextrow returns 0 or less,
                    // and each pass adds one entity.
                    do
                    {
                        iFunResult = m_intGetReturnValueByName("feebatchinfo", tempFeeBathInfoParaTypeLenth, out tempFeeBathInfoOutPutValue);
                        if (iFunResult < 0)
                        {
                            this.LogErr("获取feebatchinfo费用批次信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        clsGZPJ3MZChargeReturnOutParaFeebatchInfo tempObjFeeBatchInfo = new clsGZPJ3MZChargeReturnOutParaFeebatchInfo();
                        tempObjFeeBatchInfo.m_str_hjalriria_id = tempFeeBathInfoOutPutValue["hjalriria_id"];
                        tempObjFeeBatchInfo.m_str_serial_no = tempFeeBathInfoOutPutValue["serial_no"];
                        tempObjFeeBatchInfo.m_str_indi_id = tempFeeBathInfoOutPutValue["indi_id"];
                        tempObjFeeBatchInfo.m_str_name = tempFeeBathInfoOutPutValue["name"];
                        tempObjFeeBatchInfo.m_str_fee_batch = tempFeeBathInfoOutPutValue["fee_batch"];
                        tempObjFeeBatchInfo.m_str_sum_fee = tempFeeBathInfoOutPutValue["sum_fee"];
                        // A failed read midway returns -1 with the earlier batches already in the
                        // list.
                        p_lstChargeReturnOutParaFeebatchInfo.Add(tempObjFeeBatchInfo);
                    } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);


                    //injuryorbirthinfo

                    iFunResult = m_intSetResultset("injuryorbirthinfo");
                    // A failed selection of injuryorbirthinfo ends the call with -1, even though
                    // the business record and batches are already in their lists.
                    if (iFunResult < 0)
                    {
                        return -1;
                    }
                    // With zero certification rows the list stays empty and the method still
                    // returns 1.
                    tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                    if (tempRowCount > 0)
                    {
                        #region 出参SaveInParaInjuryorbirthInfo实体赋值
                        Dictionary<string, int> tempInjuryorbirthInfoParaTypeLenth = null;
                        Dictionary<string, string> tempInjuryorbirthInfoOutPutValue = null;

                        tempInjuryorbirthInfoParaTypeLenth = new Dictionary<string, int>();

                        // Only the identifier and serial_mn are read. serial_mn is the field that
                        // m_MZSY_ChargeReturn_ComputeAndSave takes from the certification entity
                        // it is given.
                        tempInjuryorbirthInfoParaTypeLenth.Add("indi_id", 18);
                        tempInjuryorbirthInfoParaTypeLenth.Add("serial_mn", 18);
                        #endregion
                        // Guarded by the positive count above, so the do-while runs at least once
                        // and yields one entity per row, for example 2 rows give 2 entries.
                        do
                        {
                            iFunResult = m_intGetReturnValueByName("injuryorbirthinfo", tempInjuryorbirthInfoParaTypeLenth, out tempInjuryorbirthInfoOutPutValue);
                            if (iFunResult < 0)
                            {
                                this.LogErr("获取injuryorbirthinfo生育认定信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            clsGZPJ3MZSYInjuryorbirthInfo tempObjInjuryorbirthInfo = new clsGZPJ3MZSYInjuryorbirthInfo();
                            tempObjInjuryorbirthInfo.m_str_indi_id = tempInjuryorbirthInfoOutPutValue["indi_id"];
                            tempObjInjuryorbirthInfo.m_str_serial_mn = tempInjuryorbirthInfoOutPutValue["serial_mn"];
                            p_lstInjuryorbirthInfo.Add(tempObjInjuryorbirthInfo);
                        } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
                    }

                }
                else//等于1时已经唯一查询到了费用批次信息。这是直接获取费用信息查询结果
                {
                    // Zero or one batch row: bizinfo is reselected and read with both total_fee
                    // and serial_no. Person, certification and fee items follow, and no batch list
                    // is returned.
                    m_intSetResultset("bizinfo");
                    // Added only on this path, so the shared field list gains each key at most
                    // once in a call.
                    tempBizInfoParaTypeLenth.Add("total_fee", 12);
                    // serial_no is read in this path, so the business entity built here carries
                    // the serial number, unlike the multi-batch path.
                    tempBizInfoParaTypeLenth.Add("serial_no", 18);
                    iFunResult = m_intGetReturnValueByName("bizinfo", tempBizInfoParaTypeLenth, out tempBizInfoOutPutValue);
                    if (iFunResult < 0)
                    {
                        this.LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    #region 增加BizInfo到List
                    // Same field mapping as the multi-batch path, with serial_no assigned as well.
                    clsGZPJ3MZChargeGetOutParaBizInfo tempObjBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    tempObjBizInfo.m_str_hjalriria_id = tempBizInfoOutPutValue["hjalriria_id"];
                    tempObjBizInfo.m_str_serial_no = tempBizInfoOutPutValue["serial_no"];
                    tempObjBizInfo.m_str_biz_type = tempBizInfoOutPutValue["biz_type"];
                    tempObjBizInfo.m_str_center_id = tempBizInfoOutPutValue["center_id"];
                    tempObjBizInfo.m_str_indi_id = tempBizInfoOutPutValue["indi_id"];
                    tempObjBizInfo.m_str_name = tempBizInfoOutPutValue["name"];
                    tempObjBizInfo.m_str_sex = tempBizInfoOutPutValue["sex"];
                    tempObjBizInfo.m_str_idcard = tempBizInfoOutPutValue["idcard"];
                    tempObjBizInfo.m_str_corp_id = tempBizInfoOutPutValue["corp_id"];
                    tempObjBizInfo.m_str_corp_name = tempBizInfoOutPutValue["corp_name"];
                    tempObjBizInfo.m_str_treatment_type = tempBizInfoOutPutValue["treatment_type"];
                    tempObjBizInfo.m_str_reg_date = tempBizInfoOutPutValue["reg_date"];
                    tempObjBizInfo.m_str_reg_staff = tempBizInfoOutPutValue["reg_staff"];
                    tempObjBizInfo.m_str_reg_man = tempBizInfoOutPutValue["reg_man"];
                    tempObjBizInfo.m_str_reg_flag = tempBizInfoOutPutValue["reg_flag"];
                    tempObjBizInfo.m_str_begin_date = tempBizInfoOutPutValue["begin_date"];
                    tempObjBizInfo.m_str_reg_info = tempBizInfoOutPutValue["reg_info"];
                    tempObjBizInfo.m_str_in_dept = tempBizInfoOutPutValue["in_dept"];
                    tempObjBizInfo.m_str_in_dept_name = tempBizInfoOutPutValue["in_dept_name"];
                    tempObjBizInfo.m_str_in_area = tempBizInfoOutPutValue["in_area"];
                    tempObjBizInfo.m_str_in_area_name = tempBizInfoOutPutValue["in_area_name"];
                    tempObjBizInfo.m_str_in_bed = tempBizInfoOutPutValue["in_bed"];
                    tempObjBizInfo.m_str_patient_id = tempBizInfoOutPutValue["patient_id"];
                    tempObjBizInfo.m_str_in_disease = tempBizInfoOutPutValue["in_disease"];
                    tempObjBizInfo.m_str_disease = tempBizInfoOutPutValue["disease"];
                    tempObjBizInfo.m_str_ic_flag = tempBizInfoOutPutValue["ic_flag"];
                    tempObjBizInfo.m_str_remark = tempBizInfoOutPutValue["remark"];
                    tempObjBizInfo.m_str_total_fee = tempBizInfoOutPutValue["total_fee"];
                    tempObjBizInfo.m_str_injury_borth_sn = tempBizInfoOutPutValue["injury_borth_sn"];
                    p_lstBizInfo.Add(tempObjBizInfo);
                    #endregion

                    // The person and factor reads repeat the multi-batch path, including leaving
                    // p_objPersonInfo null when no rows remain.
                    iFunResult = m_intSetResultset("personinfo");
                    if (iFunResult < 0)
                    {
                        return -1;
                    }
                    // Zero person rows skips both the person and the factor reads without error.
                    tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                    if (tempRowCount > 0)
                    {
                        #region 出参个人信息实体赋值
                        Dictionary<string, int> tempPersonInfoParaTypeLenth = null;
                        Dictionary<string, string> tempPersonInfoOutPutValue = null;

                        tempPersonInfoParaTypeLenth = new Dictionary<string, int>();
                        tempPersonInfoParaTypeLenth.Add("indi_id", 20);
                        tempPersonInfoParaTypeLenth.Add("name", 20);
                        tempPersonInfoParaTypeLenth.Add("sex", 10);
                        tempPersonInfoParaTypeLenth.Add("pers_identity", 30);
                        tempPersonInfoParaTypeLenth.Add("pers_status", 10);
                        tempPersonInfoParaTypeLenth.Add("office_grade", 3);
                        tempPersonInfoParaTypeLenth.Add("idcard", 25);
                        tempPersonInfoParaTypeLenth.Add("telephone", 25);
                        tempPersonInfoParaTypeLenth.Add("birthday", 10);
                        tempPersonInfoParaTypeLenth.Add("post_code", 10);
                        tempPersonInfoParaTypeLenth.Add("corp_id", 20);
                        tempPersonInfoParaTypeLenth.Add("corp_name", 50);
                        iFunResult = m_intGetReturnValueByName("personinfo", tempPersonInfoParaTypeLenth, out tempPersonInfoOutPutValue);
                        if (iFunResult < 0)
                        {
                            this.LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                        if (tempRowCount > 0)
                        {
                            // Built only when the second row count is positive, as in the other
                            // path.
                            p_objPersonInfo = new clsGZPJ3PersonInfo();
                            p_objPersonInfo.m_str_indi_id = tempPersonInfoOutPutValue["indi_id"];
                            p_objPersonInfo.m_str_name = tempPersonInfoOutPutValue["name"];
                            p_objPersonInfo.m_str_sex = tempPersonInfoOutPutValue["sex"];
                            p_objPersonInfo.m_str_pers_identity = tempPersonInfoOutPutValue["pers_identity"];
                            p_objPersonInfo.m_str_pers_status = tempPersonInfoOutPutValue["pers_status"];
                            p_objPersonInfo.m_str_office_grade = tempPersonInfoOutPutValue["office_grade"];
                            p_objPersonInfo.m_str_idcard = tempPersonInfoOutPutValue["idcard"];
                            p_objPersonInfo.m_str_telephone = tempPersonInfoOutPutValue["telephone"];
                            p_objPersonInfo.m_str_birthday = tempPersonInfoOutPutValue["birthday"];
                            p_objPersonInfo.m_str_post_code = tempPersonInfoOutPutValue["post_code"];
                            p_objPersonInfo.m_str_corp_id = tempPersonInfoOutPutValue["corp_id"];
                            p_objPersonInfo.m_str_corp_name = tempPersonInfoOutPutValue["corp_name"];
                            #endregion
                            //factorinfo
                            iFunResult = m_intSetResultset("factorinfo");
                            if (iFunResult < 0)
                            {
                                return -1;
                            }
                            tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                            if (tempRowCount > 0)
                            {
                                #region 出参factor结信息实体赋值
                                Dictionary<string, int> tempFactorParaTypeLenth = null;
                                Dictionary<string, string> tempFactorOutPutValue = null;
                                tempFactorParaTypeLenth = new Dictionary<string, int>();
                                tempFactorParaTypeLenth.Add("last_balance", 12);
                                iFunResult = m_intGetReturnValueByName("factorinfo", tempFactorParaTypeLenth, out tempFactorOutPutValue);
                                if (iFunResult < 0)
                                {
                                    this.LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                                    return -1;
                                }
                                // last_balance is stored on the person entity created just above.
                                p_objPersonInfo.m_str_last_balance = tempFactorOutPutValue["last_balance"];
                                #endregion
                            }
                        }
                    }

                    //injuryorbirthinfo
                    iFunResult = m_intSetResultset("injuryorbirthinfo");
                    // Certification is read before the fee items in this path, so its failure
                    // returns -1 before feeinfo is touched.
                    if (iFunResult < 0)
                    {
                        return -1;
                    }
                    tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                    if (tempRowCount > 0)
                    {
                        #region 出参SaveInParaInjuryorbirthInfo实体赋值
                        Dictionary<string, int> tempInjuryorbirthInfoParaTypeLenth = null;
                        Dictionary<string, string> tempInjuryorbirthInfoOutPutValue = null;

                        tempInjuryorbirthInfoParaTypeLenth = new Dictionary<string, int>();

                        tempInjuryorbirthInfoParaTypeLenth.Add("indi_id", 18);
                        tempInjuryorbirthInfoParaTypeLenth.Add("serial_mn", 18);
                        #endregion
                        do
                        {
                            iFunResult = m_intGetReturnValueByName("injuryorbirthinfo", tempInjuryorbirthInfoParaTypeLenth, out tempInjuryorbirthInfoOutPutValue);
                            if (iFunResult < 0)
                            {
                                this.LogErr("获取injuryorbirthinfo生育认定信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            clsGZPJ3MZSYInjuryorbirthInfo tempObjInjuryorbirthInfo = new clsGZPJ3MZSYInjuryorbirthInfo();
                            tempObjInjuryorbirthInfo.m_str_indi_id = tempInjuryorbirthInfoOutPutValue["indi_id"];
                            tempObjInjuryorbirthInfo.m_str_serial_mn = tempInjuryorbirthInfoOutPutValue["serial_mn"];
                            p_lstInjuryorbirthInfo.Add(tempObjInjuryorbirthInfo);
                        } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
                    }

                    // feeinfo is read only in this path, which is the only case where the method
                    // returns fee items.
                    iFunResult = m_intSetResultset("feeinfo");
                    if (iFunResult < 0)
                    {
                        return -1;
                    }
                    // Zero fee rows is not an error: the list stays empty and the method returns
                    // 1.
                    tempRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    if (tempRowCount > 0)
                    {
                        #region 出参SaveInParaFeeInfo实体赋值
                        Dictionary<string, int> tempFeeInfoParaTypeLenth = null;
                        Dictionary<string, string> tempFeeInfoOutPutValue = null;

                        tempFeeInfoParaTypeLenth = new Dictionary<string, int>();
                        // Fee-item fields. serial_no gets 16 and fee_batch gets 5 here, which
                        // differ from the integers used for the same names in bizinfo and
                        // feebatchinfo, so each set keeps its own list.
                        tempFeeInfoParaTypeLenth.Add("hjalriria_id", 20);
                        tempFeeInfoParaTypeLenth.Add("serial_no", 16);
                        tempFeeInfoParaTypeLenth.Add("fee_batch", 5);
                        tempFeeInfoParaTypeLenth.Add("serial_fee", 9);
                        tempFeeInfoParaTypeLenth.Add("stat_type", 3);
                        tempFeeInfoParaTypeLenth.Add("medi_item_type", 1);
                        tempFeeInfoParaTypeLenth.Add("item_code", 20);
                        tempFeeInfoParaTypeLenth.Add("item_name", 50);
                        tempFeeInfoParaTypeLenth.Add("his_item_code", 20);
                        tempFeeInfoParaTypeLenth.Add("his_item_name", 50);
                        tempFeeInfoParaTypeLenth.Add("fee_date", 10);
                        tempFeeInfoParaTypeLenth.Add("model", 30);
                        tempFeeInfoParaTypeLenth.Add("factory", 50);
                        tempFeeInfoParaTypeLenth.Add("standard", 30);
                        tempFeeInfoParaTypeLenth.Add("unit", 20);
                        tempFeeInfoParaTypeLenth.Add("price", 9);
                        tempFeeInfoParaTypeLenth.Add("money", 9);
                        tempFeeInfoParaTypeLenth.Add("reduce_money", 9);
                        tempFeeInfoParaTypeLenth.Add("usage_flag", 1);
                        tempFeeInfoParaTypeLenth.Add("recipe_no", 20);
                        tempFeeInfoParaTypeLenth.Add("doctor_no", 8);
                        tempFeeInfoParaTypeLenth.Add("doctor_name", 10);
                        tempFeeInfoParaTypeLenth.Add("input_date", 50);
                        tempFeeInfoParaTypeLenth.Add("input_staff", 100);
                        tempFeeInfoParaTypeLenth.Add("dosage", 12);
                        #endregion
                        // Reads every fee row in order, adding one entity per row, until nextrow
                        // returns 0 or less.
                        do
                        {
                            iFunResult = m_intGetReturnValueByName("feeinfo", tempFeeInfoParaTypeLenth, out tempFeeInfoOutPutValue);
                            if (iFunResult < 0)
                            {
                                this.LogErr("获取feeinfo费用信息失败！:" + m_strCurErrMsg + "Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            clsGZPJ3MZChargeReturnOutParaFeeInfo tempObjFeeInfo = new clsGZPJ3MZChargeReturnOutParaFeeInfo();
                            tempObjFeeInfo.m_str_hjalriria_id = tempFeeInfoOutPutValue["hjalriria_id"];
                            tempObjFeeInfo.m_str_serial_no = tempFeeInfoOutPutValue["serial_no"];
                            tempObjFeeInfo.m_str_fee_batch = tempFeeInfoOutPutValue["fee_batch"];
                            tempObjFeeInfo.m_str_serial_fee = tempFeeInfoOutPutValue["serial_fee"];
                            tempObjFeeInfo.m_str_stat_type = tempFeeInfoOutPutValue["stat_type"];
                            tempObjFeeInfo.m_str_medi_item_type = tempFeeInfoOutPutValue["medi_item_type"];
                            tempObjFeeInfo.m_str_item_code = tempFeeInfoOutPutValue["item_code"];
                            tempObjFeeInfo.m_str_item_name = tempFeeInfoOutPutValue["item_name"];
                            tempObjFeeInfo.m_str_his_item_code = tempFeeInfoOutPutValue["his_item_code"];
                            tempObjFeeInfo.m_str_his_item_name = tempFeeInfoOutPutValue["his_item_name"];
                            tempObjFeeInfo.m_str_fee_date = tempFeeInfoOutPutValue["fee_date"];
                            tempObjFeeInfo.m_str_model = tempFeeInfoOutPutValue["model"];
                            tempObjFeeInfo.m_str_factory = tempFeeInfoOutPutValue["factory"];
                            tempObjFeeInfo.m_str_standard = tempFeeInfoOutPutValue["standard"];
                            tempObjFeeInfo.m_str_unit = tempFeeInfoOutPutValue["unit"];
                            tempObjFeeInfo.m_str_price = tempFeeInfoOutPutValue["price"];
                            tempObjFeeInfo.m_str_money = tempFeeInfoOutPutValue["money"];
                            tempObjFeeInfo.m_str_reduce_money = tempFeeInfoOutPutValue["reduce_money"];
                            tempObjFeeInfo.m_str_usage_flag = tempFeeInfoOutPutValue["usage_flag"];
                            tempObjFeeInfo.m_str_recipe_no = tempFeeInfoOutPutValue["recipe_no"];
                            tempObjFeeInfo.m_str_doctor_no = tempFeeInfoOutPutValue["doctor_no"];
                            tempObjFeeInfo.m_str_doctor_name = tempFeeInfoOutPutValue["doctor_name"];
                            tempObjFeeInfo.m_str_input_date = tempFeeInfoOutPutValue["input_date"];
                            tempObjFeeInfo.m_str_input_staff = tempFeeInfoOutPutValue["input_staff"];
                            tempObjFeeInfo.m_str_dosage = tempFeeInfoOutPutValue["dosage"];
                            // A failed read on a later row returns -1 with the earlier items
                            // already in the list.
                            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo.Add(tempObjFeeInfo);
                        } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                    }


                }
            }
            else if (tempRowCount > 1)//大于1说明有多条信息需要选择
            {
                // Several business records: serial_no is added so the records can be told apart.
                // total_fee is not added, so that field is not assigned on these entities.
                tempBizInfoParaTypeLenth.Add("serial_no", 18);
                //先拿bizinfo
                do
                {
                    // The handle is still on bizinfo from the first selection, so no reselect is
                    // needed. Person, batches, certification and fees are not read here, so
                    // p_objPersonInfo stays null and the other lists stay empty. For example, 2
                    // rows give 2 entries.
                    iFunResult = m_intGetReturnValueByName("bizinfo", tempBizInfoParaTypeLenth, out tempBizInfoOutPutValue);
                    if (iFunResult < 0)
                    {
                        this.LogErr("获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    #region 增加BizInfo到List
                    clsGZPJ3MZChargeGetOutParaBizInfo tempObjBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    tempObjBizInfo.m_str_hjalriria_id = tempBizInfoOutPutValue["hjalriria_id"];
                    tempObjBizInfo.m_str_serial_no = tempBizInfoOutPutValue["serial_no"];
                    tempObjBizInfo.m_str_biz_type = tempBizInfoOutPutValue["biz_type"];
                    tempObjBizInfo.m_str_center_id = tempBizInfoOutPutValue["center_id"];
                    tempObjBizInfo.m_str_indi_id = tempBizInfoOutPutValue["indi_id"];
                    tempObjBizInfo.m_str_name = tempBizInfoOutPutValue["name"];
                    tempObjBizInfo.m_str_sex = tempBizInfoOutPutValue["sex"];
                    tempObjBizInfo.m_str_idcard = tempBizInfoOutPutValue["idcard"];
                    tempObjBizInfo.m_str_corp_id = tempBizInfoOutPutValue["corp_id"];
                    tempObjBizInfo.m_str_corp_name = tempBizInfoOutPutValue["corp_name"];
                    tempObjBizInfo.m_str_treatment_type = tempBizInfoOutPutValue["treatment_type"];
                    tempObjBizInfo.m_str_reg_date = tempBizInfoOutPutValue["reg_date"];
                    tempObjBizInfo.m_str_reg_staff = tempBizInfoOutPutValue["reg_staff"];
                    tempObjBizInfo.m_str_reg_man = tempBizInfoOutPutValue["reg_man"];
                    tempObjBizInfo.m_str_reg_flag = tempBizInfoOutPutValue["reg_flag"];
                    tempObjBizInfo.m_str_begin_date = tempBizInfoOutPutValue["begin_date"];
                    tempObjBizInfo.m_str_reg_info = tempBizInfoOutPutValue["reg_info"];
                    tempObjBizInfo.m_str_in_dept = tempBizInfoOutPutValue["in_dept"];
                    tempObjBizInfo.m_str_in_dept_name = tempBizInfoOutPutValue["in_dept_name"];
                    tempObjBizInfo.m_str_in_area = tempBizInfoOutPutValue["in_area"];
                    tempObjBizInfo.m_str_in_area_name = tempBizInfoOutPutValue["in_area_name"];
                    tempObjBizInfo.m_str_in_bed = tempBizInfoOutPutValue["in_bed"];
                    tempObjBizInfo.m_str_patient_id = tempBizInfoOutPutValue["patient_id"];
                    tempObjBizInfo.m_str_in_disease = tempBizInfoOutPutValue["in_disease"];
                    tempObjBizInfo.m_str_disease = tempBizInfoOutPutValue["disease"];
                    tempObjBizInfo.m_str_ic_flag = tempBizInfoOutPutValue["ic_flag"];
                    tempObjBizInfo.m_str_remark = tempBizInfoOutPutValue["remark"];
                    tempObjBizInfo.m_str_injury_borth_sn = tempBizInfoOutPutValue["injury_borth_sn"];
                    // Each row's entity is added before nextrow, so a read failure on a later row
                    // still leaves the earlier entries in the list.
                    p_lstBizInfo.Add(tempObjBizInfo);
                    #endregion
                } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
            }
            // Reached by every path that did not fail, including zero bizinfo rows, so 1 means the
            // calls succeeded, not that data was found.
            return 1;
        }
        /// <summary>
        /// 门诊生育异地结算退费计算并保存
        /// </summary>
        /// <param name="p_objChargeReturnSaveInParaInfo"></param>
        /// <param name="p_objInjuryorbirthInfo"></param>
        /// <param name="p_lstFeeInfo"></param>
        /// <param name="p_str_serial_no"></param>
        /// <param name="p_objRegisterOutParaPayInfo"></param>
        /// <returns></returns>
        public int m_MZSY_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo p_objChargeReturnSaveInParaInfo,
            clsGZPJ3MZSYInjuryorbirthInfo p_objInjuryorbirthInfo,
            List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_str_serial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // Out values are set first, so an early -1 leaves an empty serial number and a null
            // pay entity. Both entity arguments are dereferenced while building the parameters, so
            // neither may be null; only the fee list may be null or empty.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            // Name of the function run with the two parameter sets below; its result sets bizinfo
            // and payinfo are read afterwards.
            string tempFunName = "BIZH131104";
            //第一个参数集合
            Dictionary<string, string> tempFirstPara = new Dictionary<string, string>();
            // Instance fields supply the center, institution, business type and treatment type.
            // The caller's entity supplies the serial number, identifier, batch, staff, save flag
            // and date, all passed as given.
            tempFirstPara.Add("Oper_flag", "3");//操作类型
            tempFirstPara.Add("center_id", this.m_strCenterID);
            tempFirstPara.Add("hjalriria_id", this.m_strHjalririaID);//医疗机构编号
            tempFirstPara.Add("serial_no", p_objChargeReturnSaveInParaInfo.m_str_serial_no);//该参数时固定传入，作为挂号结算的原流水号信息使用
            tempFirstPara.Add("indi_id", p_objChargeReturnSaveInParaInfo.m_str_indi_id);
            tempFirstPara.Add("biz_type", m_strBizType);//业务类型
            tempFirstPara.Add("treatment_type", this.m_strTreatmentType);//待遇类型
            tempFirstPara.Add("fee_batch", p_objChargeReturnSaveInParaInfo.m_str_fee_batch);//费用批次
            tempFirstPara.Add("reg_staff", p_objChargeReturnSaveInParaInfo.m_str_reg_staff);
            tempFirstPara.Add("reg_man", p_objChargeReturnSaveInParaInfo.m_str_reg_man);
            tempFirstPara.Add("save_flag", p_objChargeReturnSaveInParaInfo.m_str_save_flag);//是否保存
            tempFirstPara.Add("reg_date", p_objChargeReturnSaveInParaInfo.m_str_reg_date);
            // Only serial_mn is taken from the certification entity, and it is sent under the name
            // injuryorbirth_serial.
            tempFirstPara.Add("injuryorbirth_serial", p_objInjuryorbirthInfo.m_str_serial_mn);

            //第二个参数集合
            Dictionary<string, List<Dictionary<string, string>>> tempLstPara = null;
            // Fee lines are optional. With a null or empty list, tempLstPara stays null and
            // m_intDoFunction receives no second parameter set.
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            {
                // Maps a table name to its rows, each row being a name/value dictionary; feeinfo
                // is the only table added.
                tempLstPara = new Dictionary<string, List<Dictionary<string, string>>>();//表/表对应参数名（T开头）/参数值集合
                List<Dictionary<string, string>> tempLstFeeInfo = new List<Dictionary<string, string>>();
                Dictionary<string, string> tempDicNameValue;
                // One dictionary per fee line, in list order, each with the same 18 keys. For
                // example, 3 fee entities give 3 row dictionaries under feeinfo.
                foreach (clsGZPJ3RegisterInParaFeeInfo tempFeeInfo in p_lstFeeInfo)
                {
                    tempDicNameValue = new Dictionary<string, string>();
                    tempDicNameValue.Add("medi_item_type", tempFeeInfo.m_str_medi_item_type);
                    tempDicNameValue.Add("his_item_code", tempFeeInfo.m_str_his_item_code);
                    tempDicNameValue.Add("his_item_name", tempFeeInfo.m_str_his_item_name);
                    tempDicNameValue.Add("model", tempFeeInfo.m_str_model);
                    tempDicNameValue.Add("factory", tempFeeInfo.m_str_factory);
                    tempDicNameValue.Add("standard", tempFeeInfo.m_str_standard);
                    tempDicNameValue.Add("fee_date", tempFeeInfo.m_str_fee_date);
                    tempDicNameValue.Add("input_date", tempFeeInfo.m_str_input_date);
                    tempDicNameValue.Add("unit", tempFeeInfo.m_str_unit);
                    tempDicNameValue.Add("price", tempFeeInfo.m_str_price);
                    tempDicNameValue.Add("dosage", tempFeeInfo.m_str_dosage);
                    tempDicNameValue.Add("money", tempFeeInfo.m_str_money);
                    tempDicNameValue.Add("recipe_no", tempFeeInfo.m_str_recipe_no);
                    tempDicNameValue.Add("doctor_no", tempFeeInfo.m_str_doctor_no);
                    tempDicNameValue.Add("doctor_name", tempFeeInfo.m_str_doctor_name);
                    tempDicNameValue.Add("hos_serial", tempFeeInfo.m_str_hos_serial);
                    tempDicNameValue.Add("opp_serial_fee", tempFeeInfo.m_str_opp_serial_fee);
                    // The outgoing name range_flag carries the entity's m_str_limitdrugstate
                    // value, the only key here whose name differs from its source field.
                    tempDicNameValue.Add("range_flag", tempFeeInfo.m_str_limitdrugstate);//限制用药状态
                    tempLstFeeInfo.Add(tempDicNameValue);
                }

                // The table key must be unique per call, and it is added once after all rows are
                // built.
                tempLstPara.Add("feeinfo", tempLstFeeInfo);
            }

            // A failed call returns -1 before any result set is read, leaving p_str_serial_no
            // empty and the pay entity null.
            if (m_intDoFunction(tempFunName, tempFirstPara, tempLstPara) < 0)
            {
                return -1;
            }

            // bizinfo is read first, only for the resulting serial number.
            int iFunResult = m_intSetResultset("bizinfo");
            if (iFunResult < 0)
            {
                return -1;
            }
            // If bizinfo has no rows, p_str_serial_no stays empty but the method still continues
            // to payinfo.
            int tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            Dictionary<string, int> tempBizInfoParaTypeLenth = null;
            Dictionary<string, string> tempBizInfoOutPutValue = null;
            if (tempRowCount > 0)
            {
                tempBizInfoParaTypeLenth = new Dictionary<string, int>();
                // Only serial_no is read from bizinfo in this call.
                tempBizInfoParaTypeLenth.Add("serial_no", 18);
                iFunResult = m_intGetReturnValueByName("bizinfo", tempBizInfoParaTypeLenth, out tempBizInfoOutPutValue);
                if (iFunResult < 0)
                {
                    this.LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // Taken from the current row; if there are several rows, only that one is read.
                p_str_serial_no = tempBizInfoOutPutValue["serial_no"];
            }

            // A failed payinfo selection returns -1 even though p_str_serial_no may already be
            // set, so callers should test the return value before using it.
            iFunResult = m_intSetResultset("payinfo");
            if (iFunResult < 0)
            {
                return -1;
            }
            tempRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            Dictionary<string, int> tempPayInfoParaTypeLenth;
            Dictionary<string, string> tempPayInfoOutPutValue;
            // With no payinfo rows the method still returns 1 and p_objRegisterOutParaPayInfo
            // stays null, so callers must check it for null.
            if (tempRowCount > 0)
            {
                #region 出参payinfo实体赋值
                // Sixteen fields read from one row, including the institution and serial
                // identifiers; the entity that receives them is the outpatient registration pay
                // type.
                tempPayInfoParaTypeLenth = new Dictionary<string, int>();
                tempPayInfoParaTypeLenth.Add("hjalriria_id", 20);
                tempPayInfoParaTypeLenth.Add("serial_no", 18);
                tempPayInfoParaTypeLenth.Add("zyzje", 12);
                tempPayInfoParaTypeLenth.Add("sbzfje", 12);
                tempPayInfoParaTypeLenth.Add("zhzfje", 12);
                tempPayInfoParaTypeLenth.Add("bfxmzfje", 12);
                tempPayInfoParaTypeLenth.Add("qfje", 12);
                tempPayInfoParaTypeLenth.Add("grzfje1", 12);
                tempPayInfoParaTypeLenth.Add("grzfje2", 12);
                tempPayInfoParaTypeLenth.Add("grzfje3", 12);
                tempPayInfoParaTypeLenth.Add("cxzfje", 12);
                tempPayInfoParaTypeLenth.Add("yyfdje", 12);
                tempPayInfoParaTypeLenth.Add("cash_pay_com", 12);
                tempPayInfoParaTypeLenth.Add("acct_pay_com", 12);
                tempPayInfoParaTypeLenth.Add("cash_pay_own", 12);
                tempPayInfoParaTypeLenth.Add("acct_pay_own", 12);
                #endregion
                // A failed read logs m_strCurErrMsg and returns -1 before the pay entity is
                // created.
                iFunResult = m_intGetReturnValueByName("payinfo", tempPayInfoParaTypeLenth, out tempPayInfoOutPutValue);
                if (iFunResult < 0)
                {
                    this.LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                #region  门诊登记返回值集合
                // The entity is created only after a successful read, so a non-null pay entity
                // always has all sixteen fields assigned from the row.
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = tempPayInfoOutPutValue["hjalriria_id"];
                p_objRegisterOutParaPayInfo.m_str_serial_no = tempPayInfoOutPutValue["serial_no"];
                p_objRegisterOutParaPayInfo.m_str_zyzje = tempPayInfoOutPutValue["zyzje"];
                p_objRegisterOutParaPayInfo.m_str_sbzfje = tempPayInfoOutPutValue["sbzfje"];
                p_objRegisterOutParaPayInfo.m_str_zhzfje = tempPayInfoOutPutValue["zhzfje"];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = tempPayInfoOutPutValue["bfxmzfje"];
                p_objRegisterOutParaPayInfo.m_str_qfje = tempPayInfoOutPutValue["qfje"];
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = tempPayInfoOutPutValue["grzfje1"];
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = tempPayInfoOutPutValue["grzfje2"];
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = tempPayInfoOutPutValue["grzfje3"];
                p_objRegisterOutParaPayInfo.m_str_cxzfje = tempPayInfoOutPutValue["cxzfje"];
                p_objRegisterOutParaPayInfo.m_str_yyfdje = tempPayInfoOutPutValue["yyfdje"];

                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = tempPayInfoOutPutValue["cash_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = tempPayInfoOutPutValue["acct_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = tempPayInfoOutPutValue["cash_pay_own"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = tempPayInfoOutPutValue["acct_pay_own"];
                #endregion

            }
            // Success means both selections worked; either the serial number or the pay entity may
            // still be empty when their sets had no rows.
            return 1;

        }
        /// <summary>
        /// 按流水号挂号退费获取病人信息
        /// </summary>
        /// <param name="p_strSerialno">流水号</param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_objInjuryorbirthInfo"></param>
        /// <returns></returns>
        public int m_MZSY_Cancel_GetPatientBySerialNo(string p_strSerialno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            // The out values are cleared, then replaced by whatever m_MZSY_Charge_GetPatientInfo
            // assigns, since they are passed straight through as out arguments.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;
            // A two-element name/value array, the same shape m_MZSY_ChargeReturn_GetPatientInfo
            // reads as its lookup key, with serial_no as the name.
            string[] tempFirstPara = { "serial_no", p_strSerialno };
            // Delegates to m_MZSY_Charge_GetPatientInfo, not to the refund lookup above, and
            // returns its result unchanged; no fee batch is passed.
            return m_MZSY_Charge_GetPatientInfo(tempFirstPara, out p_lstBizInfo,
                out p_objPersonInfo, out p_objInjuryorbirthInfo);

        }
        /// <summary>
        /// 按识别号挂号退费获取病人信息
        /// </summary>
        /// <param name="p_strIndiID">识别号</param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_objInjuryorbirthInfo"></param>
        /// <returns></returns>
        public int m_MZSY_Cancel_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {

            // Same as the serial-number lookup above except that the lookup key is indi_id; the
            // out values are cleared before delegating.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;
            // The identifier becomes the value paired with the name indi_id.
            string[] tempFirstPara = { "indi_id", p_strIndiID };
            // Passes the out parameters through and returns the delegate's result unchanged.
            return m_MZSY_Charge_GetPatientInfo(tempFirstPara, out p_lstBizInfo,
                out p_objPersonInfo, out p_objInjuryorbirthInfo);
        }

        #endregion
    }
}
