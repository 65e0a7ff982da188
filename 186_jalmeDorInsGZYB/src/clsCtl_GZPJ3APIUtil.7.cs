/*
 * Wraps the insurance interface calls for three outpatient steps: cancelling a settlement,
 * registering a visit, and looking up a patient before charging. Each public look-up wrapper puts
 * one search key (indi_id, name, idcard, ic_no or serial_no) and its value into a two-element
 * array. It then passes that array to a shared query method together with its own out parameters.
 * The registration query and the registration call follow one order on the shared m_intPinterface
 * handle: m_intBeforeDoFunction, m_intDoFunction, m_intSetResultset, getrowcount,
 * m_intGetReturnValueByName, and nextrow for further rows. Every method returns 1 on success and
 * -1 on failure; on failure the message is taken from m_strCurErrMsg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ins.GZYB;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// Description: 广州省医保API Util类
    /// Date: 2013-4-20
    /// </summary>
    public partial class clsCtl_GZPJ3APIUtil
    {
        #region 结算撤销  门诊
        #region 参保人信息获取
        /// <summary>
        /// Description: 按个人编号查询医保病人信息接口
        /// </summary>
        public int m_MZGS_Cancel_GetPatientByIndiID(string p_strIndiID,
                                   out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                   out clsGZPJ3PersonInfo p_objPersonInfo,
                                   out List<clsGZPJ3MZGSInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            // The callee must assign each of these out parameters before it returns normally, so
            // these nulls remain only if it throws.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;

            // The array always holds the query key first and its value second; the sibling
            // wrappers differ only in the key string written here.
            string[] strFirstParaNameAndValue = new string[2];
            strFirstParaNameAndValue[0] = "indi_id";
            strFirstParaNameAndValue[1] = p_strIndiID;

            // Cancellation reuses the charge-time query m_MZGS_Charge_GetPatientInfo, so the
            // patient data comes back in the same shape as for a charge. Its return code is passed
            // back unchanged.
            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_objInjuryorbirthInfo);
        }

         /// <summary>
        /// Description: 按姓名查询医保病人信息接口
        /// </summary>
        public int m_MZGS_Cancel_GetPatientByName(string p_strName,
                                    out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                    out clsGZPJ3PersonInfo p_objPersonInfo,
                                    out List<clsGZPJ3MZGSInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            // As in the other wrappers, the callee replaces these nulls on any normal return.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            // The name is sent exactly as given; no trimming or empty check happens here, so an
            // empty or null value reaches the query unchanged.
            strFirstParaNameAndValue[0] = "name";
            strFirstParaNameAndValue[1] = p_strName;

            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo,  out p_objPersonInfo, out p_objInjuryorbirthInfo);
        }

           /// <summary>
        /// Description: 按身份证号查询医保病人信息接口
        /// </summary>
        public int m_MZGS_Cancel_GetPatientByIdcard(string p_strIdcard,
                                      out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                      out clsGZPJ3PersonInfo p_objPersonInfo,
                                      out List<clsGZPJ3MZGSInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            // Selects look-up by identity card number; the value is forwarded without validation.
            strFirstParaNameAndValue[0] = "idcard";
            strFirstParaNameAndValue[1] = p_strIdcard;

            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_objInjuryorbirthInfo);
        }

        /// <summary>
        /// Description: 按医保卡号查询医保病人信息接口
        /// </summary>
        public int m_MZGS_Cancel_GetPatientByIcno(string p_strIcno,
                                    out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                    out clsGZPJ3PersonInfo p_objPersonInfo,
                                    out List<clsGZPJ3MZGSInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            // Selects look-up by insurance card number; the value is forwarded without validation.
            strFirstParaNameAndValue[0] = "ic_no";
            strFirstParaNameAndValue[1] = p_strIcno;

            return m_MZGS_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_objInjuryorbirthInfo);
        }
        #endregion

        /// <summary>
        /// Description: 广州省医保门诊撤销接口
        /// </summary>
        public int m_MZGS_Cancel(clsGZPJ3MZCancelInParaInfo p_objGZPJ3MZPTCancelInParaInfo)
        {//2014.9.9 新老接口声明统一
            // Forwards the same input object to m_MZPT_Cancel, so this branch shares the common
            // cancellation request and result handling and returns whatever that method returns.
            return m_MZPT_Cancel(p_objGZPJ3MZPTCancelInParaInfo);
        }
        
        #endregion

        #region 门诊挂号
        #region 参保人信息获取
        /// <summary>
        /// Description: 门诊挂号时按个人编号查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Register_GetPatientByIndiID(string p_strIndiID,
                                    out List<clsGZPJ3PersonInfo> p_lstPersonInfo,
                                    out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo,
                                    out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // The callee creates all three lists at its start, so after it returns normally these
            // nulls are replaced by lists. On success, and on its early failures, those lists are
            // non-null.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstInjuryorbirthInfo = null;

            // Key "indi_id" selects look-up by personal number in m_MZSY_Register_GetPatientInfo.
            string[] strFirstParaNameAndValue = new string[2];
            strFirstParaNameAndValue[0] = "indi_id";
            strFirstParaNameAndValue[1] = p_strIndiID;

            return m_MZSY_Register_GetPatientInfo(strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstInjuryorbirthInfo);
        }

          /// <summary>
        /// Description: 门诊挂号时按姓名查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Register_GetPatientByName(string p_strName,
                                    out List<clsGZPJ3PersonInfo> p_lstPersonInfo,
                                    out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo,
                                    out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            strFirstParaNameAndValue[0] = "name";
            strFirstParaNameAndValue[1] = p_strName;

            // Name look-ups may match several people; the shared query then returns one entry per
            // matching row.
            return m_MZSY_Register_GetPatientInfo(strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstInjuryorbirthInfo);
        }

        /// <summary>
        /// Description: 门诊挂号时按身份证号查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Register_GetPatientByIdcard(string p_strIdcard,
                                    out List<clsGZPJ3PersonInfo> p_lstPersonInfo,
                                    out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo,
                                    out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstjInjuryorbirthInfo)
        {
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstjInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            strFirstParaNameAndValue[0] = "idcard";
            strFirstParaNameAndValue[1] = p_strIdcard;

            // Identity card look-up; the result lists are filled by the shared query exactly as
            // for the other keys.
            return m_MZSY_Register_GetPatientInfo(strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstjInjuryorbirthInfo);
        }

        /// <summary>
        /// Description: 门诊挂号时按医保卡号查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Register_GetPatientByIcno(string p_strIcno,
                                      out List<clsGZPJ3PersonInfo> p_lstPersonInfo,
                                      out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo,
                                      out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_lstInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            strFirstParaNameAndValue[0] = "ic_no";
            strFirstParaNameAndValue[1] = p_strIcno;

            // Insurance card look-up, forwarded like the other registration wrappers.
            return m_MZSY_Register_GetPatientInfo(strFirstParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_lstInjuryorbirthInfo);
        }

        /// <summary>
        /// Description: 门诊挂号时参保人信息查询接口
        /// </summary>
        private int m_MZSY_Register_GetPatientInfo(string[] p_strFirstParaNameAndValue,
                                   out List<clsGZPJ3PersonInfo> p_lstPersonInfo,
                                   out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo,
                                   out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // The lists are created before any check, so callers always get non-null lists, even
            // after an early -1. A failure part-way through leaves in the lists whatever entries
            // had already been added.
            p_lstPersonInfo = new List<clsGZPJ3PersonInfo>();
            p_lstFreezeInfo = new List<clsGZPJ3FreezeInfo>();
            p_lstInjuryorbirthInfo = new List<clsGZPJ3MZSYInjuryorbirthInfo>();

            // A negative result from m_intBeforeDoFunction stops the method before any request is
            // built or sent.
            if (this.m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            // This function code is sent with the parameter dictionary in m_intDoFunction; the
            // result sets read below are selected by name from its reply.
            string strFuncode = "BIZH131001";//取人员信息
            Dictionary<string, string> dicFirstPara = new Dictionary<string, string>();
            // The caller's pair supplies the first key, and it must differ from biz_type,
            // biz_date, hjalriria_id and treatment_type, because Dictionary.Add throws
            // ArgumentException on a duplicate key. The array needs at least two elements.
            dicFirstPara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            dicFirstPara.Add("biz_type", m_strBizType);
            // The business date is the local clock at call time, formatted with a 24-hour hour, so
            // a quarter past two in the afternoon gives a time part of 14:15:00.
            dicFirstPara.Add("biz_date", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The hospital ID, business type and treatment type come from instance fields set
            // elsewhere on this object, so they must hold the intended values before this call.
            dicFirstPara.Add("hjalriria_id", m_strHjalririaID);
            dicFirstPara.Add("treatment_type", m_strTreatmentType);
            // The null third argument means this query attaches no list sections, unlike
            // m_MZSY_Register, which can attach a feeinfo list.
            if (this.m_intDoFunction(strFuncode, dicFirstPara, null) < 0)
            {
                return -1;
            }

            // getrowcount receives only m_intPinterface, so the result set selected here decides
            // which rows it counts. Each later section repeats this select, count, read order.
            int ret = this.m_intSetResultset("personinfo");
            if (ret < 0)
            {
                return -1;
            }

            //人员信息结果集
            int row_person = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // Each field name is paired with an integer and passed to m_intGetReturnValueByName;
            // the code below reads the returned dictionary by these same names. A name read below
            // but missing from the returned dictionary would throw KeyNotFoundException.
            Dictionary<string, int> dic_person_pars = new Dictionary<string, int>();
            dic_person_pars.Add("indi_id", 20); //个人编号               
            dic_person_pars.Add("name", 20); //姓名         
            dic_person_pars.Add("sex", 10); //姓别         
            dic_person_pars.Add("pers_identity", 30); //人员身份 
            dic_person_pars.Add("pers_status", 10); //人员状态                    
            dic_person_pars.Add("office_grade", 3); //行政级别
            dic_person_pars.Add("idcard", 25); //身份证号
            dic_person_pars.Add("telephone", 25); //联系方式        
            dic_person_pars.Add("birthday", 10); //出生日期
            dic_person_pars.Add("post_code", 10); //邮编
            dic_person_pars.Add("corp_id", 20); //单位编号
            dic_person_pars.Add("corp_name", 50); //单位名称

            Dictionary<string, string> dic_return_pers;
            // Exactly one match takes the detailed path, which also reads the account, freeze and
            // injury-or-birth sections. More than one match fills only the person list. A count of
            // zero or less skips both branches and returns 1 with all three lists empty.
            if (row_person == 1)
            {
                ret = this.m_intGetReturnValueByName("personinfo", dic_person_pars, out dic_return_pers);
                if (ret < 0)
                {
                    this.LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // Only one person object is built on this path. The later factorinfo step sets
                // m_str_last_balance on this same object.
                clsGZPJ3PersonInfo personinfo = new clsGZPJ3PersonInfo();
                personinfo.m_str_indi_id = dic_return_pers["indi_id"];
                personinfo.m_str_name = dic_return_pers["name"];
                personinfo.m_str_sex = dic_return_pers["sex"];
                personinfo.m_str_pers_identity = dic_return_pers["pers_identity"];
                personinfo.m_str_pers_status = dic_return_pers["pers_status"];
                personinfo.m_str_office_grade = dic_return_pers["office_grade"];
                personinfo.m_str_idcard = dic_return_pers["idcard"];
                personinfo.m_str_telephone = dic_return_pers["telephone"];
                personinfo.m_str_birthday = dic_return_pers["birthday"];
                personinfo.m_str_post_code = dic_return_pers["post_code"];
                personinfo.m_str_corp_id = dic_return_pers["corp_id"];
                personinfo.m_str_corp_name = dic_return_pers["corp_name"];
                p_lstPersonInfo.Add(personinfo);

                //工伤人员账户信息结果集
                ret = this.m_intSetResultset("factorinfo");
                if (ret < 0)
                {
                    return -1;
                }
                row_person = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                // Only the current row is read, and nextrow is not called, so at most one
                // last_balance value is taken. With no rows, m_str_last_balance keeps whatever the
                // constructor sets.
                if (row_person > 0)
                {
                    Dictionary<string, int> factor_pers_pars = new Dictionary<string, int>();
                    factor_pers_pars.Add("last_balance", 12); //个人账户上年度余额                       

                    Dictionary<string, string> factor_return_pers;
                    ret = this.m_intGetReturnValueByName("factorinfo", factor_pers_pars, out factor_return_pers);
                    if (ret < 0)
                    {
                        this.LogErr("获取factorinfo结信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    personinfo.m_str_last_balance = factor_return_pers["last_balance"];
                }

                //个人账户冻结信息结果集
                ret = this.m_intSetResultset("freezeinfo");
                if (ret < 0)
                {
                    return -1;
                }
                row_person = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                if (row_person > 0)
                {
                    Dictionary<string, int> freeze_pers_pars = new Dictionary<string, int>();
                    freeze_pers_pars.Add("fund_id", 3); //个人账户项目编码     
                    freeze_pers_pars.Add("fund_name", 30); //个人账户项目名                                                
                    freeze_pers_pars.Add("indi_freeze_status", 1); //个人账户冻结状态                       

                    Dictionary<string, string> freeze_return_pers;
                    // The count check above ensures the first read happens only when at least one
                    // row exists. The loop reads the current row and then stops once nextrow
                    // returns zero or less. Three rows give three entries when nextrow reports a
                    // further row twice and then no more.
                    do
                    {
                        ret = this.m_intGetReturnValueByName("freezeinfo", freeze_pers_pars, out freeze_return_pers);
                        if (ret < 0)
                        {
                            // A failure on any row logs the message and returns -1, leaving the
                            // entries read before it in p_lstFreezeInfo.
                            this.LogErr("获取freezeinfo个人帐户冻结信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }

                        clsGZPJ3FreezeInfo freezeInfo = new clsGZPJ3FreezeInfo();
                        freezeInfo.m_str_fund_id = freeze_return_pers["fund_id"];
                        freezeInfo.m_str_fund_name = freeze_return_pers["fund_name"];
                        freezeInfo.m_str_indi_freeze_status = freeze_return_pers["indi_freeze_status"];
                        p_lstFreezeInfo.Add(freezeInfo);

                    } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                }

                //生育认定信息结果集
                ret = this.m_intSetResultset("injuryorbirthinfo");
                if (ret < 0)
                {
                    return -1;
                }
                row_person = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                if (row_person > 0)
                {
                    // The same field list serves every row, since m_intGetReturnValueByName fills
                    // a new output dictionary on each call.
                    Dictionary<string, int> injuryorbirth_pers_pars = new Dictionary<string, int>();
                    injuryorbirth_pers_pars.Add("indi_id", 18); //工伤(生育)治疗人员编号      
                    injuryorbirth_pers_pars.Add("serial_mn", 18); //工伤保险或生育事件登记(认定流水号)                                                                         

                    Dictionary<string, string> injuryorbirth_return_pers;
                    do
                    {
                        ret = this.m_intGetReturnValueByName("injuryorbirthinfo", injuryorbirth_pers_pars, out injuryorbirth_return_pers);
                        if (ret < 0)
                        {
                            this.LogErr("获取injuryorbirthinfo生育认定信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }

                        clsGZPJ3MZSYInjuryorbirthInfo injuryorbirthInfo = new clsGZPJ3MZSYInjuryorbirthInfo();
                        injuryorbirthInfo.m_str_indi_id = injuryorbirth_return_pers["indi_id"];
                        injuryorbirthInfo.m_str_serial_mn = injuryorbirth_return_pers["serial_mn"];
                        p_lstInjuryorbirthInfo.Add(injuryorbirthInfo);

                    } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
                }
            }
            else if (row_person > 1)
            {
                // The first read needs no nextrow because the count check guarantees a current
                // row; nextrow is called only after each row has been copied.
                do
                {
                    ret = this.m_intGetReturnValueByName("personinfo", dic_person_pars, out dic_return_pers);
                    if (ret < 0)
                    {
                        this.LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3PersonInfo personinfo = new clsGZPJ3PersonInfo();
                    personinfo.m_str_indi_id = dic_return_pers["indi_id"];
                    personinfo.m_str_name = dic_return_pers["name"];
                    personinfo.m_str_sex = dic_return_pers["sex"];
                    personinfo.m_str_pers_identity = dic_return_pers["pers_identity"];
                    personinfo.m_str_pers_status = dic_return_pers["pers_status"];
                    personinfo.m_str_office_grade = dic_return_pers["office_grade"];
                    personinfo.m_str_idcard = dic_return_pers["idcard"];
                    personinfo.m_str_telephone = dic_return_pers["telephone"];
                    personinfo.m_str_birthday = dic_return_pers["birthday"];
                    personinfo.m_str_post_code = dic_return_pers["post_code"];
                    personinfo.m_str_corp_id = dic_return_pers["corp_id"];
                    personinfo.m_str_corp_name = dic_return_pers["corp_name"];
                    p_lstPersonInfo.Add(personinfo);

                } while (clsGZPJ3APIDLLFun.nextrow(m_intPinterface) > 0);
            }

            // Success covers the zero-match case too, so callers must check p_lstPersonInfo.Count
            // to tell "not found" apart from a found patient.
            return 1;
        }
        #endregion

        /// <summary>
        /// Description: 门诊挂号登记交易(有费用明细时一并上传并返回支付信息)
        /// </summary>
        public int m_MZSY_Register(clsGZPJ3RegisterInParaInfo p_objRegisterInParaInfo,
                                    clsGZPJ3MZSYInjuryorbirthInfo p_objGZPJ3MZSYInjuryorbirthInfo,
                                    List<clsGZPJ3RegisterInParaFeeInfo> p_lstRegisterInParaFeeInfo,
                                    out string p_str_serial_no,
                                    out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // The serial number stays empty unless bizinfo returns a row, so a return of 1 with an
            // empty serial means the reply carried no registration serial.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;

            // A negative result from m_intBeforeDoFunction stops registration before any parameter
            // is read, so the out values stay at "" and null.
            if (this.m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            // Registration sends oper_flag "1". The center, hospital, business type and treatment
            // type come from instance state; every other value is copied from the input objects.
            string strFuncode = "BIZH131104";
            Dictionary<string, string> dicFirstPara = new Dictionary<string, string>();
            dicFirstPara.Add("oper_flag", "1");
            dicFirstPara.Add("center_id", this.m_strCenterID);
            dicFirstPara.Add("hjalriria_id", this.m_strHjalririaID);
            // p_objRegisterInParaInfo is dereferenced for each field below, so a null argument
            // throws NullReferenceException before anything is sent.
            dicFirstPara.Add("indi_id", p_objRegisterInParaInfo.m_str_indi_id);
            dicFirstPara.Add("biz_type", this.m_strBizType);
            dicFirstPara.Add("treatment_type", this.m_strTreatmentType);
            dicFirstPara.Add("ic_flag", p_objRegisterInParaInfo.m_str_ic_flag);
            dicFirstPara.Add("fee_batch", p_objRegisterInParaInfo.m_str_fee_batch);
            dicFirstPara.Add("diagnose_date", p_objRegisterInParaInfo.m_str_diagnose_date);
            dicFirstPara.Add("reg_date", p_objRegisterInParaInfo.m_str_reg_date);
            dicFirstPara.Add("reg_staff", p_objRegisterInParaInfo.m_str_reg_staff);
            dicFirstPara.Add("reg_man", p_objRegisterInParaInfo.m_str_reg_man);
            dicFirstPara.Add("in_area", p_objRegisterInParaInfo.m_str_in_area);
            dicFirstPara.Add("in_area_name", p_objRegisterInParaInfo.m_str_in_area_name);
            dicFirstPara.Add("in_dept", p_objRegisterInParaInfo.m_str_in_dept);
            dicFirstPara.Add("in_dept_name", p_objRegisterInParaInfo.m_str_in_dept_name);
            dicFirstPara.Add("in_disease", p_objRegisterInParaInfo.m_str_in_disease);
            dicFirstPara.Add("patient_id", p_objRegisterInParaInfo.m_str_patient_id);
            dicFirstPara.Add("recipe_no", p_objRegisterInParaInfo.m_str_recipe_no);
            dicFirstPara.Add("last_balance", p_objRegisterInParaInfo.m_str_last_balance);
            dicFirstPara.Add("save_flag", p_objRegisterInParaInfo.m_str_save_flag);
            dicFirstPara.Add("note", p_objRegisterInParaInfo.m_str_note);
            dicFirstPara.Add("hos_biz_serial", p_objRegisterInParaInfo.m_str_hos_biz_serial);
            // The injury-or-birth argument is dereferenced here, so it must be non-null even for a
            // visit without such a record.
            dicFirstPara.Add("injuryorbirth_serial", p_objGZPJ3MZSYInjuryorbirthInfo.m_str_serial_mn);

            Dictionary<string, List<Dictionary<string, string>>> dicInListPara = null;
            // Fee details are attached only when the list is non-empty. With a null or empty list,
            // dicInListPara stays null, the visit is registered without fees and no payment result
            // is read.
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                dicInListPara = new Dictionary<string, List<Dictionary<string, string>>>();

                List<Dictionary<string, string>> lstFeeInfo = new List<Dictionary<string, string>>();
                Dictionary<string, string> dicFeeInfo;
                foreach (clsGZPJ3RegisterInParaFeeInfo objGZPJ3ParaFeeInfo in p_lstRegisterInParaFeeInfo)
                {
                    // Each fee gets a fresh dictionary, so rows never share keys or values. A null
                    // fee entry in the list would throw at the first Add.
                    dicFeeInfo = new Dictionary<string, string>();
                    dicFeeInfo.Add("medi_item_type", objGZPJ3ParaFeeInfo.m_str_medi_item_type);
                    dicFeeInfo.Add("his_item_code", objGZPJ3ParaFeeInfo.m_str_his_item_code);
                    dicFeeInfo.Add("his_item_name", objGZPJ3ParaFeeInfo.m_str_his_item_name);
                    dicFeeInfo.Add("model", objGZPJ3ParaFeeInfo.m_str_model);
                    dicFeeInfo.Add("factory", objGZPJ3ParaFeeInfo.m_str_factory);
                    dicFeeInfo.Add("standard", objGZPJ3ParaFeeInfo.m_str_standard);
                    dicFeeInfo.Add("fee_date", objGZPJ3ParaFeeInfo.m_str_fee_date);
                    dicFeeInfo.Add("input_date", objGZPJ3ParaFeeInfo.m_str_input_date);
                    dicFeeInfo.Add("unit", objGZPJ3ParaFeeInfo.m_str_unit);
                    dicFeeInfo.Add("price", objGZPJ3ParaFeeInfo.m_str_price);
                    dicFeeInfo.Add("dosage", objGZPJ3ParaFeeInfo.m_str_dosage);
                    dicFeeInfo.Add("money", objGZPJ3ParaFeeInfo.m_str_money);
                    dicFeeInfo.Add("recipe_no", objGZPJ3ParaFeeInfo.m_str_recipe_no);
                    dicFeeInfo.Add("doctor_no", objGZPJ3ParaFeeInfo.m_str_doctor_no);
                    dicFeeInfo.Add("doctor_name", objGZPJ3ParaFeeInfo.m_str_doctor_name);
                    dicFeeInfo.Add("hos_serial", objGZPJ3ParaFeeInfo.m_str_hos_serial);

                    // The range_flag value is taken from m_str_limitdrugstate, so the sent field
                    // name and the source property name differ.
                    dicFeeInfo.Add("range_flag", objGZPJ3ParaFeeInfo.m_str_limitdrugstate);
                    lstFeeInfo.Add(dicFeeInfo);
                }
                // All fee rows travel together under the single list name "feeinfo".
                dicInListPara.Add("feeinfo", lstFeeInfo);
            }
            // Parameters and fee rows go out in a single call. A negative result returns -1 with
            // the serial still empty and no payment info.
            if (this.m_intDoFunction(strFuncode, dicFirstPara, dicInListPara) < 0)
            {
                return -1;
            }

            // bizinfo is selected first to obtain the registration serial, before payinfo is
            // selected.
            int ret = this.m_intSetResultset("bizinfo");
            if (ret < 0)
            {
                return -1;
            }

            int row_count = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // Only the first bizinfo row is read; with no rows the serial stays "" and the method
            // still continues.
            if (row_count > 0)
            {
                Dictionary<string, int> dic_bizinfo_para = new Dictionary<string, int>();
                dic_bizinfo_para.Add("serial_no", 18); //医保登记流水号

                Dictionary<string, string> dic_bizinfo_info;
                ret = this.m_intGetReturnValueByName("bizinfo", dic_bizinfo_para, out dic_bizinfo_info);
                if (ret < 0)
                {
                    this.LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                p_str_serial_no = dic_bizinfo_info["serial_no"];
            }

            // This is the same condition as when the fees were attached, so payinfo is read only
            // when fee rows were sent. Without fees, p_objRegisterOutParaPayInfo stays null even
            // though the method returns 1.
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                ret = this.m_intSetResultset("payinfo");
                if (ret < 0)
                {
                    return -1;
                }
                row_count = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
                if (row_count > 0)
                {
                    // Sixteen fields are read from the first payinfo row only. All values stay
                    // strings, and this method does no numeric parsing.
                    Dictionary<string, int> dic_payinfo_para = new Dictionary<string, int>();
                    dic_payinfo_para.Add("hjalriria_id", 20);//医疗机构编号
                    dic_payinfo_para.Add("serial_no", 18);//医保登记流水号
                    dic_payinfo_para.Add("zyzje", 12);//总医药费金额
                    dic_payinfo_para.Add("sbzfje", 12);//社保自负金额
                    dic_payinfo_para.Add("zhzfje", 12);//帐户自负金额
                    dic_payinfo_para.Add("bfxmzfje", 12);//不符合项目自负金额
                    dic_payinfo_para.Add("qfje", 12);//起付费
                    dic_payinfo_para.Add("grzfje1", 12);//自负一部分
                    dic_payinfo_para.Add("grzfje2", 12);//自负二部分
                    dic_payinfo_para.Add("grzfje3", 12);//自负三部分
                    dic_payinfo_para.Add("cxzfje", 12);//超限费金额
                    dic_payinfo_para.Add("yyfdje", 12);//异院地
                    dic_payinfo_para.Add("cash_pay_com", 12);//现金支付
                    dic_payinfo_para.Add("acct_pay_com", 12);//转帐支付
                    dic_payinfo_para.Add("cash_pay_own", 12);//现金支付
                    dic_payinfo_para.Add("acct_pay_own", 12);//转帐支付

                    Dictionary<string, string> dicPayInfo;
                    ret = this.m_intGetReturnValueByName("payinfo", dic_payinfo_para, out dicPayInfo);
                    if (ret < 0)
                    {
                        this.LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    // The payment object is created only after a successful read, so a failed read
                    // leaves the out value null when -1 is returned.
                    p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                    p_objRegisterOutParaPayInfo.m_str_hjalriria_id = dicPayInfo["hjalriria_id"];
                    p_objRegisterOutParaPayInfo.m_str_serial_no = dicPayInfo["serial_no"];
                    p_objRegisterOutParaPayInfo.m_str_zyzje = dicPayInfo["zyzje"];
                    p_objRegisterOutParaPayInfo.m_str_sbzfje = dicPayInfo["sbzfje"];
                    p_objRegisterOutParaPayInfo.m_str_zhzfje = dicPayInfo["zhzfje"];
                    p_objRegisterOutParaPayInfo.m_str_bfxmzfje = dicPayInfo["bfxmzfje"];
                    p_objRegisterOutParaPayInfo.m_str_qfje = dicPayInfo["qfje"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje1 = dicPayInfo["grzfje1"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje2 = dicPayInfo["grzfje2"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje3 = dicPayInfo["grzfje3"];
                    p_objRegisterOutParaPayInfo.m_str_cxzfje = dicPayInfo["cxzfje"];
                    p_objRegisterOutParaPayInfo.m_str_yyfdje = dicPayInfo["yyfdje"];
                    p_objRegisterOutParaPayInfo.m_str_cash_pay_com = dicPayInfo["cash_pay_com"];
                    p_objRegisterOutParaPayInfo.m_str_acct_pay_com = dicPayInfo["acct_pay_com"];
                    p_objRegisterOutParaPayInfo.m_str_cash_pay_own = dicPayInfo["cash_pay_own"];
                    p_objRegisterOutParaPayInfo.m_str_acct_pay_own = dicPayInfo["acct_pay_own"];
                }
            }

            // Success may still leave p_str_serial_no empty and the payment info null, depending
            // on which result sets had rows.
            return 1;
        }
        #endregion

        #region 门诊收费
        #region 参保人信息获取
        /// <summary>
        /// Description: 门诊收银时按医保登记流水号查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Charge_GetPatientBySerialNo(string p_strSerialno,
                                      out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                      out clsGZPJ3PersonInfo p_objPersonInfo,
                                      out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            // Charge-time look-ups follow the wrapper pattern and forward to
            // m_MZSY_Charge_GetPatientInfo, which must assign these out values. The key
            // "serial_no" searches by the registration serial that m_MZSY_Register returns in
            // p_str_serial_no.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            strFirstParaNameAndValue[0] = "serial_no";
            strFirstParaNameAndValue[1] = p_strSerialno;

            // The callee's return code is passed back unchanged, so the callers' checks for 1 and
            // -1 apply here too.
            return m_MZSY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }

        /// <summary>
        /// Description: 门诊收银时按个人编号查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Charge_GetPatientByIndiID(string p_strIndiID,
                                      out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                      out clsGZPJ3PersonInfo p_objPersonInfo,
                                      out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            // Key "indi_id" selects the personal-number look-up for charging.
            strFirstParaNameAndValue[0] = "indi_id";
            strFirstParaNameAndValue[1] = p_strIndiID;

            return m_MZSY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }

           /// <summary>
        /// Description: 门诊收银时按姓名查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Charge_GetPatientByName(string p_strName,
                                    out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                    out clsGZPJ3PersonInfo p_objPersonInfo,
                                    out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            // Key "name" selects the name look-up for charging; the value is forwarded without
            // checks.
            strFirstParaNameAndValue[0] = "name";
            strFirstParaNameAndValue[1] = p_strName;

            return m_MZSY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }

         /// <summary>
        /// Description: 门诊收银时按身份证号查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Charge_GetPatientByIdcard(string p_strIdcard,
                                     out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                     out clsGZPJ3PersonInfo p_objPersonInfo,
                                     out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            // Key "idcard" selects the identity card look-up for charging.
            strFirstParaNameAndValue[0] = "idcard";
            strFirstParaNameAndValue[1] = p_strIdcard;

            return m_MZSY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }

        /// <summary>
        /// Description: 门诊收银时按医保卡号查询医保病人信息接口
        /// </summary>
        public int m_MZSY_Charge_GetPatientByIcno(string p_strIcno,
                                    out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
                                    out clsGZPJ3PersonInfo p_objPersonInfo,
                                    out List<clsGZPJ3MZSYInjuryorbirthInfo> p_lstInjuryorbirthInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstInjuryorbirthInfo = null;

            string[] strFirstParaNameAndValue = new string[2];
            // Key "ic_no" selects the insurance card look-up for charging; all charge look-ups
            // share the one query method and its outputs.
            strFirstParaNameAndValue[0] = "ic_no";
            strFirstParaNameAndValue[1] = p_strIcno;

            return m_MZSY_Charge_GetPatientInfo(strFirstParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo, out p_lstInjuryorbirthInfo);
        }
        #endregion
        #endregion
    }
}
