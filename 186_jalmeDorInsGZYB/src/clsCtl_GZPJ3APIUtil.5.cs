/*
 * Implements the work-injury outpatient calls of the Guangzhou medical insurance wrapper: looking
 * up a patient's registrations with their person, balance and injury records; settling and saving
 * a fee list; and five refund lookups that differ only in which field identifies the patient. Each
 * direct call first runs m_intBeforeDoFunction and then sends a dictionary of named inputs through
 * m_intDoFunction. For each result set it needs, it selects the set by name with
 * m_intSetResultset, reads the row count from m_intPinterface and pulls named fields with
 * m_intGetReturnValueByName. Because the current result set is shared state on that interface,
 * each set must be selected just before its rows are counted and read. Any failure returns -1 and
 * success returns 1.
 */
using jalmeDor;
using System.Collections.Generic;
using jalmeDor.Ins.GZYB;
namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广州医保（普通）管理类
    /// </summary>
    public partial class clsCtl_GZPJ3APIUtil
    {
        #region 工伤门诊

        /// <summary>
        /// 获取参保人员信息
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue">入参（第一个参数名和值）</param>
        /// <param name="p_lstBizInfo">出参（门诊业务信息集合）</param>
        /// <param name="p_objPersonInfo">出参（个人信息）</param>
        /// <param name="p_lstInjuryorbirthInfo">出参（工伤信息集合）</param>
        /// <returns></returns>
        private int m_MZGS_Charge_GetPatientInfo(string[] p_strFirstParaNameAndValue, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
             out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // The lists are created before any check, so the caller gets empty, non-null lists
            // even when the method returns -1. The person output stays null unless a personinfo
            // row is actually read.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = new List<clsGZPJ3MZGSInjuryorbirthInfo>();
            // A negative result from the pre-call step ends the lookup before anything is sent,
            // leaving the outputs in their initial state.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            string strInterfaceCode = "BIZH131102";
            Dictionary<string, string> dicIn = new Dictionary<string, string>();
            // The caller's search field goes in first, so {"indi_id", value} becomes the first
            // entry. The array must hold at least two items, and its name must differ from the
            // four fixed keys below, because Dictionary.Add throws on a duplicate key.
            dicIn.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            dicIn.Add("oper_flag", "2");
            // These inputs come from this instance's fields, so m_strBizType, m_strHjalririaID and
            // m_strTreatmentType must already be set when the lookup runs.
            dicIn.Add("biz_type", this.m_strBizType);
            dicIn.Add("hjalriria_id", this.m_strHjalririaID);
            dicIn.Add("treatment_type", this.m_strTreatmentType);     //门诊
            // A lookup sends no child tables, so the third argument is null.
            if (m_intDoFunction(strInterfaceCode, dicIn, null) < 0)
            {
                return -1;
            }
            // bizinfo must be selected before getrowcount is called, because the row count is
            // taken from whichever result set is current on m_intPinterface.
            int intRes = this.m_intSetResultset("bizinfo");
            if (intRes < 0)
            {
                return -1;
            }
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // Pairs each bizinfo field name with the integer that m_intGetReturnValueByName is
            // given for that field. Both branches below reuse this one map, and total_fee is added
            // only in the single-row branch.
            Dictionary<string, int> dicInParaName = new Dictionary<string, int>();
            dicInParaName.Add("hjalriria_id", 20);
            dicInParaName.Add("biz_type", 2);
            dicInParaName.Add("center_id", 6);
            dicInParaName.Add("indi_id", 20);
            dicInParaName.Add("name", 20);
            dicInParaName.Add("sex", 1);
            dicInParaName.Add("idcard", 25);
            dicInParaName.Add("corp_id", 20);
            dicInParaName.Add("corp_name", 50);
            dicInParaName.Add("treatment_type", 6);
            dicInParaName.Add("reg_date", 8);
            dicInParaName.Add("reg_staff", 8);
            dicInParaName.Add("reg_man", 10);
            dicInParaName.Add("reg_flag", 1);
            dicInParaName.Add("begin_date", 8);
            dicInParaName.Add("reg_info", 10);
            dicInParaName.Add("in_dept", 10);
            dicInParaName.Add("in_dept_name", 20);
            dicInParaName.Add("in_area", 10);
            dicInParaName.Add("in_area_name", 20);
            dicInParaName.Add("in_bed", 10);
            dicInParaName.Add("patient_id", 20);
            dicInParaName.Add("in_disease", 20);
            dicInParaName.Add("disease", 1000);
            dicInParaName.Add("ic_flag", 1);
            dicInParaName.Add("remark", 500);
            dicInParaName.Add("injury_borth_sn", 20);
            // The row count picks the path. Exactly one registration reads that row with total_fee
            // and then the person, factor and injury sets. Two or more, for example 3, only
            // collect each registration row. Zero skips both branches and returns 1 with empty
            // lists and a null person.
            if (intRowCount == 1)
            {
                // Added inside this branch rather than above, so the multi-row branch never
                // requests total_fee and its objects leave m_str_total_fee as constructed.
                dicInParaName.Add("total_fee", 12);
                Dictionary<string, string> dicOut;
                intRes = m_intGetReturnValueByName("bizinfo", dicInParaName, out dicOut);
                if (intRes < 0)
                {
                    // The failure is logged with m_strCurErrMsg before returning, so the reason
                    // for the failure is kept even though the caller only sees -1.
                    LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // Every indexer below relies on dicOut holding each requested name. A missing name
                // would throw KeyNotFoundException instead of returning -1.
                clsGZPJ3MZChargeGetOutParaBizInfo objBizinfo = new clsGZPJ3MZChargeGetOutParaBizInfo();

                objBizinfo.m_str_hjalriria_id = dicOut["hjalriria_id"];
                objBizinfo.m_str_biz_type = dicOut["biz_type"];
                objBizinfo.m_str_center_id = dicOut["center_id"];
                objBizinfo.m_str_indi_id = dicOut["indi_id"];
                objBizinfo.m_str_name = dicOut["name"];
                objBizinfo.m_str_sex = dicOut["sex"];
                objBizinfo.m_str_idcard = dicOut["idcard"];
                objBizinfo.m_str_corp_id = dicOut["corp_id"];
                objBizinfo.m_str_corp_name = dicOut["corp_name"];
                objBizinfo.m_str_treatment_type = dicOut["treatment_type"];
                objBizinfo.m_str_reg_date = dicOut["reg_date"];
                objBizinfo.m_str_reg_staff = dicOut["reg_staff"];
                objBizinfo.m_str_reg_man = dicOut["reg_man"];
                objBizinfo.m_str_reg_flag = dicOut["reg_flag"];
                objBizinfo.m_str_begin_date = dicOut["begin_date"];
                objBizinfo.m_str_reg_info = dicOut["reg_info"];
                objBizinfo.m_str_in_dept = dicOut["in_dept"];
                objBizinfo.m_str_in_dept_name = dicOut["in_dept_name"];
                objBizinfo.m_str_in_area = dicOut["in_area"];
                objBizinfo.m_str_in_area_name = dicOut["in_area_name"];
                objBizinfo.m_str_in_bed = dicOut["in_bed"];
                objBizinfo.m_str_patient_id = dicOut["patient_id"];
                objBizinfo.m_str_in_disease = dicOut["in_disease"];
                objBizinfo.m_str_disease = dicOut["disease"];
                objBizinfo.m_str_ic_flag = dicOut["ic_flag"];
                objBizinfo.m_str_remark = dicOut["remark"];
                objBizinfo.m_str_total_fee = dicOut["total_fee"];
                objBizinfo.m_str_injury_borth_sn = dicOut["injury_borth_sn"];
                // In this branch the single registration is the only entry in the list.
                p_lstBizInfo.Add(objBizinfo);

                // Selecting personinfo replaces bizinfo as the current set, so bizinfo must be
                // fully read before this point.
                intRes = m_intSetResultset("personinfo");
                if (intRes < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                if (intRowCount > 0)//有个人信息则需获取
                {
                    // Twelve person fields are requested. Only the current row is read, because no
                    // nextrow loop follows.
                    Dictionary<string, int> dicPersonInfo = new Dictionary<string, int>();
                    dicPersonInfo.Add("indi_id", 20);
                    dicPersonInfo.Add("name", 20);
                    dicPersonInfo.Add("sex", 10);
                    dicPersonInfo.Add("pers_identity", 30);
                    dicPersonInfo.Add("pers_status", 10);
                    dicPersonInfo.Add("office_grade", 3);
                    dicPersonInfo.Add("idcard", 25);
                    dicPersonInfo.Add("telephone", 25);
                    dicPersonInfo.Add("birthday", 10);
                    dicPersonInfo.Add("post_code", 10);
                    dicPersonInfo.Add("corp_id", 20);
                    dicPersonInfo.Add("corp_name", 50);
                    Dictionary<string, string> dicPersonInfoOut;
                    // The field map has to be passed on every read, because the reader returns
                    // values only for the names it is given.
                    intRes = m_intGetReturnValueByName("personinfo", dicPersonInfo, out dicPersonInfoOut);
                    if (intRes < 0)
                    {
                        LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // The count is checked a second time on the same current set. p_objPersonInfo
                    // is created only when this second count is also positive, so a failed read
                    // never yields a half-filled person.
                    intRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                    if (intRowCount > 0)//有个人信息则需获取
                    {
                        p_objPersonInfo = new clsGZPJ3PersonInfo();
                        p_objPersonInfo.m_str_indi_id = dicPersonInfoOut["indi_id"];
                        p_objPersonInfo.m_str_name = dicPersonInfoOut["name"];
                        p_objPersonInfo.m_str_sex = dicPersonInfoOut["sex"];
                        p_objPersonInfo.m_str_pers_identity = dicPersonInfoOut["pers_identity"];
                        p_objPersonInfo.m_str_pers_status = dicPersonInfoOut["pers_status"];
                        p_objPersonInfo.m_str_office_grade = dicPersonInfoOut["office_grade"];
                        p_objPersonInfo.m_str_idcard = dicPersonInfoOut["idcard"];
                        p_objPersonInfo.m_str_telephone = dicPersonInfoOut["telephone"];
                        p_objPersonInfo.m_str_birthday = dicPersonInfoOut["birthday"];
                        p_objPersonInfo.m_str_post_code = dicPersonInfoOut["post_code"];
                        p_objPersonInfo.m_str_corp_id = dicPersonInfoOut["corp_id"];
                        p_objPersonInfo.m_str_corp_name = dicPersonInfoOut["corp_name"];
                        // factorinfo is consulted only once a person object exists, because its
                        // single value is stored on that object. If factorinfo has no rows,
                        // m_str_last_balance is left as constructed.
                        intRes = m_intSetResultset("factorinfo");
                        if (intRes < 0)
                        {
                            return -1;
                        }
                        intRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                        if (intRowCount > 0)//有结果信息则需获取
                        {
                            Dictionary<string, int> dicFactor = new Dictionary<string, int>();
                            dicFactor.Add("last_balance", 12);
                            Dictionary<string, string> dicFactorOut;
                            intRes = m_intGetReturnValueByName("factorinfo", dicFactor, out dicFactorOut);
                            if (intRes < 0)
                            {
                                LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                                return -1;
                            }
                            p_objPersonInfo.m_str_last_balance = dicFactorOut["last_balance"];
                        }
                    }
                }
                // The injury set is selected whether or not personinfo had rows, so injury records
                // can come back alongside a null person.
                intRes = m_intSetResultset("injuryorbirthinfo");
                if (intRes < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                if (intRowCount > 0)//有工伤信息则需获取
                {
                    Dictionary<string, int> dicInjuryorbirthinfo = new Dictionary<string, int>();
                    dicInjuryorbirthinfo.Add("indi_id", 18);
                    dicInjuryorbirthinfo.Add("serial_wi", 18);
                    dicInjuryorbirthinfo.Add("begin_date", 10);
                    dicInjuryorbirthinfo.Add("end_date", 10);
                    // The do-while reads the current row before advancing. With 2 rows, the body
                    // runs, nextrow moves to the second row, the body runs again, and the loop
                    // ends once nextrow returns 0 or less. The row-count check above keeps the
                    // body from running on an empty set.
                    do
                    {
                        Dictionary<string, string> dicInjuryorbirthinfoOut;
                        // The same field map is reused for every row, and a failure on any row
                        // abandons the records collected so far by returning -1.
                        intRes = m_intGetReturnValueByName("injuryorbirthinfo", dicInjuryorbirthinfo, out dicInjuryorbirthinfoOut);
                        if (intRes < 0)
                        {
                            LogErr("获取injuryorbirthinfo工伤认定信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        // A new object is built for each row, so each list entry holds that row's
                        // values.
                        clsGZPJ3MZGSInjuryorbirthInfo objInjuryorbirth = new clsGZPJ3MZGSInjuryorbirthInfo();
                        objInjuryorbirth.m_str_indi_id = dicInjuryorbirthinfoOut["indi_id"];
                        objInjuryorbirth.m_str_serial_wi = dicInjuryorbirthinfoOut["serial_wi"];
                        objInjuryorbirth.m_str_begin_date = dicInjuryorbirthinfoOut["begin_date"];
                        objInjuryorbirth.m_str_end_date = dicInjuryorbirthinfoOut["end_date"];
                        p_lstInjuryorbirthInfo.Add(objInjuryorbirth);
                      
                    } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                }
            }
            else if (intRowCount > 1)
            {
                // This branch uses the same read-then-advance loop over bizinfo. No person, factor
                // or injury set is read here, so p_objPersonInfo stays null and
                // p_lstInjuryorbirthInfo stays empty.
                do
                {
                    Dictionary<string, string> dicOut;
                    // dicInParaName has no total_fee in this branch, so the returned dictionary is
                    // indexed only for the fields added before the branch split.
                    intRes = m_intGetReturnValueByName("bizinfo", dicInParaName, out dicOut);
                    if (intRes < 0)
                    {
                        LogErr("获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    clsGZPJ3MZChargeGetOutParaBizInfo objBizinfo = new clsGZPJ3MZChargeGetOutParaBizInfo();

                    objBizinfo.m_str_hjalriria_id = dicOut["hjalriria_id"];
                    objBizinfo.m_str_biz_type = dicOut["biz_type"];
                    objBizinfo.m_str_center_id = dicOut["center_id"];
                    objBizinfo.m_str_indi_id = dicOut["indi_id"];
                    objBizinfo.m_str_name = dicOut["name"];
                    objBizinfo.m_str_sex = dicOut["sex"];
                    objBizinfo.m_str_idcard = dicOut["idcard"];
                    objBizinfo.m_str_corp_id = dicOut["corp_id"];
                    objBizinfo.m_str_corp_name = dicOut["corp_name"];
                    objBizinfo.m_str_treatment_type = dicOut["treatment_type"];
                    objBizinfo.m_str_reg_date = dicOut["reg_date"];
                    objBizinfo.m_str_reg_staff = dicOut["reg_staff"];
                    objBizinfo.m_str_reg_man = dicOut["reg_man"];
                    objBizinfo.m_str_reg_flag = dicOut["reg_flag"];
                    objBizinfo.m_str_begin_date = dicOut["begin_date"];
                    objBizinfo.m_str_reg_info = dicOut["reg_info"];
                    objBizinfo.m_str_in_dept = dicOut["in_dept"];
                    objBizinfo.m_str_in_dept_name = dicOut["in_dept_name"];
                    objBizinfo.m_str_in_area = dicOut["in_area"];
                    objBizinfo.m_str_in_area_name = dicOut["in_area_name"];
                    objBizinfo.m_str_in_bed = dicOut["in_bed"];
                    objBizinfo.m_str_patient_id = dicOut["patient_id"];
                    objBizinfo.m_str_in_disease = dicOut["in_disease"];
                    objBizinfo.m_str_disease = dicOut["disease"];
                    objBizinfo.m_str_ic_flag = dicOut["ic_flag"];
                    objBizinfo.m_str_remark = dicOut["remark"];
                    objBizinfo.m_str_injury_borth_sn = dicOut["injury_borth_sn"];
                    p_lstBizInfo.Add(objBizinfo);
                } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
            }
            // This line is also reached when no registration rows were returned. Callers must
            // inspect the list counts, not the return code, to know whether a patient was found.
            return 1;
        }

        /// <summary>
        /// 结算并保存
        /// </summary>
        /// <param name="p_objChargeSaveInParaInfo"></param>
        /// <param name="p_lstFeeInfo"></param>
        /// <param name="p_str_serial_no"></param>
        /// <param name="p_objRegisterOutParaPayInfo"></param>
        /// <returns></returns>
        public int m_MZGS_Charge_ComputeAndSave(clsGZPJ3MZChargeSaveInParaInfo p_objChargeSaveInParaInfo, List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_str_serial_no,
               out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // The outputs start empty, so a failure leaves an empty serial number and a null pay
            // object.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            string strInterfaceCode = "BIZH131104";
            // The header inputs mix instance fields (m_strCenterID, m_strHjalririaID,
            // m_strBizType, m_strTreatmentType) with values from the caller's save object.
            // p_objChargeSaveInParaInfo must not be null, because its fields are read directly.
            Dictionary<string, string> dicIn = new Dictionary<string, string>();
            dicIn.Add("oper_flag", "2");                   //1--退费   2--发药   
            dicIn.Add("center_id", this.m_strCenterID);              // 中心编号
            dicIn.Add("hjalriria_id", this.m_strHjalririaID);       // 医院编码       
            dicIn.Add("serial_no", p_objChargeSaveInParaInfo.m_str_serial_no);                  // 发药单号
            dicIn.Add("indi_id", p_objChargeSaveInParaInfo.m_str_indi_id);                // 个人编号
            dicIn.Add("biz_type", this.m_strBizType);   //医疗待遇类别 
            dicIn.Add("treatment_type", m_strTreatmentType);         //门诊
            dicIn.Add("in_disease", p_objChargeSaveInParaInfo.m_str_in_disease);
            dicIn.Add("reg_staff", p_objChargeSaveInParaInfo.m_str_reg_staff);                   // 发药人编码
            dicIn.Add("reg_man", p_objChargeSaveInParaInfo.m_str_reg_man);                    // 发药人姓名
            dicIn.Add("reg_date", p_objChargeSaveInParaInfo.m_str_reg_date);                   // 发药时间
            dicIn.Add("last_balance", p_objChargeSaveInParaInfo.m_str_last_balance);                    // 账户余额
            dicIn.Add("save_flag", p_objChargeSaveInParaInfo.m_str_save_flag);                    //保存标志
            dicIn.Add("in_dept", p_objChargeSaveInParaInfo.m_str_in_dept);                    //科室
            dicIn.Add("in_dept_name", p_objChargeSaveInParaInfo.m_str_in_dept_name);                    //科室名称
            dicIn.Add("injuryorbirth_serial", p_objChargeSaveInParaInfo.m_str_injuryorbirth_serial);                    //工伤及生育序号
            // This stays null when there are no fees, so a null or empty fee list sends the
            // request with no child table at all.
            Dictionary<string, List<Dictionary<string, string>>> dicSons = null;
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            { 
                dicSons = new Dictionary<string,List<Dictionary<string,string>>>();
                // Each fee item becomes one row dictionary with the same 17 keys. For example, two
                // fee items give a feeinfo table of two rows, in list order.
                List<Dictionary<string, string>> lstRowInfo = new List<Dictionary<string, string>>();
                Dictionary<string, string> dicRow;
                foreach (clsGZPJ3RegisterInParaFeeInfo obj in p_lstFeeInfo)
                {
                    dicRow = new Dictionary<string, string>();
                    dicRow.Add("medi_item_type", obj.m_str_medi_item_type);     //医保项目类型
                    dicRow.Add("his_item_code", obj.m_str_his_item_code);       //医院收费项目编码
                    dicRow.Add("his_item_name", obj.m_str_his_item_name);      //医院收费项目名称
                    dicRow.Add("model", obj.m_str_model);                       //型号
                    dicRow.Add("factory", obj.m_str_factory);              //生产厂家
                    dicRow.Add("standard", obj.m_str_standard);                    //规格
                    dicRow.Add("fee_date", obj.m_str_fee_date);                     //项目日期
                    dicRow.Add("input_date", obj.m_str_input_date);                  // 输入日期
                    dicRow.Add("unit", obj.m_str_unit);                           //单位
                    dicRow.Add("price", obj.m_str_price);                        //单价
                    dicRow.Add("dosage", obj.m_str_dosage);                       //数量
                    dicRow.Add("money", obj.m_str_money);                        // 金额
                    dicRow.Add("recipe_no", obj.m_str_recipe_no);                   // 处方流水号
                    dicRow.Add("doctor_no", obj.m_str_doctor_no);                   //医生编码
                    dicRow.Add("doctor_name", obj.m_str_doctor_name);                //医生姓名
                    dicRow.Add("hos_serial", obj.m_str_hos_serial);
                    // The outgoing key range_flag takes its value from m_str_limitdrugstate, not
                    // from a field of the same name.
                    dicRow.Add("range_flag", obj.m_str_limitdrugstate);                     //限制标志
                    lstRowInfo.Add(dicRow);
                }
                // All rows go under the single child-table name feeinfo.
                dicSons.Add("feeinfo", lstRowInfo);
            }
            // The header dictionary and the optional child table are sent together in one call.
            // Nothing is read back until that call succeeds.
            int intFunRes = m_intDoFunction(strInterfaceCode, dicIn, dicSons);
            if (intFunRes < 0)
            {
                return -1;
            }

            // The bizinfo set carries the serial number for this settlement. When it has no rows,
            // p_str_serial_no stays empty but payinfo is still read.
            int intResSet = this.m_intSetResultset("bizinfo");
            if (intResSet < 0)
            {
                return -1;
            }
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            if (intRowCount > 0)
            {
                Dictionary<string, int> dicInParaName = new Dictionary<string, int>();
                dicInParaName.Add("serial_no", 18);
                Dictionary<string, string> dicOut;
                // Only the current bizinfo row is read, and only its serial_no field.
                intResSet = m_intGetReturnValueByName("bizinfo", dicInParaName, out dicOut);
                if (intResSet < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                p_str_serial_no = dicOut["serial_no"];
            }

            // payinfo is selected after the bizinfo value has been copied out, because selecting
            // it changes the current set.
            intResSet = this.m_intSetResultset("payinfo");
            if (intResSet < 0)
            {
                return -1;
            }
            intRowCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            if (intRowCount > 0)
            {
                // Sixteen pay fields are requested from the current payinfo row. Every field is
                // paired with 12 except the two identifiers, which use 20 and 18.
                Dictionary<string, int> dicInParaName = new Dictionary<string, int>();
                dicInParaName.Add("hjalriria_id", 20);
                dicInParaName.Add("serial_no", 18);
                dicInParaName.Add("zyzje", 12);
                dicInParaName.Add("sbzfje", 12);
                dicInParaName.Add("zhzfje", 12);
                dicInParaName.Add("bfxmzfje", 12);
                dicInParaName.Add("qfje", 12);
                dicInParaName.Add("grzfje1", 12);
                dicInParaName.Add("grzfje2", 12);
                dicInParaName.Add("grzfje3", 12);
                dicInParaName.Add("cxzfje", 12);
                dicInParaName.Add("yyfdje", 12);
                dicInParaName.Add("cash_pay_com", 12);
                dicInParaName.Add("acct_pay_com", 12);
                dicInParaName.Add("cash_pay_own", 12);
                dicInParaName.Add("acct_pay_own", 12);

                Dictionary<string, string> dicOut;
                intResSet = m_intGetReturnValueByName("payinfo", dicInParaName, out dicOut);
                if (intResSet < 0)
                {
                    LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // The pay object is created only when payinfo has rows, so a call that returns 1
                // can still leave it null. Its serial number comes from payinfo, separately from
                // p_str_serial_no.
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = dicOut["hjalriria_id"];
                p_objRegisterOutParaPayInfo.m_str_serial_no = dicOut["serial_no"];
                p_objRegisterOutParaPayInfo.m_str_zyzje = dicOut["zyzje"];
                p_objRegisterOutParaPayInfo.m_str_sbzfje = dicOut["sbzfje"];
                p_objRegisterOutParaPayInfo.m_str_zhzfje = dicOut["zhzfje"];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = dicOut["bfxmzfje"];
                p_objRegisterOutParaPayInfo.m_str_qfje = dicOut["qfje"];
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = dicOut["grzfje1"];
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = dicOut["grzfje2"];
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = dicOut["grzfje3"];
                p_objRegisterOutParaPayInfo.m_str_cxzfje = dicOut["cxzfje"];
                p_objRegisterOutParaPayInfo.m_str_yyfdje = dicOut["yyfdje"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = dicOut["cash_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = dicOut["acct_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = dicOut["cash_pay_own"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = dicOut["acct_pay_own"];
            }
            // A return of 1 means every selected set was read without error, not that every output
            // was filled.
            return 1;
        }

        /// <summary>
        /// 门诊退费：根据发票号获取信息
        /// </summary>
        /// <param name="p_strSerialno">发票号</param>
        /// <param name="p_str_fee_batch">费用批次</param>
        /// <param name="p_lstBizInfo">出参（业务信息集合）</param>
        /// <param name="p_objPersonInfo">出参（个人信息集合）</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">出参（门诊退费批次信息集合）</param>
        /// <param name="p_lstInjuryorbirthInfo">出参（工伤信息集合）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">出参（门诊使用项目信息集合）</param>
        /// <returns></returns>
        public int m_MZGS_ChargeReturn_GetPatientBySerialno(string p_strSerialno, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo,
                out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // These assignments are overwritten, because the delegated call must itself assign
            // every out parameter it receives. They only make the starting state explicit.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            // The search is passed as a two-item name/value array, here keyed serial_no. All five
            // refund lookups share one implementation and differ only in this key.
            string[] sz = new string[2];
            sz[0] = "serial_no";
            sz[1] = p_strSerialno;
            // p_str_fee_batch and all outputs are passed through unchanged, and the result code is
            // whatever the shared lookup returns.
            return m_MZGS_ChargeReturn_GetPatientInfo(sz, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo,
                out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        ///  门诊退费：根据社保卡号获取信息
        /// </summary>
        /// <param name="p_strIndiID">社保卡号</param>
        /// <param name="p_str_fee_batch">费用批次</param>
        /// <param name="p_lstBizInfo">出参（业务信息集合）</param>
        /// <param name="p_objPersonInfo">出参（个人信息集合）</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">出参（门诊退费批次信息集合）</param>
        /// <param name="p_lstInjuryorbirthInfo">出参（工伤信息集合）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">出参（门诊使用项目信息集合）</param>
        /// <returns></returns>
        public int m_MZGS_ChargeReturn_GetPatientByIndiID(string p_strIndiID, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo,
                out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // As above, the delegated call assigns these outputs and these nulls are replaced.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            string[] sz = new string[2];
            // This is the same delegation keyed by indi_id, so the shared lookup receives the
            // person number as its first name/value pair.
            sz[0] = "indi_id";
            sz[1] = p_strIndiID;
            return m_MZGS_ChargeReturn_GetPatientInfo(sz, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo,
                out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        ///  门诊退费：根据姓名获取信息
        /// </summary>
        /// <param name="p_strName">姓名</param>
        /// <param name="p_str_fee_batch">费用批次</param>
        /// <param name="p_lstBizInfo">出参（业务信息集合）</param>
        /// <param name="p_objPersonInfo">出参（个人信息集合）</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">出参（门诊退费批次信息集合）</param>
        /// <param name="p_lstInjuryorbirthInfo">出参（工伤信息集合）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">出参（门诊使用项目信息集合）</param>
        /// <returns></returns>
        public int m_MZGS_ChargeReturn_GetPatientByName(string p_strName, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo,
                out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // The initial nulls are replaced by the shared lookup's own assignments.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            string[] sz = new string[2];
            // This is the same delegation keyed by name. The value is passed exactly as the caller
            // supplied it.
            sz[0] = "name";
            sz[1] = p_strName;
            return m_MZGS_ChargeReturn_GetPatientInfo(sz, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo,
                out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        ///  门诊退费：根据身份证号获取信息
        /// </summary>
        /// <param name="p_strIdcard">身份证号</param>
        /// <param name="p_str_fee_batch">费用批次</param>
        /// <param name="p_lstBizInfo">出参（业务信息集合）</param>
        /// <param name="p_objPersonInfo">出参（个人信息集合）</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">出参（门诊退费批次信息集合）</param>
        /// <param name="p_lstInjuryorbirthInfo">出参（工伤信息集合）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">出参（门诊使用项目信息集合）</param>
        /// <returns></returns>
        public int m_MZGS_ChargeReturn_GetPatientByIdcard(string p_strIdcard, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo,
                out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // The delegated call assigns these outputs, so these values do not survive the call.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            string[] sz = new string[2];
            // This is the same delegation keyed by idcard. Only the key string distinguishes it
            // from the other refund lookups.
            sz[0] = "idcard";
            sz[1] = p_strIdcard;
            return m_MZGS_ChargeReturn_GetPatientInfo(sz, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo,
                out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 门诊退费：根据居民身份证号获取信息
        /// </summary>
        /// <param name="p_strIcno">居民身份证号</param>
        /// <param name="p_str_fee_batch">费用批次</param>
        /// <param name="p_lstBizInfo">出参（业务信息集合）</param>
        /// <param name="p_objPersonInfo">出参（个人信息集合）</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">出参（门诊退费批次信息集合）</param>
        /// <param name="p_lstInjuryorbirthInfo">出参（工伤信息集合）</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">出参（门诊使用项目信息集合）</param>
        /// <returns></returns>
        public int m_MZGS_ChargeReturn_GetPatientByIcno(string p_strIcno, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo,
                out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // These nulls are replaced when the shared lookup assigns its out parameters.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            p_lstInjuryorbirthInfo = null;
            string[] sz = new string[2];
            // This is the same delegation keyed by ic_no, and the fee batch is again passed
            // through untouched.
            sz[0] = "ic_no";
            sz[1] = p_strIcno;
            return m_MZGS_ChargeReturn_GetPatientInfo(sz, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo,
                out p_lstInjuryorbirthInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        #endregion
    }
}
