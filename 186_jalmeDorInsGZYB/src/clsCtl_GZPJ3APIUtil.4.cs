/*
 * Looks up insured persons and registers outpatient visits through a numbered-function interface.
 * Each public lookup puts one search key (ID card, card number, serial number, person id or name)
 * into a two-element array and hands it to a shared private method. The registration lookup and
 * the registration itself follow the same order: m_intBeforeDoFunction, then m_intDoFunction with
 * a function number and a parameter dictionary, then m_intSetResultset, getrowcount and
 * m_intGetReturnValueByName for each named result set, copying the values into typed objects.
 * Every step reports failure as a negative value, which ends the call with -1. Success is 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        //API获取所有的134的通讯接口
        #region m_MZGS_Register_GetPatientByIdcard 门诊挂号获取参保人信息
        /// <summary>
        /// 门诊挂号获取参保人信息
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <returns></returns>
        public int m_MZGS_Register_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // The private method below assigns new lists before it does anything else. After this
            // call the three lists are therefore non-null even when -1 is returned.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstInjuryorbirthInfo = null;
            // Index 0 holds the request parameter name and index 1 its value. The two public
            // registration lookups differ only in this name: "idcard" here and "ic_no" in the next
            // wrapper.
            string[] strFirstParaNameAndValue = { "idcard", p_strIdcard };
            return m_MZGS_Register_GetPatientInfo(strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstInjuryorbirthInfo);
        }
        #endregion
        #region m_MZGS_Register_GetPatientByIcno 门诊挂号获取参保人信息
        /// <summary>
        /// 门诊挂号获取参保人信息
        /// </summary>
        /// <param name="p_strIcno"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <param name="p_lstInjuryorbirthInfo"></param>
        /// <returns></returns>
        public int m_MZGS_Register_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstInjuryorbirthInfo = null;
            string[] strFirstParaNameAndValue = { "ic_no", p_strIcno };
            return m_MZGS_Register_GetPatientInfo(strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstInjuryorbirthInfo);
        }
        #endregion
        #region m_MZGS_Register_GetPatientInfo 门诊挂号获取参保人信息
        /// <summary>
        /// 门诊挂号获取参保人信息
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <returns></returns>
        private int m_MZGS_Register_GetPatientInfo(string[] p_strFirstParaNameAndValue, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // The lists are allocated before the m_intBeforeDoFunction check, so an early -1 still
            // leaves empty, iterable lists. A failure later in the method can return -1 while the
            // lists already hold entries added before it.
            p_lstPersonInfo = new List<clsGZPJ3PersonInfo>();
            p_lstFreezeInfo = new List<clsGZPJ3FreezeInfo>();
            p_lstInjuryorbirthInfo = new List<clsGZPJ3MZGSInjuryorbirthInfo>();
            // This preamble must succeed before the request is built. A negative result aborts
            // with -1, and nothing is logged here.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            string strFuncNo = "BIZH131001";//门诊挂号获取参保人信息
            Dictionary<string, string> dicInPara = new Dictionary<string, string>();
            // Dictionary.Add throws ArgumentException on a duplicate key. The caller's parameter
            // name must therefore differ from biz_type, biz_date, hjalriria_id and treatment_type.
            // Both callers pass "idcard" or "ic_no", which never clash.
            dicInPara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            dicInPara.Add("biz_type", this.m_strBizType);
            // The timestamp is taken from the local clock at call time, in 24-hour format with
            // seconds.
            dicInPara.Add("biz_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            dicInPara.Add("hjalriria_id", this.m_strHjalririaID);
            dicInPara.Add("treatment_type", this.m_strTreatmentType);
            // The third argument is null because this lookup sends no list-type parameters, unlike
            // the registration call further down.
            if (m_intDoFunction(strFuncNo, dicInPara, null) < 0)
            {
                return -1;
            }
            // getrowcount, nextrow and the value reads take only the interface handle. They act on
            // whichever result set m_intSetResultset last selected, so every block below selects
            // its result set first.
            int intReturn = m_intSetResultset("personinfo");
            if (intReturn < 0)
            {
                return -1;
            }
            // The row count chooses the path. One row gives full detail: person, balance, freeze
            // and injury data. More than one row gives person rows only. Zero or a negative count
            // enters neither branch, so the method returns 1 with all three lists empty.
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // Each entry pairs a field name with the length handed to m_intGetReturnValueByName.
            // Both branches reuse this dictionary. A new field added here is requested in both,
            // but it must also be copied onto objPersonInfo in each branch.
            Dictionary<string, int> dcParaNameAndLength = new Dictionary<string, int>();
            dcParaNameAndLength.Add("indi_id", 20);
            dcParaNameAndLength.Add("name", 20);
            dcParaNameAndLength.Add("sex", 10);
            dcParaNameAndLength.Add("pers_identity", 30);
            dcParaNameAndLength.Add("pers_status", 10);
            dcParaNameAndLength.Add("office_grade", 3);
            dcParaNameAndLength.Add("idcard", 25);
            dcParaNameAndLength.Add("telephone", 25);
            dcParaNameAndLength.Add("birthday", 10);
            dcParaNameAndLength.Add("post_code", 10);
            dcParaNameAndLength.Add("corp_id", 20);
            dcParaNameAndLength.Add("corp_name", 50);
            if (intRowCount == 1)//成功且返回1条记录
            {
                // This reads only the current row of personinfo, which is the single row in this
                // branch.
                intReturn = m_intGetReturnValueByName("personinfo", dcParaNameAndLength, out Dictionary<string, string> dicPersonInfoOutPara);
                if (intReturn < 0)
                {
                    LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                clsGZPJ3PersonInfo objPersonInfo = new clsGZPJ3PersonInfo();
                // The indexer throws KeyNotFoundException if a name is missing. This code relies
                // on the output dictionary holding every key requested in dcParaNameAndLength. The
                // same holds for every later result set.
                objPersonInfo.m_str_indi_id = dicPersonInfoOutPara["indi_id"];
                objPersonInfo.m_str_name = dicPersonInfoOutPara["name"];
                objPersonInfo.m_str_sex = dicPersonInfoOutPara["sex"];
                objPersonInfo.m_str_pers_identity = dicPersonInfoOutPara["pers_identity"];
                objPersonInfo.m_str_pers_status = dicPersonInfoOutPara["pers_status"];
                objPersonInfo.m_str_office_grade = dicPersonInfoOutPara["office_grade"];
                objPersonInfo.m_str_idcard = dicPersonInfoOutPara["idcard"];
                objPersonInfo.m_str_telephone = dicPersonInfoOutPara["telephone"];
                objPersonInfo.m_str_birthday = dicPersonInfoOutPara["birthday"];
                objPersonInfo.m_str_post_code = dicPersonInfoOutPara["post_code"];
                objPersonInfo.m_str_corp_id = dicPersonInfoOutPara["corp_id"];
                objPersonInfo.m_str_corp_name = dicPersonInfoOutPara["corp_name"];
                // Selecting factorinfo moves the handle away from personinfo. The person values
                // are already copied into objPersonInfo, so nothing more is read from that set.
                intReturn = m_intSetResultset("factorinfo");
                if (intReturn < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                // Only the first factorinfo row is read. With zero rows, m_str_last_balance is not
                // assigned by this method and processing still continues.
                if (intRowCount > 0)//为1是成功状态，为0是失败
                {
                    Dictionary<string, int> dcLastblanceParaNameAndLength = new Dictionary<string, int>();
                    dcLastblanceParaNameAndLength.Add("last_balance", 12);
                    intReturn = m_intGetReturnValueByName("factorinfo", dcLastblanceParaNameAndLength, out Dictionary<string, string> dicFactorInfoOutPara);
                    if (intReturn < 0)
                    {
                        LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    objPersonInfo.m_str_last_balance = dicFactorInfoOutPara["last_balance"];
                }
                // The person is added before freezeinfo and injuryorbirthinfo are read. If either
                // of those reads fails, the method returns -1 with this entry already in
                // p_lstPersonInfo.
                p_lstPersonInfo.Add(objPersonInfo);
                intReturn = m_intSetResultset("freezeinfo");
                if (intReturn < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intRowCount > 0)
                {
                    Dictionary<string, int> dcFreezeInfoNameAndLength = new Dictionary<string, int>();
                    dcFreezeInfoNameAndLength.Add("fund_id", 3);
                    dcFreezeInfoNameAndLength.Add("fund_name", 30);
                    dcFreezeInfoNameAndLength.Add("indi_freeze_status", 1);
                    // The do/while reads the current row before calling nextrow. This relies on
                    // the selection leaving the handle on the first row. Example: with three rows,
                    // provided nextrow returns a positive value exactly when it advances, the body
                    // runs for rows one, two and three and then stops, giving three entries in row
                    // order.
                    do
                    {
                        intReturn = m_intGetReturnValueByName("freezeinfo", dcFreezeInfoNameAndLength, out Dictionary<string, string> dicFreezeInfoOutPara);
                        if (intReturn < 0)
                        {
                            LogErr("获取freezeinfo个人帐户冻结信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        clsGZPJ3FreezeInfo objFreezeInfo = new clsGZPJ3FreezeInfo();
                        objFreezeInfo.m_str_fund_id = dicFreezeInfoOutPara["fund_id"];
                        objFreezeInfo.m_str_fund_name = dicFreezeInfoOutPara["fund_name"];
                        objFreezeInfo.m_str_indi_freeze_status = dicFreezeInfoOutPara["indi_freeze_status"];
                        p_lstFreezeInfo.Add(objFreezeInfo);
                    } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);

                }
                intReturn = m_intSetResultset("injuryorbirthinfo");
                if (intReturn < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intRowCount > 0)
                {
                    Dictionary<string, int> dcInjuryorbirthNameAndLength = new Dictionary<string, int>();
                    // Lengths are set per result set. indi_id is requested here with length 18,
                    // but in personinfo with 20.
                    dcInjuryorbirthNameAndLength.Add("indi_id", 18);
                    dcInjuryorbirthNameAndLength.Add("serial_wi", 18);
                    dcInjuryorbirthNameAndLength.Add("begin_date", 10);
                    dcInjuryorbirthNameAndLength.Add("end_date", 10);
                    do
                    {
                        // Any row that fails to read aborts the whole call. Entries from earlier
                        // rows remain in p_lstInjuryorbirthInfo.
                        intReturn = m_intGetReturnValueByName("injuryorbirthinfo", dcInjuryorbirthNameAndLength, out Dictionary<string, string> dicInjuryorbirthOutPara);
                        if (intReturn < 0)
                        {
                            LogErr("获取injuryorbirthinfo工伤认定信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        clsGZPJ3MZGSInjuryorbirthInfo objInjuryorbirthInfo = new clsGZPJ3MZGSInjuryorbirthInfo();
                        objInjuryorbirthInfo.m_str_indi_id = dicInjuryorbirthOutPara["indi_id"];
                        objInjuryorbirthInfo.m_str_serial_wi = dicInjuryorbirthOutPara["serial_wi"];
                        objInjuryorbirthInfo.m_str_begin_date = dicInjuryorbirthOutPara["begin_date"];
                        objInjuryorbirthInfo.m_str_end_date = dicInjuryorbirthOutPara["end_date"];
                        p_lstInjuryorbirthInfo.Add(objInjuryorbirthInfo);
                    } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);

                }

            }
            else if (intRowCount > 1)//返回这个身份证多个人的集合，需要根据返回的indi_id再次调用挂号开关获取接口
            {
                // When several persons match, only personinfo rows are read, in row order.
                // factorinfo, freezeinfo and injuryorbirthinfo are never selected, so no
                // last_balance is set and the freeze and injury lists stay empty.
                do
                {
                    intReturn = m_intGetReturnValueByName("personinfo", dcParaNameAndLength, out Dictionary<string, string> dicPersonInfoOutPara);
                    if (intReturn < 0)
                    {
                        LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3PersonInfo objPersonInfo = new clsGZPJ3PersonInfo();
                    objPersonInfo.m_str_indi_id = dicPersonInfoOutPara["indi_id"];
                    objPersonInfo.m_str_name = dicPersonInfoOutPara["name"];
                    objPersonInfo.m_str_sex = dicPersonInfoOutPara["sex"];
                    objPersonInfo.m_str_pers_identity = dicPersonInfoOutPara["pers_identity"];
                    objPersonInfo.m_str_pers_status = dicPersonInfoOutPara["pers_status"];
                    objPersonInfo.m_str_office_grade = dicPersonInfoOutPara["office_grade"];
                    objPersonInfo.m_str_idcard = dicPersonInfoOutPara["idcard"];
                    objPersonInfo.m_str_telephone = dicPersonInfoOutPara["telephone"];
                    objPersonInfo.m_str_birthday = dicPersonInfoOutPara["birthday"];
                    objPersonInfo.m_str_post_code = dicPersonInfoOutPara["post_code"];
                    objPersonInfo.m_str_corp_id = dicPersonInfoOutPara["corp_id"];
                    objPersonInfo.m_str_corp_name = dicPersonInfoOutPara["corp_name"];
                    p_lstPersonInfo.Add(objPersonInfo);
                } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
            }
            // 1 is also returned when the row count was zero, so success does not mean a person
            // was found.
            return 1;
        }
        #endregion
        #region m_MZGS_Register 门诊挂号
        /// <summary>
        /// 门诊挂号
        /// </summary>
        /// <param name="p_objRegisterInParaInfo"></param>
        /// <param name="p_str_serial_no"></param>
        /// <returns></returns>
        public int m_MZGS_Register(clsGZPJ3RegisterInParaInfo p_objRegisterInParaInfo, clsGZPJ3MZGSInjuryorbirthInfo p_objGZPJ3MZGSInjuryorbirthInfo, List<clsGZPJ3RegisterInParaFeeInfo> p_lstRegisterInParaFeeInfo, out string p_str_serial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // These defaults survive a successful call in two cases: an empty string when bizinfo
            // has no rows, and null when no fee items are sent.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            string strFuncNo = "BIZH131104";//门诊挂号
            Dictionary<string, string> dicInPara = new Dictionary<string, string>();
            dicInPara.Add("oper_flag", "1");//操作标志：1：新增  2：修改  3：删除
            // center_id, hjalriria_id, biz_type and treatment_type come from the instance, not from
            // the caller's objects.
            dicInPara.Add("center_id", this.m_strCenterID);
            dicInPara.Add("hjalriria_id", this.m_strHjalririaID);
            // Both p_objRegisterInParaInfo and p_objGZPJ3MZGSInjuryorbirthInfo are dereferenced
            // without checks (the latter for injuryorbirth_serial). A null for either throws
            // NullReferenceException, so a visit with no injury record still needs an object
            // passed in.
            dicInPara.Add("indi_id", p_objRegisterInParaInfo.m_str_indi_id);
            dicInPara.Add("biz_type", this.m_strBizType);
            dicInPara.Add("treatment_type", this.m_strTreatmentType);
            dicInPara.Add("ic_flag", p_objRegisterInParaInfo.m_str_ic_flag);
            dicInPara.Add("fee_batch", p_objRegisterInParaInfo.m_str_fee_batch);
            dicInPara.Add("diagnose_date", p_objRegisterInParaInfo.m_str_diagnose_date);
            dicInPara.Add("reg_date", p_objRegisterInParaInfo.m_str_reg_date);
            dicInPara.Add("reg_staff", p_objRegisterInParaInfo.m_str_reg_staff);
            dicInPara.Add("reg_man", p_objRegisterInParaInfo.m_str_reg_man);
            dicInPara.Add("in_area", p_objRegisterInParaInfo.m_str_in_area);
            dicInPara.Add("in_area_name", p_objRegisterInParaInfo.m_str_in_area_name);
            dicInPara.Add("in_dept", p_objRegisterInParaInfo.m_str_in_dept);
            dicInPara.Add("in_dept_name", p_objRegisterInParaInfo.m_str_in_dept_name);
            dicInPara.Add("in_disease", p_objRegisterInParaInfo.m_str_in_disease);
            dicInPara.Add("patient_id", p_objRegisterInParaInfo.m_str_patient_id);
            dicInPara.Add("recipe_no", p_objRegisterInParaInfo.m_str_recipe_no);
            dicInPara.Add("last_balance", p_objRegisterInParaInfo.m_str_last_balance);
            dicInPara.Add("save_flag", p_objRegisterInParaInfo.m_str_save_flag);
            dicInPara.Add("note", p_objRegisterInParaInfo.m_str_note);
            dicInPara.Add("hos_biz_serial", p_objRegisterInParaInfo.m_str_hos_biz_serial);
            dicInPara.Add("injuryorbirth_serial", p_objGZPJ3MZGSInjuryorbirthInfo.m_str_serial_wi);
            // This stays null when the fee list is null or empty, so the request then carries
            // scalar parameters only. Otherwise the key "feeinfo" maps to one dictionary per fee
            // item, kept in input order.
            Dictionary<string, List<Dictionary<string, string>>> dicInParaInfoList = null;
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                dicInParaInfoList = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> lstdicfeeinfo = new List<Dictionary<string, string>>();
                Dictionary<string, string> dicfeeinfo;
                // Each fee item becomes its own dictionary with the same seventeen keys. Adding a
                // key here changes every row sent.
                foreach (clsGZPJ3RegisterInParaFeeInfo objRegisterInParaFeeInfo in p_lstRegisterInParaFeeInfo)
                {
                    dicfeeinfo = new Dictionary<string, string>();
                    dicfeeinfo.Add("medi_item_type", objRegisterInParaFeeInfo.m_str_medi_item_type);
                    dicfeeinfo.Add("his_item_code", objRegisterInParaFeeInfo.m_str_his_item_code);
                    dicfeeinfo.Add("his_item_name", objRegisterInParaFeeInfo.m_str_his_item_name);
                    dicfeeinfo.Add("model", objRegisterInParaFeeInfo.m_str_model);
                    dicfeeinfo.Add("factory", objRegisterInParaFeeInfo.m_str_factory);
                    dicfeeinfo.Add("standard", objRegisterInParaFeeInfo.m_str_standard);
                    dicfeeinfo.Add("fee_date", objRegisterInParaFeeInfo.m_str_fee_date);
                    dicfeeinfo.Add("input_date", objRegisterInParaFeeInfo.m_str_input_date);
                    dicfeeinfo.Add("unit", objRegisterInParaFeeInfo.m_str_unit);
                    dicfeeinfo.Add("price", objRegisterInParaFeeInfo.m_str_price);
                    dicfeeinfo.Add("dosage", objRegisterInParaFeeInfo.m_str_dosage);
                    dicfeeinfo.Add("money", objRegisterInParaFeeInfo.m_str_money);
                    dicfeeinfo.Add("recipe_no", objRegisterInParaFeeInfo.m_str_recipe_no);
                    dicfeeinfo.Add("doctor_no", objRegisterInParaFeeInfo.m_str_doctor_no);
                    dicfeeinfo.Add("doctor_name", objRegisterInParaFeeInfo.m_str_doctor_name);
                    dicfeeinfo.Add("hos_serial", objRegisterInParaFeeInfo.m_str_hos_serial);
                    // The payload key range_flag is filled from m_str_limitdrugstate. Renaming
                    // either side does not rename the other.
                    dicfeeinfo.Add("range_flag", objRegisterInParaFeeInfo.m_str_limitdrugstate);
                    lstdicfeeinfo.Add(dicfeeinfo);
                }
                dicInParaInfoList.Add("feeinfo", lstdicfeeinfo);
            }
            // The scalar parameters and the optional feeinfo rows go out in one call under
            // function number strFuncNo.
            if (m_intDoFunction(strFuncNo, dicInPara, dicInParaInfoList) < 0)
            {
                return -1;
            }
            int intReturn = m_intSetResultset("bizinfo");
            if (intReturn < 0)
            {
                return -1;
            }
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // Only the first bizinfo row is read, and only its serial_no.
            if (intRowCount > 0)
            {
                Dictionary<string, int> dcParaNameAndLength = new Dictionary<string, int>();
                dcParaNameAndLength.Add("serial_no", 18);
                intReturn = m_intGetReturnValueByName("bizinfo", dcParaNameAndLength, out Dictionary<string, string> dicOutPara);
                if (intReturn < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                p_str_serial_no = dicOutPara["serial_no"];
            }
            // This repeats the test on the fee list, so payinfo is read only when feeinfo was
            // sent. Without fee items the payment output stays null.
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                intReturn = m_intSetResultset("payinfo");
                if (intReturn < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intRowCount > 0)
                {
                    // Sixteen fields are requested. Each has length 12, except hjalriria_id (20)
                    // and serial_no (18). The amounts stay as strings and are not parsed here.
                    Dictionary<string, int> dicPayinfoNameAndLength = new Dictionary<string, int>();
                    dicPayinfoNameAndLength.Add("hjalriria_id", 20);
                    dicPayinfoNameAndLength.Add("serial_no", 18);
                    dicPayinfoNameAndLength.Add("zyzje", 12);
                    dicPayinfoNameAndLength.Add("sbzfje", 12);
                    dicPayinfoNameAndLength.Add("zhzfje", 12);
                    dicPayinfoNameAndLength.Add("bfxmzfje", 12);
                    dicPayinfoNameAndLength.Add("qfje", 12);
                    dicPayinfoNameAndLength.Add("grzfje1", 12);
                    dicPayinfoNameAndLength.Add("grzfje2", 12);
                    dicPayinfoNameAndLength.Add("grzfje3", 12);
                    dicPayinfoNameAndLength.Add("cxzfje", 12);
                    dicPayinfoNameAndLength.Add("yyfdje", 12);
                    dicPayinfoNameAndLength.Add("cash_pay_com", 12);
                    dicPayinfoNameAndLength.Add("acct_pay_com", 12);
                    dicPayinfoNameAndLength.Add("cash_pay_own", 12);
                    dicPayinfoNameAndLength.Add("acct_pay_own", 12);
                    intReturn = m_intGetReturnValueByName("payinfo", dicPayinfoNameAndLength, out Dictionary<string, string> dicPayinfoOutPara);
                    if (intReturn < 0)
                    {
                        LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // The object is created only after the read succeeds. A failed read or an
                    // empty payinfo set leaves the output null.
                    p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                    p_objRegisterOutParaPayInfo.m_str_hjalriria_id = dicPayinfoOutPara["hjalriria_id"];
                    p_objRegisterOutParaPayInfo.m_str_serial_no = dicPayinfoOutPara["serial_no"];
                    p_objRegisterOutParaPayInfo.m_str_zyzje = dicPayinfoOutPara["zyzje"];
                    p_objRegisterOutParaPayInfo.m_str_sbzfje = dicPayinfoOutPara["sbzfje"];
                    p_objRegisterOutParaPayInfo.m_str_zhzfje = dicPayinfoOutPara["zhzfje"];
                    p_objRegisterOutParaPayInfo.m_str_bfxmzfje = dicPayinfoOutPara["bfxmzfje"];
                    p_objRegisterOutParaPayInfo.m_str_qfje = dicPayinfoOutPara["qfje"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje1 = dicPayinfoOutPara["grzfje1"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje2 = dicPayinfoOutPara["grzfje2"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje3 = dicPayinfoOutPara["grzfje3"];
                    p_objRegisterOutParaPayInfo.m_str_cxzfje = dicPayinfoOutPara["cxzfje"];
                    p_objRegisterOutParaPayInfo.m_str_yyfdje = dicPayinfoOutPara["yyfdje"];
                    p_objRegisterOutParaPayInfo.m_str_cash_pay_com = dicPayinfoOutPara["cash_pay_com"];
                    p_objRegisterOutParaPayInfo.m_str_acct_pay_com = dicPayinfoOutPara["acct_pay_com"];
                    p_objRegisterOutParaPayInfo.m_str_cash_pay_own = dicPayinfoOutPara["cash_pay_own"];
                    p_objRegisterOutParaPayInfo.m_str_acct_pay_own = dicPayinfoOutPara["acct_pay_own"];
                }
            }
            return 1;
        }
        #endregion
        #region m_MZGS_Charge_GetPatientBySerialNo 门诊收费根据序列号获取人员待收费信息
        /// <summary>
        /// 门诊收费根据序列号获取人员待收费信息
        /// </summary>
        /// <param name="p_strSerialno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_lstInjuryorbirthInfo"></param>
        /// <returns></returns>
        public int m_MZGS_Charge_GetPatientBySerialNo(string p_strSerialno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // The charge lookups pass the same name/value array to m_MZGS_Charge_GetPatientInfo
            // and return its result unchanged. That method's out parameters replace these nulls
            // whenever it returns.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;
            // The five charge wrappers differ only in the request parameter name: serial_no,
            // indi_id, name, idcard or ic_no.
            string[] strFirstParaNameAndValue = { "serial_no", p_strSerialno };
            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }
        #endregion
        #region m_MZGS_Charge_GetPatientByIndiID 门诊收费根据人员编号获取人员待收费信息
        /// <summary>
        /// 门诊收费根据人员编号获取人员待收费信息
        /// </summary>
        /// <param name="p_strIndiID"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_lstInjuryorbirthInfo"></param>
        /// <returns></returns>
        public int m_MZGS_Charge_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;
            // The person id is sent under the key indi_id. This is the name that personinfo rows
            // return in m_str_indi_id.
            string[] strFirstParaNameAndValue = { "indi_id", p_strIndiID };
            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }
        #endregion
        #region m_MZGS_Charge_GetPatientByName 门诊收费根据人员姓名获取人员待收费信息
        /// <summary>
        /// 门诊收费根据人员姓名获取人员待收费信息
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_lstInjuryorbirthInfo"></param>
        /// <returns></returns>
        public int m_MZGS_Charge_GetPatientByName(string p_strName, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;
            // The person's name is the search key here. The value is passed exactly as given.
            string[] strFirstParaNameAndValue = { "name", p_strName };
            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }
        #endregion
        #region m_MZGS_Charge_GetPatientByIdcard
        /// <summary>
        /// 门诊收费根据身份证获取人员待收费信息
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_lstInjuryorbirthInfo"></param>
        /// <returns></returns>
        public int m_MZGS_Charge_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;
            // The key here is idcard, the same key the registration lookup uses for an ID card.
            string[] strFirstParaNameAndValue = { "idcard", p_strIdcard };
            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }
        #endregion
        #region m_MZGS_Charge_GetPatientByIcno
        /// <summary>
        /// 门诊收费根据卡号获取人员待收费信息
        /// </summary>
        /// <param name="p_strIcno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_lstInjuryorbirthInfo"></param>
        /// <returns></returns>
        public int m_MZGS_Charge_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZGSInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;
            // The key here is ic_no, the same key the registration lookup uses for a card number.
            string[] strFirstParaNameAndValue = { "ic_no", p_strIcno };
            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }
        #endregion
    }
}
