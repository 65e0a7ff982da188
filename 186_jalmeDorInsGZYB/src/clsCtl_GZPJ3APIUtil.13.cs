/*
 * Wraps three outpatient chronic-disease (门慢病) insurance transactions: a person lookup before
 * registration (BIZH131211), the registration confirm with optional fee lines (BIZH131104), and a
 * lookup of registered business records for pricing or refunds (BIZH131102). The public lookup
 * methods differ only in their first request field. Each passes a name/value pair to one shared
 * private method per transaction. Every transaction follows the same order over the class's shared
 * state: m_intBeforeDoFunction, then building a request dictionary, then m_intDoFunction. For each
 * named result set it then calls m_intSetResultset, getrowcount on m_intPinterface and
 * m_intGetReturnValueByName, and uses nextrow to step through multi-row sets. Each method returns
 * 1 on success, and -1 as soon as any step reports a negative code, keeping whatever output it had
 * already gathered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        #region "门慢病" 

        /// <summary>
        /// 门慢病登记交易查询人员信息（按身份证）
        /// </summary>
        /// <param name="p_strTreatmentType"></param>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <param name="p_lstSpInfo"></param>
        /// <returns></returns>
        public int m_MZMXB_Register_GetPatientByIdcard(string p_strTreatmentType, string p_strIdcard, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZMXBSpInfo> p_lstSpInfo)
        {
            // Out parameters must be assigned before the call. The shared method overwrites all
            // three with new lists, so after this wrapper returns they are never null.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstSpInfo = null;
            // The key "idcard" must not match a key the shared method adds later (biz_type,
            // reg_date, hjalriria_id, treatment_type), because Dictionary.Add throws
            // ArgumentException on a duplicate key.
            return m_MZMXB_Register_GetPatientInfo(p_strTreatmentType, new string[] { "idcard", p_strIdcard }, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstSpInfo);
        }

        /// <summary>
        /// 门慢病登记交易查询人员信息（按社保卡号）
        /// </summary>
        /// <param name="p_strTreatmentType"></param>
        /// <param name="p_strIcno"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <param name="p_lstSpInfo"></param>
        /// <returns></returns>
        public int m_MZMXB_Register_GetPatientByIcno(string p_strTreatmentType, string p_strIcno, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZMXBSpInfo> p_lstSpInfo)
        {
            // Same as the ID-card lookup except that the first request field is ic_no. The null
            // assignments are replaced by the shared method's new lists.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstSpInfo = null;
            return m_MZMXB_Register_GetPatientInfo(p_strTreatmentType, new string[] { "ic_no", p_strIcno }, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstSpInfo);
        }

        /// <summary>
        /// 门慢病登记交易查询人员信息（公共服务）
        /// </summary>
        /// <param name="p_strTreatmentType">治疗类型</param>
        /// <param name="p_strFirstParaNameAndValue">第一个待赋值的参数的参数名和参数值</param>
        /// <param name="p_lstPersonInfo">个人信息</param>
        /// <param name="p_lstFreezeInfo">个人帐户冻结信息</param>
        /// <param name="p_lstSpInfo">门慢申请信息</param>
        /// <returns></returns>
        private int m_MZMXB_Register_GetPatientInfo(string p_strTreatmentType, string[] p_strFirstParaNameAndValue, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZMXBSpInfo> p_lstSpInfo)
        {
            // The lists are created before any check, so callers always receive non-null lists.
            // They are empty when the session check or the request fails before any row is read.
            p_lstPersonInfo = new List<clsGZPJ3PersonInfo>();
            p_lstFreezeInfo = new List<clsGZPJ3FreezeInfo>();
            p_lstSpInfo = new List<clsGZPJ3MZMXBSpInfo>();
            // m_intBeforeDoFunction runs first. A negative result stops the lookup before any
            // request is built or sent.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            //必传参数
            string l_strFuncCode = "BIZH131211";
            // The caller's lookup key is added first, then the business type and hospital-side id
            // held by the class, the current time and the caller's treatment type. The first
            // pair's name is used directly as a key.
            Dictionary<string, string> dicReqPara = new Dictionary<string, string>();
            dicReqPara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            dicReqPara.Add("biz_type", m_strBizType);
            // reg_date is always the local clock at the moment of the lookup, formatted as
            // four-digit year, month, day, then 24-hour hours, minutes and seconds. It is never a
            // caller-supplied value.
            dicReqPara.Add("reg_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            dicReqPara.Add("hjalriria_id", m_strHjalririaID);
            dicReqPara.Add("treatment_type", p_strTreatmentType);

            //非必传参数
            Dictionary<string, List<Dictionary<string, string>>> dicReqTablePara = null;

            //执行
            int intResultCode = m_intDoFunction(l_strFuncCode, dicReqPara, dicReqTablePara);
            // m_intDoFunction sends the request. The table parameter is null because this
            // transaction sends no table rows. A negative code ends the lookup with empty lists.
            if (intResultCode < 0)
            {
                return -1;
            }

            //查询出的人员信息解析到变量
            intResultCode = m_intSetResultset("personinfo");
            if (intResultCode < 0)
            {
                // Failures selecting a result set or sending the request return -1 here without a
                // log entry. Failures reading values further down are logged first.
                return -1;
            }

            // The personinfo row count chooses among three outcomes: exactly one match, several
            // matches, or none. A zero or negative count runs neither branch, and the method
            // returns 1 with all three lists empty.
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);

            // Base columns requested for each person row. Every key copied out below must be one
            // of these, because the Dictionary indexer throws KeyNotFoundException for an absent
            // key instead of the method returning -1.
            Dictionary<string, int> dicPara = new Dictionary<string, int>();
            dicPara.Add("indi_id", 20);
            dicPara.Add("name", 20);
            dicPara.Add("sex", 10);
            dicPara.Add("pers_identity", 30);
            dicPara.Add("pers_status", 10);
            dicPara.Add("office_grade", 3);
            dicPara.Add("idcard", 25);
            dicPara.Add("telephone", 25);
            dicPara.Add("birthday", 10);
            dicPara.Add("post_code", 10);
            dicPara.Add("corp_id", 20);
            dicPara.Add("corp_name", 50);
            // A single match gets the full record, including the balance, plus its freeze and
            // chronic-disease application sets. With several matches only the base person columns
            // are read, so the freeze and application lists stay empty and m_str_last_balance is
            // not set.
            if (intRowCount == 1)
            {
                // Added only in this branch, so the multi-match loop below never requests it.
                dicPara.Add("last_balance", 20);

                Dictionary<string, string> dicIn;
                // With one row, values are read without calling nextrow, from the row that is
                // current after the set was selected.
                intResultCode = m_intGetReturnValueByName("personinfo", dicPara, out dicIn);
                if (intResultCode < 0)
                {
                    // The log line appends m_strCurErrMsg to the failure text, then the method
                    // returns -1 with all lists still empty.
                    LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                clsGZPJ3PersonInfo objPersonInfo = new clsGZPJ3PersonInfo();

                // Each field is copied under the same key it was requested with in dicPara.
                objPersonInfo.m_str_indi_id = dicIn["indi_id"];
                objPersonInfo.m_str_name = dicIn["name"];
                objPersonInfo.m_str_sex = dicIn["sex"];
                objPersonInfo.m_str_pers_identity = dicIn["pers_identity"];
                objPersonInfo.m_str_pers_status = dicIn["pers_status"];
                objPersonInfo.m_str_office_grade = dicIn["office_grade"];
                objPersonInfo.m_str_idcard = dicIn["idcard"];
                objPersonInfo.m_str_telephone = dicIn["telephone"];
                objPersonInfo.m_str_birthday = dicIn["birthday"];
                objPersonInfo.m_str_post_code = dicIn["post_code"];
                objPersonInfo.m_str_corp_id = dicIn["corp_id"];
                objPersonInfo.m_str_corp_name = dicIn["corp_name"];
                objPersonInfo.m_str_last_balance = dicIn["last_balance"];

                // The person is added before the freeze and application sets are read, so a later
                // failure returns -1 with this person already in the list.
                p_lstPersonInfo.Add(objPersonInfo);

                //查询出的冻结信息解析到变量
                intResultCode = m_intSetResultset("freezeinfo");
                // The freeze set is selected only after every person value has been copied into
                // objPersonInfo.
                if (intResultCode < 0)
                {
                    return -1;
                }

                // The row count is read again for the newly selected set. Zero rows leaves
                // p_lstFreezeInfo empty, which is not an error.
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);

                // The guard is needed because the do-while body reads a row before nextrow is ever
                // called. Without it, an empty set would still be read once.
                if (intRowCount > 0)
                {
                    // Three columns per freeze row: fund id, fund name and the individual freeze
                    // status.
                    Dictionary<string, int> dicPara2 = new Dictionary<string, int>();
                    dicPara2.Add("fund_id", 3);
                    dicPara2.Add("fund_name", 30);
                    dicPara2.Add("indi_freeze_status", 1);
                    // Each pass reads the current row, adds one entry, then advances. The loop
                    // ends when nextrow returns zero or a negative value. With three rows and
                    // nextrow returning a positive value twice, three entries are added.
                    do
                    {
                        Dictionary<string, string> dicOut2;
                        intResultCode = m_intGetReturnValueByName("freezeinfo", dicPara2, out dicOut2);
                        if (intResultCode < 0)
                        {
                            // A read failure part-way through returns -1, and the entries added on
                            // earlier passes stay in p_lstFreezeInfo.
                            LogErr("获取freezeinfo个人帐户冻结信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }

                        clsGZPJ3FreezeInfo objFreezeInfo = new clsGZPJ3FreezeInfo();

                        objFreezeInfo.m_str_fund_id = dicOut2["fund_id"];
                        objFreezeInfo.m_str_fund_name = dicOut2["fund_name"];
                        objFreezeInfo.m_str_indi_freeze_status = dicOut2["indi_freeze_status"];

                        p_lstFreezeInfo.Add(objFreezeInfo);

                    } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
                }

                //查询出的门慢申请信息解析到变量
                intResultCode = m_intSetResultset("spinfo");
                // The application set is read even when the freeze set had no rows. A failure
                // selecting it returns -1 with the person and freeze entries already gathered.
                if (intResultCode < 0)
                {
                    return -1;
                }

                // Counted separately from the freeze set. Zero rows leaves p_lstSpInfo empty and
                // the method still returns 1.
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);

                if (intRowCount > 0)
                {
                    // Same guarded read-then-advance loop as for freezeinfo, over eight columns
                    // per application row.
                    Dictionary<string, int> dicPara2 = new Dictionary<string, int>();
                    dicPara2.Add("serial_apply", 12);
                    dicPara2.Add("treatment_type", 6);
                    dicPara2.Add("treatment_name", 50);
                    dicPara2.Add("biz_type", 2);
                    dicPara2.Add("icd", 20);
                    dicPara2.Add("disease", 60);
                    dicPara2.Add("admit_effect", 10);
                    dicPara2.Add("admit_date", 10);
                    do
                    {
                        Dictionary<string, string> dicOut2;
                        intResultCode = m_intGetReturnValueByName("spinfo", dicPara2, out dicOut2);
                        if (intResultCode < 0)
                        {
                            LogErr("获取spinfo门慢申请信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }

                        clsGZPJ3MZMXBSpInfo objSpInfo = new clsGZPJ3MZMXBSpInfo();

                        // serial_apply, treatment_type and icd filled here are the fields
                        // m_MZMXB_Register reads from its p_objSpInfo argument.
                        objSpInfo.m_str_serial_apply = dicOut2["serial_apply"];
                        objSpInfo.m_str_treatment_type = dicOut2["treatment_type"];
                        objSpInfo.m_str_treatment_name = dicOut2["treatment_name"];
                        objSpInfo.m_str_biz_type = dicOut2["biz_type"];
                        objSpInfo.m_str_icd = dicOut2["icd"];
                        objSpInfo.m_str_disease = dicOut2["disease"];
                        objSpInfo.m_str_admit_effect = dicOut2["admit_effect"];
                        objSpInfo.m_str_admit_date = dicOut2["admit_date"];

                        p_lstSpInfo.Add(objSpInfo);

                    } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
                }
            }
            else if (intRowCount > 1)
            {
                // Several matches: every person row is read with the base columns, with no
                // last_balance, until nextrow stops returning a positive value. No freeze or
                // application data is gathered in this case.
                do
                {
                    Dictionary<string, string> dicOut;
                    intResultCode = m_intGetReturnValueByName("personinfo", dicPara, out dicOut);
                    if (intResultCode < 0)
                    {
                        LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    clsGZPJ3PersonInfo objPersonInfo = new clsGZPJ3PersonInfo();

                    objPersonInfo.m_str_indi_id = dicOut["indi_id"];
                    objPersonInfo.m_str_name = dicOut["name"];
                    objPersonInfo.m_str_sex = dicOut["sex"];
                    objPersonInfo.m_str_pers_identity = dicOut["pers_identity"];
                    objPersonInfo.m_str_pers_status = dicOut["pers_status"];
                    objPersonInfo.m_str_office_grade = dicOut["office_grade"];
                    objPersonInfo.m_str_idcard = dicOut["idcard"];
                    objPersonInfo.m_str_telephone = dicOut["telephone"];
                    objPersonInfo.m_str_birthday = dicOut["birthday"];
                    objPersonInfo.m_str_post_code = dicOut["post_code"];
                    objPersonInfo.m_str_corp_id = dicOut["corp_id"];
                    objPersonInfo.m_str_corp_name = dicOut["corp_name"];

                    // One entry is added per row read. A read failure part-way through returns -1
                    // and keeps the rows already added.
                    p_lstPersonInfo.Add(objPersonInfo);

                } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
            }

            // Reached for one, several or zero person rows. Callers tell these apart by
            // p_lstPersonInfo.Count.
            return 1;
        }

        /// <summary>
        /// 门慢病登记交易确认交易
        /// </summary>
        /// <param name="p_objRegisterInParaInfo">登记输入信息</param>
        /// <param name="p_objSpInfo">待登记的门慢信息</param>
        /// <param name="p_lstRegisterInParaFeeInfo">门慢费用信息</param>
        /// <param name="p_str_serial_no">流水号</param>
        /// <param name="p_objRegisterOutParaPayInfo">登记输出信息</param>
        /// <returns></returns>
        public int m_MZMXB_Register(clsGZPJ3RegisterInParaInfo p_objRegisterInParaInfo, clsGZPJ3MZMXBSpInfo p_objSpInfo, List<clsGZPJ3RegisterInParaFeeInfo> p_lstRegisterInParaFeeInfo, out string p_str_serial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // The outputs start as an empty serial number and no pay info. They keep these values
            // if no bizinfo row or no payinfo row comes back.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            // Same session check as the lookups. Nothing is sent if it fails.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            //必传参数
            string l_strFuncCode = "BIZH131104";
            // oper_flag and reg_flag are fixed at 1, and the center id, hospital id and business
            // type come from class state. The rest comes from the two caller objects, whose fields
            // are read directly, so both must be non-null.
            Dictionary<string, string> dicReqPara = new Dictionary<string, string>();

            dicReqPara.Add("oper_flag", "1");
            dicReqPara.Add("center_id", m_strCenterID);
            dicReqPara.Add("hjalriria_id", m_strHjalririaID);
            dicReqPara.Add("indi_id", p_objRegisterInParaInfo.m_str_indi_id);
            dicReqPara.Add("biz_type", m_strBizType);
            dicReqPara.Add("ic_flag", p_objRegisterInParaInfo.m_str_ic_flag);
            dicReqPara.Add("fee_batch", p_objRegisterInParaInfo.m_str_fee_batch);
            dicReqPara.Add("diagnose_date", p_objRegisterInParaInfo.m_str_diagnose_date);
            dicReqPara.Add("reg_date", p_objRegisterInParaInfo.m_str_reg_date);
            dicReqPara.Add("reg_staff", p_objRegisterInParaInfo.m_str_reg_staff);
            dicReqPara.Add("reg_man", p_objRegisterInParaInfo.m_str_reg_man);
            dicReqPara.Add("in_area", p_objRegisterInParaInfo.m_str_in_area);
            dicReqPara.Add("in_area_name", p_objRegisterInParaInfo.m_str_in_area_name);
            dicReqPara.Add("in_dept", p_objRegisterInParaInfo.m_str_in_dept);
            dicReqPara.Add("in_dept_name", p_objRegisterInParaInfo.m_str_in_dept_name);
            dicReqPara.Add("patient_id", p_objRegisterInParaInfo.m_str_patient_id);
            dicReqPara.Add("recipe_no", p_objRegisterInParaInfo.m_str_recipe_no);
            dicReqPara.Add("last_balance", p_objRegisterInParaInfo.m_str_last_balance);
            dicReqPara.Add("save_flag", p_objRegisterInParaInfo.m_str_save_flag);
            dicReqPara.Add("note", p_objRegisterInParaInfo.m_str_note);
            dicReqPara.Add("hos_biz_serial", p_objRegisterInParaInfo.m_str_hos_biz_serial);

            // Application fields come from p_objSpInfo. Its icd value is sent twice, as both
            // in_disease and diagnose.
            dicReqPara.Add("serial_apply", p_objSpInfo.m_str_serial_apply);
            dicReqPara.Add("treatment_type", p_objSpInfo.m_str_treatment_type);
            dicReqPara.Add("in_disease", p_objSpInfo.m_str_icd);
            dicReqPara.Add("diagnose", p_objSpInfo.m_str_icd);
            dicReqPara.Add("reg_flag", "1");

            //非必传参数
            Dictionary<string, List<Dictionary<string, string>>> dicReqTablePara = null;
            // The feeinfo table is built only when there is at least one fee line. A null or empty
            // list leaves the table parameter null and registers without fees.
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                dicReqTablePara = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> dicFee = new List<Dictionary<string, string>>();
                Dictionary<string, string> dicPara;
                // One dictionary is built per fee line, in list order, and each carries the same
                // 18 keys. Keys are case-sensitive and sent exactly as written, so Fee_batch here
                // is a different key from the top-level fee_batch.
                foreach (clsGZPJ3RegisterInParaFeeInfo l_objFeeInfo in p_lstRegisterInParaFeeInfo)
                {
                    dicPara = new Dictionary<string, string>();
                    dicPara.Add("medi_item_type", l_objFeeInfo.m_str_medi_item_type);
                    dicPara.Add("his_item_code", l_objFeeInfo.m_str_his_item_code);
                    dicPara.Add("his_item_name", l_objFeeInfo.m_str_his_item_name);
                    dicPara.Add("model", l_objFeeInfo.m_str_model);
                    dicPara.Add("factory", l_objFeeInfo.m_str_factory);
                    dicPara.Add("standard", l_objFeeInfo.m_str_standard);
                    dicPara.Add("fee_date", l_objFeeInfo.m_str_fee_date);
                    dicPara.Add("input_date", l_objFeeInfo.m_str_input_date);
                    dicPara.Add("unit", l_objFeeInfo.m_str_unit);
                    dicPara.Add("price", l_objFeeInfo.m_str_price);
                    dicPara.Add("dosage", l_objFeeInfo.m_str_dosage);
                    dicPara.Add("money", l_objFeeInfo.m_str_money);
                    dicPara.Add("recipe_no", l_objFeeInfo.m_str_recipe_no);
                    dicPara.Add("doctor_no", l_objFeeInfo.m_str_doctor_no);
                    dicPara.Add("doctor_name", l_objFeeInfo.m_str_doctor_name);
                    dicPara.Add("hos_serial", l_objFeeInfo.m_str_hos_serial);
                    dicPara.Add("Fee_batch", l_objFeeInfo.m_str_Fee_batch);
                    // range_flag is filled from m_str_limitdrugstate, not from a field of the same
                    // name.
                    dicPara.Add("range_flag", l_objFeeInfo.m_str_limitdrugstate);

                    dicFee.Add(dicPara);
                }

                // All fee rows go under the single table name feeinfo.
                dicReqTablePara.Add("feeinfo", dicFee);
            }

            //执行
            int intResultCode = m_intDoFunction(l_strFuncCode, dicReqPara, dicReqTablePara);
            // If the transaction fails, nothing is read back and both outputs keep their initial
            // values.
            if (intResultCode < 0)
            {
                return -1;
            }

            //成功后的处理
            intResultCode = m_intSetResultset("bizinfo");
            if (intResultCode < 0)
            {
                return -1;
            }

            // Only the first bizinfo row is read, to get the serial number of the new
            // registration. With no row, p_str_serial_no stays empty, yet the method continues and
            // can still return 1.
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            if (intRowCount > 0)
            {
                Dictionary<string, int> dicPara = new Dictionary<string, int>();
                dicPara.Add("serial_no", 18);
                Dictionary<string, string> dicOut;
                intResultCode = m_intGetReturnValueByName("bizinfo", dicPara, out dicOut);
                // This failure returns -1 before payinfo is looked at, so the pay output stays
                // null.
                if (intResultCode < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                p_str_serial_no = dicOut["serial_no"];
            }

            //返回了payinfo，可在事后统一结算
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                // payinfo is read only when fee lines were sent, under the same condition that
                // built the feeinfo table. A failure here returns -1 even though p_str_serial_no
                // may already be set.
                intResultCode = m_intSetResultset("payinfo");
                if (intResultCode < 0)
                {
                    return -1;
                }

                // With no payinfo rows, the pay output stays null and the method still returns 1.
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intRowCount > 0)
                {
                    // Sixteen columns, each copied one-to-one into the pay info object below. Only
                    // the first payinfo row is read.
                    Dictionary<string, int> dicPara = new Dictionary<string, int>();
                    dicPara.Add("hjalriria_id", 20);
                    dicPara.Add("serial_no", 18);
                    dicPara.Add("zyzje", 12);
                    dicPara.Add("sbzfje", 12);
                    dicPara.Add("zhzfje", 12);
                    dicPara.Add("bfxmzfje", 12);
                    dicPara.Add("qfje", 12);
                    dicPara.Add("grzfje1", 12);
                    dicPara.Add("grzfje2", 12);
                    dicPara.Add("grzfje3", 12);
                    dicPara.Add("cxzfje", 12);
                    dicPara.Add("yyfdje", 12);
                    dicPara.Add("cash_pay_com", 12);
                    dicPara.Add("acct_pay_com", 12);
                    dicPara.Add("cash_pay_own", 12);
                    dicPara.Add("acct_pay_own", 12);
                    Dictionary<string, string> dicOut;
                    intResultCode = m_intGetReturnValueByName("payinfo", dicPara, out dicOut);
                    if (intResultCode < 0)
                    {
                        LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    // The object is created only after a successful read, so a non-null
                    // p_objRegisterOutParaPayInfo means every field below was copied.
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
            }

            // 1 means the transaction ran. Callers check p_str_serial_no and
            // p_objRegisterOutParaPayInfo to see what came back.
            return 1;
        }

        #endregion

        #region "通用"

        #region "门慢病" 

        /// <summary>
        /// 门慢病划价退费交易查询人员信息（按流水号）
        /// </summary>
        /// <param name="p_strSerialno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZMXB_Charge_GetPatientBySerialNo(string p_strSerialno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The shared method replaces p_lstBizInfo with a new list and leaves p_objPersonInfo
            // null unless exactly one business record matches.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            // Only the first request field differs among the five wrappers. None of their keys
            // (serial_no, indi_id, name, idcard, ic_no) collides with oper_flag, biz_type or
            // hjalriria_id added afterwards.
            return m_MZMXB_Charge_GetPatientInfo(new string[] { "serial_no", p_strSerialno }, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门慢病划价退费交易查询人员信息（按个人编号）
        /// </summary>
        /// <param name="p_strIndiID"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZMXB_Charge_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Looks up by indi_id. The outputs are set exactly as in the serial-number wrapper.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            return m_MZMXB_Charge_GetPatientInfo(new string[] { "indi_id", p_strIndiID }, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门慢病划价退费交易查询人员信息（按姓名）
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZMXB_Charge_GetPatientByName(string p_strName, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // A name can match several records. In that case the shared method returns them all,
            // without person details.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            return m_MZMXB_Charge_GetPatientInfo(new string[] { "name", p_strName }, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门慢病划价退费交易查询人员信息（按身份证）
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZMXB_Charge_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Looks up by ID card. The outputs follow the same single-versus-several rule as the
            // other wrappers.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            return m_MZMXB_Charge_GetPatientInfo(new string[] { "idcard", p_strIdcard }, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门慢病划价退费交易查询人员信息（按社保卡号）
        /// </summary>
        /// <param name="p_strIcno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZMXB_Charge_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Looks up by social insurance card number. The null assignments are replaced by the
            // shared method.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            return m_MZMXB_Charge_GetPatientInfo(new string[] { "ic_no", p_strIcno }, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 门慢病划价退费交易查询人员信息（公共服务）
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        private int m_MZMXB_Charge_GetPatientInfo(string[] p_strFirstParaNameAndValue, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // p_lstBizInfo is always a new list, even on failure. p_objPersonInfo stays null
            // unless the single-record path finds a person row.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            //必传参数
            string l_strFuncCode = "BIZH131102";
            // oper_flag is 2 here, while the registration confirm sends 1. Only the lookup key,
            // business type and hospital id go with it.
            Dictionary<string, string> dicReqPara = new Dictionary<string, string>();
            dicReqPara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            dicReqPara.Add("oper_flag", "2");
            dicReqPara.Add("biz_type", m_strBizType);
            dicReqPara.Add("hjalriria_id", m_strHjalririaID);

            //非必传参数
            Dictionary<string, List<Dictionary<string, string>>> dicReqTablePara = null;

            //执行
            int intResultCode = m_intDoFunction(l_strFuncCode, dicReqPara, dicReqTablePara);
            if (intResultCode < 0)
            {
                return -1;
            }

            //查询出的业务信息和人员信息解析到变量
            intResultCode = m_intSetResultset("bizinfo");
            // bizinfo is the driving set here, unlike the registration lookup, which starts from
            // personinfo.
            if (intResultCode < 0)
            {
                return -1;
            }

            // The bizinfo row count picks one of three outcomes. One record brings total_fee and
            // the person set. Several records bring base columns only. None, including any
            // negative count, returns 1 with an empty list.
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // Base columns for each business row. Every key copied out below must appear here, or
            // the Dictionary indexer throws KeyNotFoundException.
            Dictionary<string, int> dicPara = new Dictionary<string, int>();
            dicPara.Add("hjalriria_id", 20);
            dicPara.Add("biz_type", 2);
            dicPara.Add("center_id", 6);
            dicPara.Add("indi_id", 20);
            dicPara.Add("name", 20);
            dicPara.Add("sex", 1);
            dicPara.Add("idcard", 25);
            dicPara.Add("corp_id", 20);
            dicPara.Add("corp_name", 50);
            dicPara.Add("treatment_type", 6);
            dicPara.Add("reg_date", 8);
            dicPara.Add("reg_staff", 8);
            dicPara.Add("reg_man", 10);
            dicPara.Add("reg_flag", 1);
            dicPara.Add("begin_date", 8);
            dicPara.Add("reg_info", 10);
            dicPara.Add("in_dept", 10);
            dicPara.Add("in_dept_name", 20);
            dicPara.Add("in_area", 10);
            dicPara.Add("in_area_name", 20);
            dicPara.Add("in_bed", 10);
            dicPara.Add("patient_id", 20);
            dicPara.Add("in_disease", 20);
            dicPara.Add("disease", 1000);
            dicPara.Add("ic_flag", 1);
            dicPara.Add("remark", 500);
            dicPara.Add("serial_apply", 20);
            if (intRowCount == 1)
            {
                // total_fee is requested and copied only in the single-record path. Objects from
                // the multi-record loop do not have m_str_total_fee set by this method.
                dicPara.Add("total_fee", 12);

                Dictionary<string, string> dicOut;
                // A single record is read from the current row without nextrow.
                intResultCode = m_intGetReturnValueByName("bizinfo", dicPara, out dicOut);
                if (intResultCode < 0)
                {
                    LogErr("获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();

                objBizInfo.m_str_hjalriria_id = dicOut["hjalriria_id"];
                objBizInfo.m_str_biz_type = dicOut["biz_type"];
                objBizInfo.m_str_center_id = dicOut["center_id"];
                objBizInfo.m_str_indi_id = dicOut["indi_id"];
                objBizInfo.m_str_name = dicOut["name"];
                objBizInfo.m_str_sex = dicOut["sex"];
                objBizInfo.m_str_idcard = dicOut["idcard"];
                objBizInfo.m_str_corp_id = dicOut["corp_id"];
                objBizInfo.m_str_corp_name = dicOut["corp_name"];
                objBizInfo.m_str_treatment_type = dicOut["treatment_type"];
                objBizInfo.m_str_reg_date = dicOut["reg_date"];
                objBizInfo.m_str_reg_staff = dicOut["reg_staff"];
                objBizInfo.m_str_reg_man = dicOut["reg_man"];
                objBizInfo.m_str_reg_flag = dicOut["reg_flag"];
                objBizInfo.m_str_begin_date = dicOut["begin_date"];
                objBizInfo.m_str_reg_info = dicOut["reg_info"];
                objBizInfo.m_str_in_dept = dicOut["in_dept"];
                objBizInfo.m_str_in_dept_name = dicOut["in_dept_name"];
                objBizInfo.m_str_in_area = dicOut["in_area"];
                objBizInfo.m_str_in_area_name = dicOut["in_area_name"];
                objBizInfo.m_str_in_bed = dicOut["in_bed"];
                objBizInfo.m_str_patient_id = dicOut["patient_id"];
                objBizInfo.m_str_in_disease = dicOut["in_disease"];
                objBizInfo.m_str_disease = dicOut["disease"];
                objBizInfo.m_str_ic_flag = dicOut["ic_flag"];
                objBizInfo.m_str_remark = dicOut["remark"];
                objBizInfo.m_str_total_fee = dicOut["total_fee"];
                objBizInfo.m_str_serial_apply = dicOut["serial_apply"];

                // The record is added before personinfo is read, so a failure there returns -1
                // with it already in the list.
                p_lstBizInfo.Add(objBizInfo);

                //人员信息
                intResultCode = m_intSetResultset("personinfo");
                // personinfo is read only for a single match, and only its first row.
                if (intResultCode < 0)
                {
                    return -1;
                }

                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intRowCount > 0)
                {
                    // Same columns as the single-match person read of the registration lookup,
                    // including last_balance.
                    Dictionary<string, int> dicPara2 = new Dictionary<string, int>();
                    dicPara2.Add("indi_id", 20);
                    dicPara2.Add("name", 20);
                    dicPara2.Add("sex", 10);
                    dicPara2.Add("pers_identity", 30);
                    dicPara2.Add("pers_status", 10);
                    dicPara2.Add("office_grade", 3);
                    dicPara2.Add("idcard", 25);
                    dicPara2.Add("telephone", 25);
                    dicPara2.Add("birthday", 10);
                    dicPara2.Add("post_code", 10);
                    dicPara2.Add("corp_id", 20);
                    dicPara2.Add("corp_name", 50);
                    dicPara2.Add("last_balance", 20);
                    Dictionary<string, string> dicOut2;
                    intResultCode = m_intGetReturnValueByName("personinfo", dicPara2, out dicOut2);
                    if (intResultCode < 0)
                    {
                        LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    // The count is taken again on the same set after the values were fetched. The
                    // person object is created and filled only when it is positive.
                    intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                    if (intRowCount > 0)
                    {
                        p_objPersonInfo = new clsGZPJ3PersonInfo();

                        p_objPersonInfo.m_str_indi_id = dicOut2["indi_id"];
                        p_objPersonInfo.m_str_name = dicOut2["name"];
                        p_objPersonInfo.m_str_sex = dicOut2["sex"];
                        p_objPersonInfo.m_str_pers_identity = dicOut2["pers_identity"];
                        p_objPersonInfo.m_str_pers_status = dicOut2["pers_status"];
                        p_objPersonInfo.m_str_office_grade = dicOut2["office_grade"];
                        p_objPersonInfo.m_str_idcard = dicOut2["idcard"];
                        p_objPersonInfo.m_str_telephone = dicOut2["telephone"];
                        p_objPersonInfo.m_str_birthday = dicOut2["birthday"];
                        p_objPersonInfo.m_str_post_code = dicOut2["post_code"];
                        p_objPersonInfo.m_str_corp_id = dicOut2["corp_id"];
                        p_objPersonInfo.m_str_corp_name = dicOut2["corp_name"];
                        p_objPersonInfo.m_str_last_balance = dicOut2["last_balance"];
                    }
                }
            }
            else if (intRowCount > 1)
            {
                // Several records: every bizinfo row is read with the base columns until nextrow
                // stops returning a positive value. Neither total_fee nor person details are
                // gathered here.
                do
                {
                    Dictionary<string, string> dicOut;
                    intResultCode = m_intGetReturnValueByName("bizinfo", dicPara, out dicOut);
                    if (intResultCode < 0)
                    {
                        LogErr("获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg);
                        // A read failure part-way through returns -1 and keeps the records already
                        // added.
                        return -1;
                    }

                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();

                    objBizInfo.m_str_hjalriria_id = dicOut["hjalriria_id"];
                    objBizInfo.m_str_biz_type = dicOut["biz_type"];
                    objBizInfo.m_str_center_id = dicOut["center_id"];
                    objBizInfo.m_str_indi_id = dicOut["indi_id"];
                    objBizInfo.m_str_name = dicOut["name"];
                    objBizInfo.m_str_sex = dicOut["sex"];
                    objBizInfo.m_str_idcard = dicOut["idcard"];
                    objBizInfo.m_str_corp_id = dicOut["corp_id"];
                    objBizInfo.m_str_corp_name = dicOut["corp_name"];
                    objBizInfo.m_str_treatment_type = dicOut["treatment_type"];
                    objBizInfo.m_str_reg_date = dicOut["reg_date"];
                    objBizInfo.m_str_reg_staff = dicOut["reg_staff"];
                    objBizInfo.m_str_reg_man = dicOut["reg_man"];
                    objBizInfo.m_str_reg_flag = dicOut["reg_flag"];
                    objBizInfo.m_str_begin_date = dicOut["begin_date"];
                    objBizInfo.m_str_reg_info = dicOut["reg_info"];
                    objBizInfo.m_str_in_dept = dicOut["in_dept"];
                    objBizInfo.m_str_in_dept_name = dicOut["in_dept_name"];
                    objBizInfo.m_str_in_area = dicOut["in_area"];
                    objBizInfo.m_str_in_area_name = dicOut["in_area_name"];
                    objBizInfo.m_str_in_bed = dicOut["in_bed"];
                    objBizInfo.m_str_patient_id = dicOut["patient_id"];
                    objBizInfo.m_str_in_disease = dicOut["in_disease"];
                    objBizInfo.m_str_disease = dicOut["disease"];
                    objBizInfo.m_str_ic_flag = dicOut["ic_flag"];
                    objBizInfo.m_str_remark = dicOut["remark"];

                    p_lstBizInfo.Add(objBizInfo);

                } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
            }

            // Returns 1 for zero, one or several records. Callers distinguish these by
            // p_lstBizInfo.Count and by whether p_objPersonInfo is null.
            return 1;
        }

        #endregion

        #endregion
    }
}
