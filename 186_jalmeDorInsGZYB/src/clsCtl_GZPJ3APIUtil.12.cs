/*
 * Looks up an outpatient registration for return, saves the return, and passes condition-based
 * patient queries on to other methods of the class, all through an external interface held in
 * m_intPinterface. Both methods with full bodies follow the same order of calls:
 * m_intBeforeDoFunction, then one call to m_intDoFunction with a function code and name/value
 * parameters, then m_intSetResultset to choose a named result set before getrowcount,
 * m_intGetReturnValueByName and nextrow read from it. The order matters because getrowcount and
 * nextrow take only m_intPinterface and name no result set, so they act on whichever set was
 * selected last. The lookup sends BIZH131102 and uses the row counts of bizinfo and feebatchinfo
 * to decide which result sets to read; the save sends BIZH131104 with optional fee lines and
 * returns a serial number and pay figures. Those two methods return -1 on any failed step and 1
 * otherwise, while the short wrappers return whatever the method they call returns.
 */
using System.Collections.Generic;
namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        #region 门诊挂传处理方法集

        /// <summary>
        /// 门诊挂传-退号-获取待退号患者信息
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue"></param>
        /// <param name="p_str_fee_batch"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_lstFeebatchInfo"></param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo"></param>
        /// <returns>bool true查询到数据 false未查询到数据</returns>
        private int m_MZGY_ChargeReturn_GetPatientInfo(string[] p_strFirstParaNameAndValue, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstFeebatchInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // Every out parameter is set before the first possible return, so each early -1 still
            // leaves the caller with empty lists and a null person; later steps only add to these
            // lists or replace the null.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            // p_objPersonInfo stays null unless a personinfo row is read; on the path where
            // bizinfo has more than one row, personinfo is never selected, so it stays null there
            // too.
            p_objPersonInfo = null;
            p_lstFeebatchInfo = new List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo>();
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = new List<clsGZPJ3MZChargeReturnOutParaFeeInfo>();

            // The pre-call check runs before any parameter is built; a negative result means the
            // interface is never called.
            if (m_intBeforeDoFunction() < 0)
            {
                //失败返回：
                return -1;
            }
            //操作码
            string strFuncCode = "BIZH131102";
            //参数集
            Dictionary<string, string> dicIN = new Dictionary<string, string>();
            // p_strFirstParaNameAndValue must hold at least two elements, the name at index 0 and
            // the value at index 1. Dictionary.Add throws on a duplicate key, so the name must not
            // be oper_flag, biz_type, hjalriria_id or fee_batch.
            dicIN.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            // Besides the caller's condition pair, the fixed values are oper_flag "3" and the
            // instance fields m_strBizType and m_strHjalririaID, which must be set before this
            // method runs.
            dicIN.Add("oper_flag", "3");
            dicIN.Add("biz_type", m_strBizType);
            dicIN.Add("hjalriria_id", m_strHjalririaID);
            // The fee batch is sent as given; a null or empty value is still added, because
            // Dictionary accepts null values.
            dicIN.Add("fee_batch", p_str_fee_batch);

            // Only the plain parameter dictionary is sent for BIZH131102; the third argument is
            // null because this query carries no row sets.
            if (m_intDoFunction(strFuncCode, dicIN, null) < 0)
            {
                //失败返回：
                return -1;
            }


            //读第一个返回值集合bizinfo-门诊业务信息
            int intResult = m_intSetResultset("bizinfo");
            // A failed selection of bizinfo returns -1 without a LogErr call here, unlike the read
            // failures further down.
            if (intResult < 0)
            {
                return -1;
            }

            // This count belongs to bizinfo, the set selected just above, and it alone chooses
            // among the three branches below.
            int intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            //在获取返回值之前先设置返回值结构
            Dictionary<string, int> dicStructure = new Dictionary<string, int>();
            // Each column name is paired with an integer that is handed with it to
            // m_intGetReturnValueByName; the dicOut lookups below use these same names, and the
            // Dictionary indexer throws KeyNotFoundException for any name missing from the result.
            dicStructure.Add("hjalriria_id", 20);
            dicStructure.Add("biz_type", 2);
            dicStructure.Add("center_id", 6);
            dicStructure.Add("indi_id", 20);
            dicStructure.Add("name", 20);
            dicStructure.Add("sex", 1);
            dicStructure.Add("idcard", 25);
            dicStructure.Add("corp_id", 20);
            dicStructure.Add("corp_name", 50);
            dicStructure.Add("treatment_type", 6);
            dicStructure.Add("reg_date", 8);
            dicStructure.Add("reg_staff", 8);
            dicStructure.Add("reg_man", 10);
            dicStructure.Add("reg_flag", 1);
            dicStructure.Add("begin_date", 8);
            dicStructure.Add("reg_info", 10);
            dicStructure.Add("in_dept", 10);
            dicStructure.Add("in_dept_name", 20);
            dicStructure.Add("in_area", 10);
            dicStructure.Add("in_area_name", 20);
            dicStructure.Add("in_bed", 10);
            dicStructure.Add("patient_id", 20);
            dicStructure.Add("in_disease", 20);
            dicStructure.Add("disease", 1000);
            dicStructure.Add("ic_flag", 1);
            dicStructure.Add("remark", 500);

            // Exactly one business row leads to one business record plus person data and then
            // either fee batches or fee lines; more than one row leads to one record per row with
            // no person data; zero rows, or a negative count, reads nothing and the method still
            // returns 1 with empty lists.
            if (intRows == 1)
            {
                // end_flag is requested only when there is a single business row; the multi-row
                // branch never adds it, so m_str_end_flag stays unset on those records.
                dicStructure.Add("end_flag", 1);
                //有费用批次明细信息，先获取费用批次明细
                intResult = m_intSetResultset("feebatchinfo");
                // If feebatchinfo cannot be selected, the count is forced to 0, which sends
                // control to the fee-line path below instead of failing the whole lookup.
                if (intResult < 0)
                {
                    intRows = 0;
                }
                else
                {
                    // From here on intRows holds the feebatchinfo row count, no longer the bizinfo
                    // count.
                    intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                }

                // More than one batch row picks the batch-list path; one batch row, zero rows or a
                // failed selection picks the fee-line path. Example: bizinfo 1 row and
                // feebatchinfo 3 rows gives the batch list; bizinfo 1 row and feebatchinfo 1 row
                // gives the fee lines.
                if (intRows > 1)
                {
                    //费用明细信息
                    intResult = m_intSetResultset("bizinfo");
                    // bizinfo has to be selected again because the feebatchinfo selection above
                    // made that set current. On this path total_fee is added but serial_no is not,
                    // so the business record's m_str_serial_no stays unset.
                    dicStructure.Add("total_fee", 12);

                    //获取业务信息
                    Dictionary<string, string> dicOut;
                    // Reads the current bizinfo row into dicOut; on a negative result the error
                    // text in m_strCurErrMsg is logged and -1 returned, with p_lstBizInfo still
                    // empty.
                    intResult = m_intGetReturnValueByName("bizinfo", dicStructure, out dicOut);

                    if (intResult < 0)
                    {
                        LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // One business record is filled from every requested column, including the
                    // end_flag and total_fee added above.
                    clsGZPJ3MZChargeGetOutParaBizInfo objGZPJ3MZPTChargeReturnOutParaBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();

                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_hjalriria_id = dicOut["hjalriria_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_biz_type = dicOut["biz_type"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_center_id = dicOut["center_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_indi_id = dicOut["indi_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_name = dicOut["name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_sex = dicOut["sex"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_idcard = dicOut["idcard"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_corp_id = dicOut["corp_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_corp_name = dicOut["corp_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_treatment_type = dicOut["treatment_type"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_date = dicOut["reg_date"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_staff = dicOut["reg_staff"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_man = dicOut["reg_man"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_flag = dicOut["reg_flag"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_begin_date = dicOut["begin_date"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_info = dicOut["reg_info"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_dept = dicOut["in_dept"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_dept_name = dicOut["in_dept_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_area = dicOut["in_area"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_area_name = dicOut["in_area_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_bed = dicOut["in_bed"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_patient_id = dicOut["patient_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_disease = dicOut["in_disease"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_disease = dicOut["disease"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_ic_flag = dicOut["ic_flag"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_remark = dicOut["remark"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_total_fee = dicOut["total_fee"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_end_flag = dicOut["end_flag"];

                    // Only one business record is added here, matching the single bizinfo row that
                    // led to this path.
                    p_lstBizInfo.Add(objGZPJ3MZPTChargeReturnOutParaBizInfo);

                    //读第二个返回值集合personinfo-个人信息
                    intResult = m_intSetResultset("personinfo");
                    // A failed personinfo selection returns -1 while the business record is
                    // already in p_lstBizInfo.
                    if (intResult < 0)
                    {
                        return -1;
                    }

                    // With no personinfo rows, the person and factorinfo reads are skipped and
                    // p_objPersonInfo stays null, but the fee batches below are still read.
                    intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    //在获取返回值之前先设置返回值结构
                    if (intRows > 0)
                    {
                        //个人基本信息结构
                        dicStructure = new Dictionary<string, int>();
                        // dicStructure is replaced by a new dictionary because the bizinfo layout
                        // is no longer needed; adding these keys to the old one would throw on the
                        // repeated indi_id.
                        dicStructure.Add("indi_id", 20);
                        dicStructure.Add("name", 20);
                        dicStructure.Add("sex", 10);
                        dicStructure.Add("pers_identity", 30);
                        dicStructure.Add("pers_status", 10);
                        dicStructure.Add("office_grade", 3);
                        dicStructure.Add("idcard", 25);
                        dicStructure.Add("telephone", 25);
                        dicStructure.Add("birthday", 10);
                        dicStructure.Add("post_code", 10);
                        dicStructure.Add("corp_id", 20);
                        dicStructure.Add("corp_name", 50);

                        //获取个人基本信息
                        Dictionary<string, string> dicColOut;
                        // The person row is read with its own column layout; this path logs no
                        // m_strCurErrMsg text on failure before returning -1.
                        intResult = m_intGetReturnValueByName("personinfo", dicStructure, out dicColOut);

                        if (intResult < 0)
                        {
                            LogErr("获取personinfo个人信息失败！");
                            return -1;
                        }
                        // The row count is taken again after the read, still from personinfo, and
                        // must be positive before a person object is created.
                        intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (intRows > 0)
                        {
                            clsGZPJ3PersonInfo objGZPJ3MZPTChargeReturnOutParaPersonInfo = new clsGZPJ3PersonInfo();
                            // The out parameter is set before the fields are filled, so if a later
                            // step returns -1 the caller still holds this partly filled person.
                            p_objPersonInfo = objGZPJ3MZPTChargeReturnOutParaPersonInfo;
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_indi_id = dicColOut["indi_id"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_name = dicColOut["name"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_sex = dicColOut["sex"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_pers_identity = dicColOut["pers_identity"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_pers_status = dicColOut["pers_status"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_office_grade = dicColOut["office_grade"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_idcard = dicColOut["idcard"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_telephone = dicColOut["telephone"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_birthday = dicColOut["birthday"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_post_code = dicColOut["post_code"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_corp_id = dicColOut["corp_id"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_corp_name = dicColOut["corp_name"];


                            //读第三个返回值集合factorinfo-账户结余信息
                            intResult = m_intSetResultset("factorinfo");
                            // A failed factorinfo selection returns -1 with the person already
                            // placed in p_objPersonInfo.
                            if (intResult < 0)
                            {
                                return -1;
                            }

                            // With no factorinfo rows, m_str_last_balance is left unset and
                            // reading goes on to the fee batches.
                            intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                            //在获取返回值之前先设置返回值结构
                            if (intRows > 0)
                            {
                                //账户结余结构
                                Dictionary<string, int> dicFactorinfo = new Dictionary<string, int>();
                                // Only last_balance is read from factorinfo, and it is stored on
                                // the same person object rather than in an output of its own.
                                dicFactorinfo.Add("last_balance", 12);

                                //获取展户结余信息
                                Dictionary<string, string> dicColFactorinfoOut;
                                intResult = m_intGetReturnValueByName("factorinfo", dicFactorinfo, out dicColFactorinfoOut);
                                if (intResult < 0)
                                {
                                    LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                                    return -1;
                                }
                                // The balance is written into the object already held by
                                // p_objPersonInfo, so the caller sees it without any further
                                // assignment.
                                objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_last_balance = dicColFactorinfoOut["last_balance"];
                            }

                        }
                    }

                    //读第四个返回值集合feebatchinfo-费用批次信息
                    intResult = m_intSetResultset("feebatchinfo");

                    //在获取返回值之前先设置返回值结构
                    Dictionary<string, int> dicFeeBatchInfoStructure = new Dictionary<string, int>();
                    // feebatchinfo is selected again just above because personinfo and factorinfo
                    // were made current after its rows were counted; this layout holds six columns
                    // for each batch row.
                    dicFeeBatchInfoStructure.Add("hjalriria_id", 20);
                    dicFeeBatchInfoStructure.Add("serial_no", 20);
                    dicFeeBatchInfoStructure.Add("indi_id", 18);
                    dicFeeBatchInfoStructure.Add("name", 30);
                    dicFeeBatchInfoStructure.Add("fee_batch", 10);
                    dicFeeBatchInfoStructure.Add("sum_fee", 10);

                    // The do-while reads the current row before calling nextrow, so the first row
                    // is read straight after selection, and the loop ends when nextrow returns 0
                    // or less; this path is entered only after feebatchinfo counted more than one
                    // row.
                    do
                    {
                        //费用批次集合
                        Dictionary<string, string> dicFeeBatchInfoOut;
                        // Each batch row is read with the same layout; a failure logs
                        // m_strCurErrMsg and returns -1, keeping the batches already added.
                        intResult = m_intGetReturnValueByName("feebatchinfo", dicFeeBatchInfoStructure, out dicFeeBatchInfoOut);
                        if (intResult < 0)
                        {
                            LogErr("获取feebatchinfo费用批次信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }

                        clsGZPJ3MZChargeReturnOutParaFeebatchInfo objGZPJ3MZPTChargeReturnOutParaFeebatchInfo = new
                            clsGZPJ3MZChargeReturnOutParaFeebatchInfo();
                        objGZPJ3MZPTChargeReturnOutParaFeebatchInfo.m_str_hjalriria_id = dicFeeBatchInfoOut["hjalriria_id"];
                        objGZPJ3MZPTChargeReturnOutParaFeebatchInfo.m_str_serial_no = dicFeeBatchInfoOut["serial_no"];
                        objGZPJ3MZPTChargeReturnOutParaFeebatchInfo.m_str_indi_id = dicFeeBatchInfoOut["indi_id"];
                        objGZPJ3MZPTChargeReturnOutParaFeebatchInfo.m_str_name = dicFeeBatchInfoOut["name"];
                        objGZPJ3MZPTChargeReturnOutParaFeebatchInfo.m_str_fee_batch = dicFeeBatchInfoOut["fee_batch"];
                        objGZPJ3MZPTChargeReturnOutParaFeebatchInfo.m_str_sum_fee = dicFeeBatchInfoOut["sum_fee"];


                        // Example: three batch rows give three objects in p_lstFeebatchInfo, in
                        // the order nextrow visits them.
                        p_lstFeebatchInfo.Add(objGZPJ3MZPTChargeReturnOutParaFeebatchInfo);

                    }
                    while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);

                }
                else
                {
                    //费用明细信息
                    intResult = m_intSetResultset("bizinfo");
                    // As on the batch-list path, bizinfo is selected again after feebatchinfo.
                    // Here both total_fee and serial_no are added, so this business record, unlike
                    // the batch-list one, carries m_str_serial_no.
                    dicStructure.Add("total_fee", 12);
                    dicStructure.Add("serial_no", 18);

                    //获取业务信息
                    Dictionary<string, string> dicOut;
                    // A failed read logs m_strCurErrMsg and returns -1 with no business record
                    // added.
                    intResult = m_intGetReturnValueByName("bizinfo", dicStructure, out dicOut);

                    if (intResult < 0)
                    {
                        LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // The record gets all bizinfo columns of the single-row case, serial_no
                    // included.
                    clsGZPJ3MZChargeGetOutParaBizInfo objGZPJ3MZPTChargeReturnOutParaBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();

                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_hjalriria_id = dicOut["hjalriria_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_serial_no = dicOut["serial_no"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_biz_type = dicOut["biz_type"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_center_id = dicOut["center_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_indi_id = dicOut["indi_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_name = dicOut["name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_sex = dicOut["sex"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_idcard = dicOut["idcard"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_corp_id = dicOut["corp_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_corp_name = dicOut["corp_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_treatment_type = dicOut["treatment_type"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_date = dicOut["reg_date"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_staff = dicOut["reg_staff"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_man = dicOut["reg_man"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_flag = dicOut["reg_flag"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_begin_date = dicOut["begin_date"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_info = dicOut["reg_info"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_dept = dicOut["in_dept"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_dept_name = dicOut["in_dept_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_area = dicOut["in_area"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_area_name = dicOut["in_area_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_bed = dicOut["in_bed"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_patient_id = dicOut["patient_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_disease = dicOut["in_disease"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_disease = dicOut["disease"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_ic_flag = dicOut["ic_flag"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_remark = dicOut["remark"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_total_fee = dicOut["total_fee"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_end_flag = dicOut["end_flag"];

                    // As on the batch-list path, one business record is added for the single
                    // bizinfo row.
                    p_lstBizInfo.Add(objGZPJ3MZPTChargeReturnOutParaBizInfo);

                    //读第二个返回值集合personinfo-个人信息
                    intResult = m_intSetResultset("personinfo");
                    // A failed personinfo selection returns -1 with the business record already in
                    // the out list.
                    if (intResult < 0)
                    {
                        return -1;
                    }

                    // No personinfo rows means no person object, and p_objPersonInfo stays null
                    // while the fee lines are still read.
                    intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    //在获取返回值之前先设置返回值结构
                    if (intRows > 0)
                    {
                        //个人基本信息结构
                        Dictionary<string, int> dicColStructure = new Dictionary<string, int>();
                        // This branch builds a separate dicColStructure and leaves dicStructure
                        // holding its bizinfo keys.
                        dicColStructure.Add("indi_id", 20);
                        dicColStructure.Add("name", 20);
                        dicColStructure.Add("sex", 10);
                        dicColStructure.Add("pers_identity", 30);
                        dicColStructure.Add("pers_status", 10);
                        dicColStructure.Add("office_grade", 3);
                        dicColStructure.Add("idcard", 25);
                        dicColStructure.Add("telephone", 25);
                        dicColStructure.Add("birthday", 10);
                        dicColStructure.Add("post_code", 10);
                        dicColStructure.Add("corp_id", 20);
                        dicColStructure.Add("corp_name", 50);

                        //获取个人基本信息
                        Dictionary<string, string> dicColOut;
                        // Unlike the matching step on the batch-list path, a failure here logs
                        // m_strCurErrMsg with the message.
                        intResult = m_intGetReturnValueByName("personinfo", dicColStructure, out dicColOut);

                        if (intResult < 0)
                        {
                            LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        // The personinfo row count is checked again after the read before the
                        // person object is built.
                        intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (intRows > 0)
                        {
                            clsGZPJ3PersonInfo objGZPJ3MZPTChargeReturnOutParaPersonInfo = new clsGZPJ3PersonInfo();
                            // Same early assignment as on the batch-list path: a later -1 still
                            // leaves this partly filled person with the caller.
                            p_objPersonInfo = objGZPJ3MZPTChargeReturnOutParaPersonInfo;
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_indi_id = dicColOut["indi_id"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_name = dicColOut["name"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_sex = dicColOut["sex"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_pers_identity = dicColOut["pers_identity"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_pers_status = dicColOut["pers_status"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_office_grade = dicColOut["office_grade"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_idcard = dicColOut["idcard"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_telephone = dicColOut["telephone"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_birthday = dicColOut["birthday"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_post_code = dicColOut["post_code"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_corp_id = dicColOut["corp_id"];
                            objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_corp_name = dicColOut["corp_name"];


                            //读第三个返回值集合factorinfo-账户结余信息
                            intResult = m_intSetResultset("factorinfo");
                            // A failed factorinfo selection returns -1 after the person is already
                            // set.
                            if (intResult < 0)
                            {
                                return -1;
                            }

                            intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                            //在获取返回值之前先设置返回值结构
                            if (intRows > 0)
                            {
                                //账户结余结构
                                Dictionary<string, int> dicFactorinfo = new Dictionary<string, int>();
                                // Only last_balance is read, and it is stored on the person
                                // object.
                                dicFactorinfo.Add("last_balance", 12);

                                //获取展户结余信息
                                Dictionary<string, string> dicColFactorinfoOut;
                                intResult = m_intGetReturnValueByName("factorinfo", dicFactorinfo, out dicColFactorinfoOut);
                                if (intResult < 0)
                                {
                                    LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                                    return -1;
                                }
                                objGZPJ3MZPTChargeReturnOutParaPersonInfo.m_str_last_balance = dicColFactorinfoOut["last_balance"];
                            }

                        }
                    }
                    //读第三个返回值集合feeinfo-费用信息
                    intResult = m_intSetResultset("feeinfo");
                    // On this path a failed feeinfo selection returns -1, after the business and
                    // person data are already in the out parameters.
                    if (intResult < 0)
                    {
                        return -1;
                    }

                    // With zero feeinfo rows the fee list stays empty and the method goes on to
                    // return 1.
                    intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    //在获取返回值之前先设置返回值结构
                    if (intRows > 0)
                    {
                        //费用信息
                        Dictionary<string, int> dicFeeInfoStructure = new Dictionary<string, int>();
                        // The integers here are not the same as those given for the same names in
                        // other layouts (fee_batch 5 here and 10 in the batch layout, serial_no 16
                        // here and 18 for bizinfo); each layout is passed only with its own result
                        // set.
                        dicFeeInfoStructure.Add("hjalriria_id", 20);
                        dicFeeInfoStructure.Add("serial_no", 16);
                        dicFeeInfoStructure.Add("fee_batch", 5);
                        dicFeeInfoStructure.Add("serial_fee", 9);
                        dicFeeInfoStructure.Add("stat_type", 3);
                        dicFeeInfoStructure.Add("medi_item_type", 1);
                        dicFeeInfoStructure.Add("item_code", 20);
                        dicFeeInfoStructure.Add("item_name", 50);
                        dicFeeInfoStructure.Add("his_item_code", 20);
                        dicFeeInfoStructure.Add("his_item_name", 50);
                        dicFeeInfoStructure.Add("fee_date", 10);
                        dicFeeInfoStructure.Add("model", 30);
                        dicFeeInfoStructure.Add("factory", 50);
                        dicFeeInfoStructure.Add("standard", 30);
                        dicFeeInfoStructure.Add("unit", 20);
                        dicFeeInfoStructure.Add("price", 9);
                        dicFeeInfoStructure.Add("money", 9);
                        dicFeeInfoStructure.Add("reduce_money", 9);
                        dicFeeInfoStructure.Add("usage_flag", 1);
                        dicFeeInfoStructure.Add("recipe_no", 20);
                        dicFeeInfoStructure.Add("doctor_no", 8);
                        dicFeeInfoStructure.Add("doctor_name", 10);
                        dicFeeInfoStructure.Add("input_date", 50);
                        dicFeeInfoStructure.Add("input_staff", 100);
                        dicFeeInfoStructure.Add("dosage", 12);

                        // Same do-while pattern as the batch loop: read the current row, then
                        // advance with nextrow until it returns 0 or less.
                        do
                        {
                            //费用明细信息集合
                            Dictionary<string, string> dicFeeInfoOut;
                            // A failed read of a fee line logs m_strCurErrMsg and returns -1,
                            // keeping the lines added so far.
                            intResult = m_intGetReturnValueByName("feeinfo", dicFeeInfoStructure, out dicFeeInfoOut);
                            if (intResult < 0)
                            {
                                LogErr("获取feeinfo费用信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }

                            clsGZPJ3MZChargeReturnOutParaFeeInfo objGZPJ3MZPTChargeReturnOutParaFeeInfo = new
                            clsGZPJ3MZChargeReturnOutParaFeeInfo();
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_hjalriria_id = dicFeeInfoOut["hjalriria_id"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_serial_no = dicFeeInfoOut["serial_no"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_fee_batch = dicFeeInfoOut["fee_batch"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_serial_fee = dicFeeInfoOut["serial_fee"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_stat_type = dicFeeInfoOut["stat_type"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_medi_item_type = dicFeeInfoOut["medi_item_type"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_item_code = dicFeeInfoOut["item_code"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_item_name = dicFeeInfoOut["item_name"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_his_item_code = dicFeeInfoOut["his_item_code"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_his_item_name = dicFeeInfoOut["his_item_name"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_fee_date = dicFeeInfoOut["fee_date"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_model = dicFeeInfoOut["model"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_factory = dicFeeInfoOut["factory"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_standard = dicFeeInfoOut["standard"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_unit = dicFeeInfoOut["unit"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_price = dicFeeInfoOut["price"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_money = dicFeeInfoOut["money"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_reduce_money = dicFeeInfoOut["reduce_money"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_usage_flag = dicFeeInfoOut["usage_flag"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_recipe_no = dicFeeInfoOut["recipe_no"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_doctor_no = dicFeeInfoOut["doctor_no"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_doctor_name = dicFeeInfoOut["doctor_name"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_input_date = dicFeeInfoOut["input_date"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_input_staff = dicFeeInfoOut["input_staff"];
                            objGZPJ3MZPTChargeReturnOutParaFeeInfo.m_str_dosage = dicFeeInfoOut["dosage"];


                            // Each feeinfo row becomes one object; example: four rows give four
                            // entries in p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo.
                            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo.Add(objGZPJ3MZPTChargeReturnOutParaFeeInfo);
                        }
                        while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);

                    }
                }

            }
            else if (intRows > 1)
            {
                // For several business rows only serial_no is added; end_flag and total_fee are
                // not requested, so those fields stay unset on these records, and no other result
                // set is read on this path.
                dicStructure.Add("serial_no", 18);

                // bizinfo is still the current set from the first selection, so the loop reads its
                // first row before the first nextrow call. Example: three bizinfo rows give three
                // records, each read and then advanced once.
                do
                {
                    //获取业务信息
                    Dictionary<string, string> dicOut;
                    // Every row is read with the same dicStructure, which now includes serial_no.
                    intResult = m_intGetReturnValueByName("bizinfo", dicStructure, out dicOut);

                    if (intResult < 0)
                    {
                        // A failed read logs m_strCurErrMsg and returns -1, leaving the records
                        // read so far in p_lstBizInfo.
                        LogErr("获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3MZChargeGetOutParaBizInfo objGZPJ3MZPTChargeReturnOutParaBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();

                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_hjalriria_id = dicOut["hjalriria_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_serial_no = dicOut["serial_no"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_biz_type = dicOut["biz_type"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_center_id = dicOut["center_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_indi_id = dicOut["indi_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_name = dicOut["name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_sex = dicOut["sex"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_idcard = dicOut["idcard"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_corp_id = dicOut["corp_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_corp_name = dicOut["corp_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_treatment_type = dicOut["treatment_type"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_date = dicOut["reg_date"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_staff = dicOut["reg_staff"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_man = dicOut["reg_man"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_flag = dicOut["reg_flag"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_begin_date = dicOut["begin_date"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_reg_info = dicOut["reg_info"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_dept = dicOut["in_dept"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_dept_name = dicOut["in_dept_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_area = dicOut["in_area"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_area_name = dicOut["in_area_name"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_bed = dicOut["in_bed"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_patient_id = dicOut["patient_id"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_in_disease = dicOut["in_disease"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_disease = dicOut["disease"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_ic_flag = dicOut["ic_flag"];
                    objGZPJ3MZPTChargeReturnOutParaBizInfo.m_str_remark = dicOut["remark"];

                    // Records are added in the order nextrow visits the rows.
                    p_lstBizInfo.Add(objGZPJ3MZPTChargeReturnOutParaBizInfo);
                }
                while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);

            }

            // Reached on every path with no failure, including zero bizinfo rows with all lists
            // empty, so a caller has to check list counts and p_objPersonInfo, not just the return
            // value, to know whether anything was found.
            return 1;
        }

        /// <summary>
        /// 门诊挂传-退号-保存业务信息
        /// </summary>
        /// <param name="p_objChargeReturnSaveInParaInfo"></param>
        /// <param name="p_lstFeeInfo"></param>
        /// <param name="p_str_serial_no"></param>
        /// <param name="p_objRegisterOutParaPayInfo"></param>
        /// <returns>bool true调用成功，并保存信息 false调用失败</returns>
        public int m_MZGY_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo p_objChargeReturnSaveInParaInfo, List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_str_serial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // The serial number starts empty and the pay info null; both stay that way if the
            // interface returns no bizinfo or payinfo rows, even when the method returns 1.
            p_str_serial_no = "";//门诊交易号

            p_objRegisterOutParaPayInfo = null;

            // As in the lookup, a negative pre-call check returns -1 before any parameter is
            // built.
            if (m_intBeforeDoFunction() < 0)
            {
                //失败返回：
                return -1;
            }
            //操作码
            string strFuncCode = "BIZH131104";
            //参数集
            Dictionary<string, string> dicIN = new Dictionary<string, string>();
            // The fixed flag goes out under the key "Oper_flag" with value "3"; center_id,
            // hjalriria_id, biz_type and treatment_type come from instance fields and the other
            // values from the input object.
            dicIN.Add("Oper_flag", "3");
            dicIN.Add("center_id", m_strCenterID);
            dicIN.Add("hjalriria_id", m_strHjalririaID);

            // The first member access on p_objChargeReturnSaveInParaInfo; a null input object
            // throws NullReferenceException here.
            dicIN.Add("serial_no", p_objChargeReturnSaveInParaInfo.m_str_serial_no);
            dicIN.Add("indi_id", p_objChargeReturnSaveInParaInfo.m_str_indi_id);
            dicIN.Add("biz_type", m_strBizType);
            dicIN.Add("treatment_type", m_strTreatmentType);
            dicIN.Add("fee_batch", p_objChargeReturnSaveInParaInfo.m_str_fee_batch);
            dicIN.Add("reg_staff", p_objChargeReturnSaveInParaInfo.m_str_reg_staff);
            dicIN.Add("reg_man", p_objChargeReturnSaveInParaInfo.m_str_reg_man);
            dicIN.Add("save_flag", p_objChargeReturnSaveInParaInfo.m_str_save_flag);
            dicIN.Add("reg_date", p_objChargeReturnSaveInParaInfo.m_str_reg_date);

            //费用明细
            Dictionary<string, List<Dictionary<string, string>>> dicParaSetIN = null;
            // Fee lines are sent only when the list is non-null and non-empty; otherwise
            // dicParaSetIN stays null and BIZH131104 goes out with the plain parameters alone.
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            {
                dicParaSetIN = new Dictionary<string, List<Dictionary<string, string>>>();

                // All fee lines go into one list held under the row-set name "feeinfo", one
                // dictionary per line.
                List<Dictionary<string, string>> dicColPara = new List<Dictionary<string, string>>();
                Dictionary<string, string> dicInsURL = null;
                foreach (clsGZPJ3RegisterInParaFeeInfo objGZPJ3MZPTChargeReturnInParaFeeinfo in p_lstFeeInfo)
                {
                    // A new dictionary is made for each item because each is kept in dicColPara;
                    // reusing one instance would make every entry the same object, and Add would
                    // throw on the second item's keys.
                    dicInsURL = new Dictionary<string, string>();
                    dicInsURL.Add("medi_item_type", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_medi_item_type);
                    dicInsURL.Add("his_item_code", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_his_item_code);
                    dicInsURL.Add("his_item_name", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_his_item_name);
                    dicInsURL.Add("model", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_model);
                    dicInsURL.Add("factory", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_factory);
                    dicInsURL.Add("standard", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_standard);
                    dicInsURL.Add("fee_date", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_fee_date);
                    dicInsURL.Add("input_date", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_input_date);
                    dicInsURL.Add("unit", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_unit);
                    dicInsURL.Add("price", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_price);
                    dicInsURL.Add("dosage", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_dosage);
                    dicInsURL.Add("money", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_money);
                    dicInsURL.Add("recipe_no", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_recipe_no);
                    dicInsURL.Add("doctor_no", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_doctor_no);
                    dicInsURL.Add("doctor_name", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_doctor_name);
                    dicInsURL.Add("hos_serial", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_hos_serial);
                    dicInsURL.Add("opp_serial_fee", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_opp_serial_fee);
                    dicInsURL.Add("diagnose_type", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_diagnose_type);
                    // range_flag is the one key here whose source field has a different name,
                    // m_str_limitdrugstate. Example: two fee items give dicColPara two
                    // dictionaries, each holding these 19 keys.
                    dicInsURL.Add("range_flag", objGZPJ3MZPTChargeReturnInParaFeeinfo.m_str_limitdrugstate);
                    dicColPara.Add(dicInsURL);
                }
                dicParaSetIN.Add("feeinfo", dicColPara);
            }

            // Sends the parameters and any fee rows in one call; a negative result returns -1 with
            // both outputs still at their initial values.
            if (m_intDoFunction(strFuncCode, dicIN, dicParaSetIN) < 0)
            {
                //失败返回：
                return -1;
            }

            //读第一个返回值集合bizinfo-门诊登记信息
            int intResult = m_intSetResultset("bizinfo");
            // A failed bizinfo selection returns -1 before either output is set.
            if (intResult < 0)
            {
                return -1;
            }

            // Row count of bizinfo; with no rows the serial number stays empty and reading moves
            // on to payinfo.
            int intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);

            if (intRows > 0)
            {
                Dictionary<string, int> dicStructure = new Dictionary<string, int>();
                // Only serial_no is read back from bizinfo.
                dicStructure.Add("serial_no", 18);

                Dictionary<string, string> dicOut;
                intResult = m_intGetReturnValueByName("bizinfo", dicStructure, out dicOut);

                if (intResult < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // The serial number is set here, so if payinfo fails afterwards the method returns
                // -1 while the caller's serial is already filled.
                p_str_serial_no = dicOut["serial_no"];
            }

            //读第二个返回值集合payinfo-支付信息
            intResult = m_intSetResultset("payinfo");
            // A failed payinfo selection returns -1 with the serial number already in the out
            // parameter.
            if (intResult < 0)
            {
                return -1;
            }

            intRows = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // With no payinfo rows p_objRegisterOutParaPayInfo stays null and the method still
            // returns 1.
            if (intRows > 0)
            {
                //在获取返回值之前先设置返回值结构
                Dictionary<string, int> dicPayInfoStructure = new Dictionary<string, int>();
                // Sixteen columns are requested; each is paired with 12 except hjalriria_id with
                // 20 and serial_no with 18.
                dicPayInfoStructure.Add("hjalriria_id", 20);
                dicPayInfoStructure.Add("serial_no", 18);
                dicPayInfoStructure.Add("zyzje", 12);
                dicPayInfoStructure.Add("sbzfje", 12);
                dicPayInfoStructure.Add("zhzfje", 12);
                dicPayInfoStructure.Add("bfxmzfje", 12);
                dicPayInfoStructure.Add("qfje", 12);
                dicPayInfoStructure.Add("grzfje1", 12);
                dicPayInfoStructure.Add("grzfje2", 12);
                dicPayInfoStructure.Add("grzfje3", 12);
                dicPayInfoStructure.Add("cxzfje", 12);
                dicPayInfoStructure.Add("yyfdje", 12);
                dicPayInfoStructure.Add("cash_pay_com", 12);
                dicPayInfoStructure.Add("acct_pay_com", 12);
                dicPayInfoStructure.Add("cash_pay_own", 12);
                dicPayInfoStructure.Add("acct_pay_own", 12);

                //收费信息集合
                Dictionary<string, string> dicPayInfoOut;
                // A failed read logs m_strCurErrMsg and returns -1.
                intResult = m_intGetReturnValueByName("payinfo", dicPayInfoStructure, out dicPayInfoOut);
                if (intResult < 0)
                {
                    LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                //封装出参
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = dicPayInfoOut["hjalriria_id"];
                p_objRegisterOutParaPayInfo.m_str_serial_no = dicPayInfoOut["serial_no"];
                p_objRegisterOutParaPayInfo.m_str_zyzje = dicPayInfoOut["zyzje"];
                p_objRegisterOutParaPayInfo.m_str_sbzfje = dicPayInfoOut["sbzfje"];
                p_objRegisterOutParaPayInfo.m_str_zhzfje = dicPayInfoOut["zhzfje"];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = dicPayInfoOut["bfxmzfje"];
                p_objRegisterOutParaPayInfo.m_str_qfje = dicPayInfoOut["qfje"];
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = dicPayInfoOut["grzfje1"];
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = dicPayInfoOut["grzfje2"];
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = dicPayInfoOut["grzfje3"];
                p_objRegisterOutParaPayInfo.m_str_cxzfje = dicPayInfoOut["cxzfje"];
                p_objRegisterOutParaPayInfo.m_str_yyfdje = dicPayInfoOut["yyfdje"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = dicPayInfoOut["cash_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = dicPayInfoOut["acct_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = dicPayInfoOut["cash_pay_own"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = dicPayInfoOut["acct_pay_own"];
            }

            // Success is returned whether or not bizinfo and payinfo had rows, so callers must
            // check p_str_serial_no and the pay object themselves.
            return 1;

        }

        /// <summary>
        /// 门诊挂传-退号-条件查询-实体卡
        /// </summary>
        /// <param name="p_strInsrcode"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns>bool true查询到数据 false未查询到数据</returns>
        public int m_MZGY_Cancel_GetPatientByInsrcode(string p_strInsrcode, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // These nulls are replaced by the out assignments of m_MZGY_Charge_GetPatientInfo, a
            // different method from the private m_MZGY_ChargeReturn_GetPatientInfo above that
            // takes no fee batch; its return value is passed back unchanged.
            p_lstBizInfo = null;
            p_objPersonInfo = null;

            //查询条件
            string[] strFirstParaNameAndValue = { "Insr_code", p_strInsrcode };

            // The condition array puts the name "Insr_code" at index 0 and the card value at index
            // 1.
            return m_MZGY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门诊挂传-退号-条件查询-交易号
        /// </summary>
        /// <param name="p_strSerialno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns>bool true查询到数据 false未查询到数据</returns>
        public int m_MZGY_Cancel_GetPatientBySerialNo(string p_strSerialno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pattern as the card query: the callee assigns both out parameters again.
            p_lstBizInfo = null;
            p_objPersonInfo = null;

            //查询条件
            string[] strFirstParaNameAndValue = { "serial_no", p_strSerialno };

            // Searches by the condition name "serial_no" with the given value.
            return m_MZGY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门诊挂传-退号-条件查询-个人编号
        /// </summary>
        /// <param name="p_strIndiID"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns>bool true查询到数据 false未查询到数据</returns>
        public int m_MZGY_Cancel_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pattern: the callee assigns both out parameters again.
            p_lstBizInfo = null;
            p_objPersonInfo = null;

            //查询条件
            string[] strFirstParaNameAndValue = { "indi_id", p_strIndiID };

            // Searches by the condition name "indi_id".
            return m_MZGY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门诊挂传-退号-条件查询-姓名
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns>bool true查询到数据 false未查询到数据</returns>
        public int m_MZGY_Cancel_GetPatientByName(string p_strName, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pattern: the callee assigns both out parameters again.
            p_lstBizInfo = null;
            p_objPersonInfo = null;

            //查询条件
            string[] strFirstParaNameAndValue = { "name", p_strName };

            // Searches by the condition name "name"; the value is passed on as given.
            return m_MZGY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门诊挂传-退号-条件查询-社会保障号码
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns>bool true查询到数据 false未查询到数据</returns>
        public int m_MZGY_Cancel_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pattern: the callee assigns both out parameters again.
            p_lstBizInfo = null;
            p_objPersonInfo = null;

            //查询条件
            string[] strFirstParaNameAndValue = { "idcard", p_strIdcard };

            // Searches by the condition name "idcard".
            return m_MZGY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门诊挂传-退号-退号处理
        /// </summary>
        /// <param name="p_objGZPJ3MZPTCancelInParaInfo"></param>
        /// <returns>int</returns>
        public int m_MZGY_Cancel(clsGZPJ3MZCancelInParaInfo p_objGZPJ3MZPTCancelInParaInfo)
        {
            //实体卡退号就调用这个
            return m_MZPT_Cancel(p_objGZPJ3MZPTCancelInParaInfo);
        }

        /// <summary>
        /// 门诊慢性病挂传-获取个人信息-按个人编号
        /// </summary>
        /// <param name="p_strTreatmentType"></param>
        /// <param name="p_strIndiID"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <param name="p_lstSpInfo"></param>
        /// <returns>bool true查询到数据 false未查询到数据</returns>
        public int m_MZMXB_Register_GetPatientByIndiID(string p_strTreatmentType, string p_strIndiID, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZMXBSpInfo> p_lstSpInfo)
        {
            // All three lists are assigned again by m_MZMXB_Register_GetPatientInfo, which
            // receives p_strTreatmentType unchanged ahead of the condition pair.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstSpInfo = null;
            //查询条件
            string[] strFirstParaNameAndValue = { "indi_id", p_strIndiID };

            // The result of m_MZMXB_Register_GetPatientInfo is returned as is, with "indi_id" as
            // the condition name.
            return m_MZMXB_Register_GetPatientInfo(p_strTreatmentType, strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstSpInfo);
        }

        /// <summary>
        /// 门诊慢性病挂传-获取个人信息-按姓名
        /// </summary>
        /// <param name="p_strTreatmentType"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <param name="p_lstSpInfo"></param>
        /// <returns>bool true查询到数据 false未查询到数据</returns>
        public int m_MZMXB_Register_GetPatientByName(string p_strTreatmentType, string p_strName, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZMXBSpInfo> p_lstSpInfo)
        {
            // Same pattern as the search by "indi_id": the callee assigns all three out parameters
            // again.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstSpInfo = null;
            //查询条件
            string[] strFirstParaNameAndValue = { "name", p_strName };

            // Searches by the condition name "name", passing the treatment type through unchanged.
            return m_MZMXB_Register_GetPatientInfo(p_strTreatmentType, strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstSpInfo);
        }


        #endregion

    }
}
