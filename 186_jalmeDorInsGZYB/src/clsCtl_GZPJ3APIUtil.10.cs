/*
 * Wraps three calls to an outpatient insurance interface: a patient lookup before registration,
 * the registration itself, and a lookup of registered visits before charging. It also has thin
 * entry points for a cancellation lookup and for cancellation, which only forward to other methods
 * of this class. Each search entry point packs one field name and its value into a two-element
 * array and passes it to a shared private routine. That routine adds the instance's business type,
 * hjalriria_id and treatment type, calls m_intBeforeDoFunction and then m_intDoFunction with an
 * interface code. Replies arrive as named result sets on the handle m_intPinterface:
 * m_intSetResultset selects one, getrowcount sizes it, m_intGetReturnValueByName reads the current
 * row into a string dictionary, and nextrow advances to the next row. The private routines and the
 * registration call return -1 on failure and 1 otherwise, even when nothing matched.
 */
using System;
using System.Collections.Generic;


using jalmeDor.Opd.ValueObject;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using Base.Gui;
using jalmeDor.Base.Global.Data;

using Ins.ValueObject;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        /// <summary>
        /// 按姓名查询门诊病人
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZSY_Cancel_GetPatientByName(string p_strName, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo,out List<clsGZPJ3MZSYInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            // These nulls are replaced by the call below, which fills all three outputs and whose
            // return code is passed back unchanged.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;
            // "name" becomes the first-priority search condition in the shared lookup. The value
            // is forwarded unchecked, so an empty or null name still reaches the interface.
            string[] firstparaNameAndvalue = { "name", p_strName };

            // All the work is done in m_MZSY_Charge_GetPatientInfo. This wrapper only picks the
            // search key, so this lookup and the charge lookup share one result format.
            return m_MZSY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo, out p_objInjuryorbirthInfo);
        }
        /// <summary>
        /// 按身份证号查询门诊病人
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZSY_Cancel_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            // The outputs are only placeholders until the forwarded call assigns them.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;
            // Searches by ID card number; the value is passed through as given.
            string[] firstparaNameAndvalue = { "idcard", p_strIdcard };

            return m_MZSY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo, out p_objInjuryorbirthInfo);
        }
        /// <summary>
        /// 按IC卡卡号查询门诊病人
        /// </summary>
        /// <param name="p_strIcno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZSY_Cancel_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZSYInjuryorbirthInfo> p_objInjuryorbirthInfo)
        {
            // The outputs are only placeholders until the forwarded call assigns them.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_objInjuryorbirthInfo = null;
            // The key is spelled "ic_no" with an underscore; the interface receives it exactly as
            // written here.
            string[] firstparaNameAndvalue = { "ic_no", p_strIcno };

            return m_MZSY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo, out p_objInjuryorbirthInfo);
        }
        /// <summary>
        /// 门诊取消结算接口
        /// </summary>
        /// <returns></returns>
        public int m_MZSY_Cancel(clsGZPJ3MZCancelInParaInfo p_objGZPJ3MZPTCancelInParaInfo)
        {
            // Cancellation adds nothing of its own. The input object and the return code pass
            // straight through m_MZPT_Cancel, so any change to cancellation belongs there.
            return m_MZPT_Cancel(p_objGZPJ3MZPTCancelInParaInfo);
        }

        /// <summary>
        /// 按个人编号查询门诊挂号病人
        /// </summary>
        /// <param name="p_strIndiID"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Register_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo)
        {
            // m_MZGY_Register_GetPatientInfo replaces these nulls with new empty lists before it
            // can fail, so callers of the registration lookups never get null lists back.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            // The pair is {field name, value}; element 0 becomes a parameter key and element 1 its
            // value in the shared routine.
            string[] firstparaNameAndvalue = { "indi_id", p_strIndiID };           

            // The return code and both lists come straight from the shared registration lookup.
            return m_MZGY_Register_GetPatientInfo(firstparaNameAndvalue, out p_lstPersonInfo, out p_lstFreezeInfo);
        }

        /// <summary>
        /// 按姓名查询门诊挂号病人
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Register_GetPatientByName(string p_strName, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            // A name search can match several people. In that case the shared routine returns them
            // all for selection, with no freeze rows.
            string[] firstparaNameAndvalue = { "name", p_strName };

            return m_MZGY_Register_GetPatientInfo(firstparaNameAndvalue, out p_lstPersonInfo, out p_lstFreezeInfo);
        }

        /// <summary>
        /// 按身份证号查询门诊挂号病人
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Register_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            // Searches by ID card number with the same result handling as the other keys.
            string[] firstparaNameAndvalue = { "idcard", p_strIdcard };

            return m_MZGY_Register_GetPatientInfo(firstparaNameAndvalue, out p_lstPersonInfo, out p_lstFreezeInfo);
        }

        /// <summary>
        /// 按IC卡卡号查询门诊挂号病人
        /// </summary>
        /// <param name="p_strIcno"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Register_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            // The IC card number is sent under the key "ic_no".
            string[] firstparaNameAndvalue = { "ic_no", p_strIcno };

            return m_MZGY_Register_GetPatientInfo(firstparaNameAndvalue, out p_lstPersonInfo, out p_lstFreezeInfo);
        }

        /// <summary>
        /// 按社会保障卡号号查询门诊挂号病人
        /// </summary>
        /// <param name="p_strInsrcode"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Register_GetPatientByInsrcode(string p_strInsrcode, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            string[] firstparaNameAndvalue = { "Insr_code", p_strInsrcode };

            return m_MZGY_Register_GetPatientInfo(firstparaNameAndvalue, out p_lstPersonInfo, out p_lstFreezeInfo);
        }

        /// <summary>
        /// 挂号查询病人公共方法
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue"></param>
        /// <param name="p_lstPersonInfo"></param>
        /// <param name="p_lstFreezeInfo"></param>
        /// <returns></returns>
        private int m_MZGY_Register_GetPatientInfo(string[] p_strFirstParaNameAndValue, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo)
        {
            // Both lists exist before any failure path. A -1 return can therefore still carry
            // entries already added, for example a person added before the factorinfo read fails,
            // so callers must check the return code before trusting the lists.
            p_lstPersonInfo = new List<clsGZPJ3PersonInfo>();
            p_lstFreezeInfo = new List<clsGZPJ3FreezeInfo>();

            // The preparatory step must succeed before parameters are built or the interface is
            // called; on failure nothing is sent and the lists stay empty.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            // Interface code for the patient lookup used before registration; it is passed as the
            // API name to m_intDoFunction.
            string strAPIName = "BIZH131001";
            Dictionary<string, string> dicPara = new Dictionary<string, string>();
            // The caller's key must differ from biz_type, biz_date, hjalriria_id and
            // treatment_type, or Dictionary.Add throws ArgumentException. The five public wrappers
            // use indi_id, name, idcard, ic_no and Insr_code, none of which clash.
            dicPara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);//第一优先级的查询条件
            dicPara.Add("biz_type", this.m_strBizType);
            // The business date is the local clock at call time, in 24-hour form with seconds.
            dicPara.Add("biz_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // hjalriria_id, biz_type and treatment_type come from instance fields, so they must be
            // set before any lookup is made.
            dicPara.Add("hjalriria_id", this.m_strHjalririaID);
            dicPara.Add("treatment_type", this.m_strTreatmentType);

            // A null third argument means no list-shaped input is sent; the registration call uses
            // that slot for its fee rows.
            if (m_intDoFunction(strAPIName, dicPara, null) < 0)
            {
                return -1;
            }
            //处理个人信息的结果集            
            int intReturn = m_intSetResultset("personinfo");
            if (intReturn < 0)
            {
                return -1;
            }
            // This count picks the branch. One row gives the full detail for that person, several
            // rows give a list for the operator, and zero falls through to return 1 with both
            // lists empty.
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // Each personinfo field name is paired with a number that is handed to
            // m_intGetReturnValueByName. The person is then filled by indexing the returned
            // dictionary with these same names, so this list and the assignments below must stay
            // in step.
            Dictionary<string, int> dic03 = new Dictionary<string, int>();
            dic03.Add("indi_id", 20);
            dic03.Add("name", 20);
            dic03.Add("sex", 10);
            dic03.Add("pers_identity", 30);
            dic03.Add("pers_status", 10);
            dic03.Add("office_grade", 3);
            dic03.Add("idcard", 25);
            dic03.Add("telephone", 25);
            dic03.Add("birthday", 10);
            dic03.Add("post_code", 10);
            dic03.Add("corp_id", 20);
            dic03.Add("corp_name", 50);

            // Only in this branch are the extra result sets (factorinfo and freezeinfo) read.
            if (intRowCount == 1)//如果只有一行记录，那么自动返回该记录
            {
                //获取个人基本信息中的各个字段的返回值
                intReturn = m_intGetReturnValueByName("personinfo", dic03, out Dictionary<string, string> dic04);
                if (intReturn < 0)
                {
                    LogErr("获取personinfo个人信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                    return -1;
                }
                // Every field is copied as a string with no parsing or trimming here.
                clsGZPJ3PersonInfo gzpj3personinfo = new clsGZPJ3PersonInfo();
                gzpj3personinfo.m_str_indi_id = dic04["indi_id"];
                gzpj3personinfo.m_str_name = dic04["name"];
                gzpj3personinfo.m_str_sex = dic04["sex"];
                gzpj3personinfo.m_str_pers_identity = dic04["pers_identity"];
                gzpj3personinfo.m_str_pers_status = dic04["pers_status"];
                gzpj3personinfo.m_str_office_grade = dic04["office_grade"];
                gzpj3personinfo.m_str_idcard = dic04["idcard"];
                gzpj3personinfo.m_str_telephone = dic04["telephone"];
                gzpj3personinfo.m_str_birthday = dic04["birthday"];
                gzpj3personinfo.m_str_post_code = dic04["post_code"];
                gzpj3personinfo.m_str_corp_id = dic04["corp_id"];
                gzpj3personinfo.m_str_corp_name = dic04["corp_name"];
                // The person is added before its balance is read. The later assignment to
                // last_balance still shows up in the list, because the list holds the same object.
                p_lstPersonInfo.Add(gzpj3personinfo);


                //处理结算扩展信息表
                intReturn = m_intSetResultset("factorinfo");
                if (intReturn < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                // If factorinfo has no rows, last_balance is left at whatever the person class
                // initialises it to.
                if (intRowCount > 0)
                {
                    Dictionary<string, int> dic04_0 = new Dictionary<string, int>();
                    dic04_0.Add("last_balance", 12);
                    //获取个人扩展信息中的各个字段的返回值
                    intReturn = m_intGetReturnValueByName("factorinfo", dic04_0, out Dictionary<string, string> dic04_0_1);
                    if (intReturn < 0)
                    {
                        LogErr("获取factorinfo结信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                        return -1;
                    }
                    // Attaches the balance to the object already stored in p_lstPersonInfo.
                    gzpj3personinfo.m_str_last_balance = dic04_0_1["last_balance"];
                }

                //处理冻结信息
                intReturn = m_intSetResultset("freezeinfo");
                if (intReturn < 0)
                {
                    return -1;
                }
                // With zero freeze rows the loop is skipped and the freeze list stays empty while
                // the method still returns 1.
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intRowCount > 0)
                {
                    Dictionary<string, int> dic05 = new Dictionary<string, int>();
                    dic05.Add("fund_id", 3);
                    dic05.Add("fund_name", 30);
                    dic05.Add("indi_freeze_status", 1);
                    // The do-while reads the current row before advancing, because the cursor
                    // already sits on the first row once the set is selected. For example, with
                    // three freeze rows it reads row 1, then nextrow moves to rows 2 and 3, and a
                    // non-positive result ends the loop after three entries.
                    do
                    {
                        //获取冻结信息中的各个字段的返回值
                        intReturn = m_intGetReturnValueByName("freezeinfo", dic05, out Dictionary<string, string> dic06);
                        if (intReturn < 0)
                        {
                            LogErr("获取freezeinfo个人帐户冻结信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                            return -1;
                        }
                        clsGZPJ3FreezeInfo gzpj3freezeinfo = new clsGZPJ3FreezeInfo();
                        gzpj3freezeinfo.m_str_fund_id = dic06["fund_id"];
                        gzpj3freezeinfo.m_str_fund_name = dic06["fund_name"];
                        gzpj3freezeinfo.m_str_indi_freeze_status = dic06["indi_freeze_status"];
                        p_lstFreezeInfo.Add(gzpj3freezeinfo);

                    } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
                }
            }
            else if (intRowCount > 1)//超过一个结果集，返回供操作员选择
            {
                do
                {
                    //获取个人基本信息中的各个字段的返回值
                    intReturn = m_intGetReturnValueByName("personinfo", dic03, out Dictionary<string, string> dic04);
                    if (intReturn < 0)
                    {
                        LogErr("获取personinfo个人信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                        return -1;
                    }
                    // Each row becomes a separate person object, added in the order the interface
                    // returns them.
                    clsGZPJ3PersonInfo gzpj3personinfo = new clsGZPJ3PersonInfo();
                    gzpj3personinfo.m_str_indi_id = dic04["indi_id"];
                    gzpj3personinfo.m_str_name = dic04["name"];
                    gzpj3personinfo.m_str_sex = dic04["sex"];
                    gzpj3personinfo.m_str_pers_identity = dic04["pers_identity"];
                    gzpj3personinfo.m_str_pers_status = dic04["pers_status"];
                    gzpj3personinfo.m_str_office_grade = dic04["office_grade"];
                    gzpj3personinfo.m_str_idcard = dic04["idcard"];
                    gzpj3personinfo.m_str_telephone = dic04["telephone"];
                    gzpj3personinfo.m_str_birthday = dic04["birthday"];
                    gzpj3personinfo.m_str_post_code = dic04["post_code"];
                    gzpj3personinfo.m_str_corp_id = dic04["corp_id"];
                    gzpj3personinfo.m_str_corp_name = dic04["corp_name"];
                    p_lstPersonInfo.Add(gzpj3personinfo);

                } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
            }
            // Success here includes finding nobody; an empty p_lstPersonInfo is how "no match" is
            // reported.
            return 1;
        }
        /// <summary>
        /// 门诊挂号接口
        /// </summary>       
        /// <param name="p_objRegisterInParaInfo"></param>
        /// <param name="p_lstRegisterInParaFeeInfo"></param>
        /// <param name="p_str_serial_no"></param>
        /// <param name="p_objRegisterOutParaPayInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Register(clsGZPJ3RegisterInParaInfo p_objRegisterInParaInfo,
            List<clsGZPJ3RegisterInParaFeeInfo> p_lstRegisterInParaFeeInfo,
            out string p_str_serial_no,
            out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // These defaults are what the caller receives on failure or when a result set is
            // empty: no serial number and no payment breakdown.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;

            // Nothing is sent unless the preparatory step succeeds.
            if (m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            // Interface code for outpatient registration, distinct from the two lookup codes in
            // this file.
            string strAPIName = "BIZH131104";
            Dictionary<string, string> dicPara = new Dictionary<string, string>();
            dicPara.Add("oper_flag", "1");  //0--查询 1--正常登记 2--医保重新登记
            // Unlike the lookups, registration sends center_id from m_strCenterID and no biz_date;
            // the dates come from the input object instead.
            dicPara.Add("center_id", m_strCenterID);
            dicPara.Add("hjalriria_id", this.m_strHjalririaID);
            // The first dereference of p_objRegisterInParaInfo; a null input throws
            // NullReferenceException here, after m_intBeforeDoFunction has already run.
            dicPara.Add("indi_id", p_objRegisterInParaInfo.m_str_indi_id);
            dicPara.Add("biz_type", this.m_strBizType);
            dicPara.Add("treatment_type", this.m_strTreatmentType);
            // The remaining registration fields are copied verbatim from the input object. Nothing
            // is validated or formatted here, so dates and amounts must already be in the form the
            // interface expects.
            dicPara.Add("ic_flag", p_objRegisterInParaInfo.m_str_ic_flag);
            dicPara.Add("fee_batch", p_objRegisterInParaInfo.m_str_fee_batch);
            dicPara.Add("diagnose_date", p_objRegisterInParaInfo.m_str_diagnose_date);
            dicPara.Add("reg_date", p_objRegisterInParaInfo.m_str_reg_date);
            dicPara.Add("reg_staff", p_objRegisterInParaInfo.m_str_reg_staff);
            dicPara.Add("reg_man", p_objRegisterInParaInfo.m_str_reg_man);
            dicPara.Add("in_area", p_objRegisterInParaInfo.m_str_in_area);
            dicPara.Add("in_area_name", p_objRegisterInParaInfo.m_str_in_area_name);
            dicPara.Add("in_dept", p_objRegisterInParaInfo.m_str_in_dept);
            dicPara.Add("in_dept_name", p_objRegisterInParaInfo.m_str_in_dept_name);
            dicPara.Add("in_disease", p_objRegisterInParaInfo.m_str_in_disease);
            dicPara.Add("patient_id", p_objRegisterInParaInfo.m_str_patient_id);
            dicPara.Add("recipe_no", p_objRegisterInParaInfo.m_str_recipe_no);
            dicPara.Add("last_balance", p_objRegisterInParaInfo.m_str_last_balance);
            dicPara.Add("save_flag", p_objRegisterInParaInfo.m_str_save_flag);
            dicPara.Add("note", p_objRegisterInParaInfo.m_str_note);
            dicPara.Add("hos_biz_serial", p_objRegisterInParaInfo.m_str_hos_biz_serial);
            dicPara.Add("diagnose_type", p_objRegisterInParaInfo.m_str_diagnose_type);

            //处理费用明细列表
            Dictionary<string, List<Dictionary<string, string>>> dicInputFeeList = null;
            // An empty list is treated like null. No feeinfo block is sent, and this same
            // condition later decides whether payinfo is read.
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                dicInputFeeList = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> feelist = new List<Dictionary<string, string>>();
                // One dictionary is built per fee item, in list order, and every dictionary has
                // the same 17 keys.
                foreach (clsGZPJ3RegisterInParaFeeInfo gzpj3RegisterFeeInfo in p_lstRegisterInParaFeeInfo)
                {
                    Dictionary<string, string> dicPara_Fee = new Dictionary<string, string>();
                    dicPara_Fee.Add("medi_item_type", gzpj3RegisterFeeInfo.m_str_medi_item_type);
                    dicPara_Fee.Add("his_item_code", gzpj3RegisterFeeInfo.m_str_his_item_code);
                    dicPara_Fee.Add("his_item_name", gzpj3RegisterFeeInfo.m_str_his_item_name);
                    dicPara_Fee.Add("model", gzpj3RegisterFeeInfo.m_str_model);
                    dicPara_Fee.Add("factory", gzpj3RegisterFeeInfo.m_str_factory);
                    dicPara_Fee.Add("standard", gzpj3RegisterFeeInfo.m_str_standard);
                    dicPara_Fee.Add("fee_date", gzpj3RegisterFeeInfo.m_str_fee_date);
                    dicPara_Fee.Add("input_date", gzpj3RegisterFeeInfo.m_str_input_date);
                    dicPara_Fee.Add("unit", gzpj3RegisterFeeInfo.m_str_unit);
                    dicPara_Fee.Add("price", gzpj3RegisterFeeInfo.m_str_price);
                    dicPara_Fee.Add("dosage", gzpj3RegisterFeeInfo.m_str_dosage);
                    dicPara_Fee.Add("money", gzpj3RegisterFeeInfo.m_str_money);
                    dicPara_Fee.Add("recipe_no", gzpj3RegisterFeeInfo.m_str_recipe_no);
                    dicPara_Fee.Add("doctor_no", gzpj3RegisterFeeInfo.m_str_doctor_no);
                    dicPara_Fee.Add("doctor_name", gzpj3RegisterFeeInfo.m_str_doctor_name);
                    dicPara_Fee.Add("hos_serial", gzpj3RegisterFeeInfo.m_str_hos_serial);
                    // The range_flag field is filled from m_str_limitdrugstate, whose name differs
                    // from the key.
                    dicPara_Fee.Add("range_flag", gzpj3RegisterFeeInfo.m_str_limitdrugstate);
                    feelist.Add(dicPara_Fee);
                }
                // All fee rows travel under the single block name "feeinfo".
                dicInputFeeList.Add("feeinfo", feelist);
            }

            // If the call fails, the out values keep their empty defaults.
            if (m_intDoFunction(strAPIName, dicPara, dicInputFeeList) < 0)
            {
                return -1;
            }

            int intReturn = -1;

            //处理结果集--本次登记publish_beginresultset(Iparam(bizinfo))
            intReturn = m_intSetResultset("bizinfo");
            if (intReturn < 0)
            {
                return -1;
            }
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // With no bizinfo row the method still returns 1, but p_str_serial_no stays empty.
            if (intRowCount > 0)
            {
                Dictionary<string, int> dic01 = new Dictionary<string, int>();
                // Only serial_no is requested from bizinfo.
                dic01.Add("serial_no", 18);
                intReturn = m_intGetReturnValueByName("bizinfo", dic01, out Dictionary<string, string> dic02);
                if (intReturn < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                    return -1;
                }
                // The serial number is handed back to the caller as a string, unchanged.
                p_str_serial_no = dic02["serial_no"];
            }

            //处理结果集--备份的医保记录原信息支付基金publish_beginresultset(Iparam(payinfo))
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                intReturn = m_intSetResultset("payinfo");
                if (intReturn < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                // Only the current payinfo row is read; extra rows, if any, are not read.
                if (intRowCount > 0)
                {
                    // All 16 payment fields are requested, and each value arrives as a string; no
                    // amount is parsed into a number here.
                    Dictionary<string, int> dic03 = new Dictionary<string, int>();
                    dic03.Add("hjalriria_id", 20);
                    dic03.Add("serial_no", 18);
                    dic03.Add("zyzje", 12);
                    dic03.Add("sbzfje", 12);
                    dic03.Add("zhzfje", 12);
                    dic03.Add("bfxmzfje", 12);
                    dic03.Add("qfje", 12);
                    dic03.Add("grzfje1", 12);
                    dic03.Add("grzfje2", 12);
                    dic03.Add("grzfje3", 12);
                    dic03.Add("cxzfje", 12);
                    dic03.Add("yyfdje", 12);
                    dic03.Add("cash_pay_com", 12);
                    dic03.Add("acct_pay_com", 12);
                    dic03.Add("cash_pay_own", 12);
                    dic03.Add("acct_pay_own", 12);

                    intReturn = m_intGetReturnValueByName("payinfo", dic03, out Dictionary<string, string> dic04);
                    if (intReturn < 0)
                    {
                        LogErr("获取payinfo支付信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                        return -1;
                    }
                    // The output object is created only after the read succeeds, so a failed read
                    // leaves it null.
                    p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                    p_objRegisterOutParaPayInfo.m_str_hjalriria_id = dic04["hjalriria_id"];
                    p_objRegisterOutParaPayInfo.m_str_serial_no = dic04["serial_no"];
                    p_objRegisterOutParaPayInfo.m_str_zyzje = dic04["zyzje"];
                    p_objRegisterOutParaPayInfo.m_str_sbzfje = dic04["sbzfje"];
                    p_objRegisterOutParaPayInfo.m_str_zhzfje = dic04["zhzfje"];
                    p_objRegisterOutParaPayInfo.m_str_bfxmzfje = dic04["bfxmzfje"];
                    p_objRegisterOutParaPayInfo.m_str_qfje = dic04["qfje"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje1 = dic04["grzfje1"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje2 = dic04["grzfje2"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje3 = dic04["grzfje3"];
                    p_objRegisterOutParaPayInfo.m_str_cxzfje = dic04["cxzfje"];
                    p_objRegisterOutParaPayInfo.m_str_yyfdje = dic04["yyfdje"];
                    p_objRegisterOutParaPayInfo.m_str_cash_pay_com = dic04["cash_pay_com"];
                    p_objRegisterOutParaPayInfo.m_str_acct_pay_com = dic04["acct_pay_com"];
                    p_objRegisterOutParaPayInfo.m_str_cash_pay_own = dic04["cash_pay_own"];
                    p_objRegisterOutParaPayInfo.m_str_acct_pay_own = dic04["acct_pay_own"];
                }
            }
            // Returns 1 once bizinfo and, when fees were sent, payinfo have been handled, whether
            // or not they had rows.
            return 1;
        }
        /// <summary>
        /// 按流水号原样查询
        /// </summary>
        /// <param name="p_strSerialno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Charge_GetPatientBySerialNo(string p_strSerialno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The outputs are reassigned by m_MZGY_Charge_GetPatientInfo before it can fail: the
            // list becomes empty, not null.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            // Looking up by serial_no targets one registration record. The same multi-row handling
            // still applies if several rows come back.
            string[] firstparaNameAndvalue = { "serial_no", p_strSerialno };

            // The return code and outputs come straight from the shared charge lookup.
            return m_MZGY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 按个人编号查询门诊病人
        /// </summary>
        /// <param name="p_strIndiID"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Charge_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            // Looks up registered visits by personal number.
            string[] firstparaNameAndvalue = { "indi_id", p_strIndiID };

            // The return code and outputs come straight from the shared charge lookup.
            return m_MZGY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 按姓名查询门诊病人
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Charge_GetPatientByName(string p_strName, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            // A name can match several visits, which then come back as a list without person
            // details.
            string[] firstparaNameAndvalue = { "name", p_strName };

            return m_MZGY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 按身份证号查询门诊病人
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Charge_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            // Looks up by ID card number with the same handling as the other keys.
            string[] firstparaNameAndvalue = { "idcard", p_strIdcard };

            return m_MZGY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 按IC卡卡号查询门诊病人
        /// </summary>
        /// <param name="p_strIcno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Charge_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            // The IC card number is sent under "ic_no".
            string[] firstparaNameAndvalue = { "ic_no", p_strIcno };

            return m_MZGY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo);
        }

        /// <summary>
        /// 按社会保障卡号号查询门诊病人
        /// </summary>
        /// <param name="p_strInsrcode"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZGY_Charge_GetPatientByInsrcode(string p_strInsrcode, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The outputs are reassigned by the shared routine, so these nulls never reach the
            // caller.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            // The capitalised key "Insr_code" is sent exactly as written.
            string[] firstparaNameAndvalue = { "Insr_code", p_strInsrcode };

            return m_MZGY_Charge_GetPatientInfo(firstparaNameAndvalue, out p_lstBizInfo, out p_objPersonInfo);
        }


        /// <summary>
        /// 门诊获取公共方法
        /// </summary>
        /// <param name="p_strFirstParaNameAndValue"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        private int m_MZGY_Charge_GetPatientInfo(string[] p_strFirstParaNameAndValue, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The visit list is never null on return. The person stays null on failure, when
            // nothing matched, when several visits matched, or when personinfo is empty.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;

            #region 调用医保API函数
            // No parameters are built and no call is made unless the preparatory step succeeds.
            if (this.m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            // Interface code for the visit lookup before charging, the third call in this file.
            string strAPIName = "BIZH131102";
            Dictionary<string, string> dicPara = new Dictionary<string, string>();
            // Element 0 is the field name and element 1 its value. The name must not clash with
            // oper_flag, biz_type, hjalriria_id or treatment_type, or Dictionary.Add throws
            // ArgumentException.
            dicPara.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);//第一优先级的查询条件

            dicPara.Add("oper_flag", "2");//0:查询;1:患者信息查询,2:待遇查询,3:医保病位对照;9:等待中 以下类型查询取消本次登记或结算不参考
            //出参--bizinfo
            dicPara.Add("biz_type", this.m_strBizType);//2位 业务类型，1 门诊登记、2 门诊结算、3 住院登记、4 中途结算、5 出院结算、
            // These values come from instance state shared with the registration lookup and must
            // be set beforehand.
            dicPara.Add("hjalriria_id", this.m_strHjalririaID);
            dicPara.Add("treatment_type", this.m_strTreatmentType);

            // No list input is sent for this lookup.
            if (m_intDoFunction(strAPIName, dicPara, null) < 0)
            {
                return -1;
            }
            //处理结果集-本次就诊人信息publish_beginresultset(Iparam(bizinfo))；
            int intReturn = m_intSetResultset("bizinfo");
            if (intReturn < 0)
            {
                return -1;
            }
            // This count of bizinfo rows picks the branch. Zero rows returns 1 with an empty visit
            // list and a null person.
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);

            // dic01 is built before the branch and shared by both paths. The single-row path adds
            // total_fee to it; the multi-row path does not.
            Dictionary<string, int> dic01 = new Dictionary<string, int>();
            dic01.Add("hjalriria_id", 20);
            dic01.Add("biz_type", 2);
            dic01.Add("center_id", 6);
            dic01.Add("indi_id", 20);
            dic01.Add("name", 20);
            dic01.Add("sex", 1);
            dic01.Add("idcard", 25);
            dic01.Add("corp_id", 20);
            dic01.Add("corp_name", 50);
            dic01.Add("treatment_type", 6);
            dic01.Add("reg_date", 8);
            dic01.Add("reg_staff", 8);
            dic01.Add("reg_man", 10);
            dic01.Add("reg_flag", 1);
            dic01.Add("begin_date", 8);
            dic01.Add("reg_info", 10);
            dic01.Add("in_dept", 10);
            dic01.Add("in_dept_name", 20);
            dic01.Add("in_area", 10);
            dic01.Add("in_area_name", 20);
            dic01.Add("in_bed", 10);
            dic01.Add("patient_id", 20);
            dic01.Add("in_disease", 20);
            dic01.Add("disease", 1000);
            dic01.Add("ic_flag", 1);
            dic01.Add("remark", 500);
            // One visit is treated as a definite match, so its person and balance are fetched too.
            if (intRowCount == 1)//如果只有一行记录，那么自动返回该记录
            {
                // total_fee is requested only here. Visits returned by the multi-row branch never
                // have m_str_total_fee filled.
                dic01.Add("total_fee", 12);

                //获取本次就诊人员基本信息中各个变量的值(GZPJ3MZChargeGetOutParaInfo;GZPJ3IndividualPersonInfo)
                intReturn = m_intGetReturnValueByName("bizinfo", dic01, out Dictionary<string, string> dic02);
                if (intReturn < 0)
                {
                    LogErr("获取bizinfo门诊业务信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                    return -1;
                }

                // All fields, including amounts and dates, are copied as strings.
                clsGZPJ3MZChargeGetOutParaBizInfo gzpj3RegisterOutBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                gzpj3RegisterOutBizInfo.m_str_hjalriria_id = dic02["hjalriria_id"];
                gzpj3RegisterOutBizInfo.m_str_biz_type = dic02["biz_type"];
                gzpj3RegisterOutBizInfo.m_str_center_id = dic02["center_id"];
                gzpj3RegisterOutBizInfo.m_str_indi_id = dic02["indi_id"];
                gzpj3RegisterOutBizInfo.m_str_name = dic02["name"];
                gzpj3RegisterOutBizInfo.m_str_sex = dic02["sex"];
                gzpj3RegisterOutBizInfo.m_str_idcard = dic02["idcard"];
                gzpj3RegisterOutBizInfo.m_str_corp_id = dic02["corp_id"];
                gzpj3RegisterOutBizInfo.m_str_corp_name = dic02["corp_name"];
                gzpj3RegisterOutBizInfo.m_str_treatment_type = dic02["treatment_type"];
                gzpj3RegisterOutBizInfo.m_str_reg_date = dic02["reg_date"];
                gzpj3RegisterOutBizInfo.m_str_reg_staff = dic02["reg_staff"];
                gzpj3RegisterOutBizInfo.m_str_reg_man = dic02["reg_man"];
                gzpj3RegisterOutBizInfo.m_str_reg_flag = dic02["reg_flag"];
                gzpj3RegisterOutBizInfo.m_str_begin_date = dic02["begin_date"];
                gzpj3RegisterOutBizInfo.m_str_reg_info = dic02["reg_info"];
                gzpj3RegisterOutBizInfo.m_str_in_dept = dic02["in_dept"];
                gzpj3RegisterOutBizInfo.m_str_in_dept_name = dic02["in_dept_name"];
                gzpj3RegisterOutBizInfo.m_str_in_area = dic02["in_area"];
                gzpj3RegisterOutBizInfo.m_str_in_area_name = dic02["in_area_name"];
                gzpj3RegisterOutBizInfo.m_str_in_bed = dic02["in_bed"];
                gzpj3RegisterOutBizInfo.m_str_patient_id = dic02["patient_id"];
                gzpj3RegisterOutBizInfo.m_str_in_disease = dic02["in_disease"];
                gzpj3RegisterOutBizInfo.m_str_disease = dic02["disease"];
                gzpj3RegisterOutBizInfo.m_str_ic_flag = dic02["ic_flag"];
                gzpj3RegisterOutBizInfo.m_str_remark = dic02["remark"];
                gzpj3RegisterOutBizInfo.m_str_total_fee = dic02["total_fee"];

                // The visit is added before the person is read, so a later failure returns -1 with
                // this visit already in the list.
                p_lstBizInfo.Add(gzpj3RegisterOutBizInfo);

                //获取病人信息

                intReturn = m_intSetResultset("personinfo");
                if (intReturn < 0)
                {
                    return -1;
                }
                intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                // With no personinfo row, p_objPersonInfo stays null even though a visit was
                // found.
                if (intRowCount > 0)
                {
                    // Same field list as the registration lookup. The assignments below index
                    // dic04 by these names.
                    Dictionary<string, int> dic03 = new Dictionary<string, int>();
                    dic03.Add("indi_id", 20);
                    dic03.Add("name", 20);
                    dic03.Add("sex", 10);
                    dic03.Add("pers_identity", 30);
                    dic03.Add("pers_status", 10);
                    dic03.Add("office_grade", 3);
                    dic03.Add("idcard", 25);
                    dic03.Add("telephone", 25);
                    dic03.Add("birthday", 10);
                    dic03.Add("post_code", 10);
                    dic03.Add("corp_id", 20);
                    dic03.Add("corp_name", 50);

                    // Reads the first personinfo row only.
                    intReturn = m_intGetReturnValueByName("personinfo", dic03, out Dictionary<string, string> dic04);
                    if (intReturn < 0)
                    {
                        LogErr("获取personinfo个人信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                        return -1;
                    }
                    intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                    if (intRowCount > 0)
                    {
                        // The person object exists only from here, so a failure in the personinfo
                        // read leaves p_objPersonInfo null.
                        p_objPersonInfo = new clsGZPJ3PersonInfo();
                        p_objPersonInfo.m_str_indi_id = dic04["indi_id"];
                        p_objPersonInfo.m_str_name = dic04["name"];
                        p_objPersonInfo.m_str_sex = dic04["sex"];
                        p_objPersonInfo.m_str_pers_identity = dic04["pers_identity"];
                        p_objPersonInfo.m_str_pers_status = dic04["pers_status"];
                        p_objPersonInfo.m_str_office_grade = dic04["office_grade"];
                        p_objPersonInfo.m_str_idcard = dic04["idcard"];
                        p_objPersonInfo.m_str_telephone = dic04["telephone"];
                        p_objPersonInfo.m_str_birthday = dic04["birthday"];
                        p_objPersonInfo.m_str_post_code = dic04["post_code"];
                        p_objPersonInfo.m_str_corp_id = dic04["corp_id"];
                        p_objPersonInfo.m_str_corp_name = dic04["corp_name"];

                        //处理结果集
                        intReturn = m_intSetResultset("factorinfo");
                        if (intReturn < 0)
                        {
                            return -1;
                        }
                        // With no factorinfo rows, last_balance keeps the person class's default.
                        intRowCount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                        if (intRowCount > 0)
                        {
                            Dictionary<string, int> dic04_0 = new Dictionary<string, int>();
                            dic04_0.Add("last_balance", 12);
                            intReturn = m_intGetReturnValueByName("factorinfo", dic04_0, out Dictionary<string, string> dic04_0_1);
                            if (intReturn < 0)
                            {
                                LogErr("获取factorinfo结信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                                return -1;
                            }
                            // The balance is taken from the first factorinfo row as a string.
                            p_objPersonInfo.m_str_last_balance = dic04_0_1["last_balance"];
                        }
                    }

                }
            }
            else if (intRowCount > 1)//超过一个结果集，返回供操作员选择
            {
                do
                {
                    // dic01 here lacks total_fee, so these entries carry every visit field except
                    // the fee total.
                    intReturn = m_intGetReturnValueByName("bizinfo", dic01, out Dictionary<string, string> dic05);
                    if (intReturn < 0)
                    {
                        LogErr("获取bizifno门诊业务信息失败！Error:" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg);
                        return -1;
                    }

                    // A new object per row keeps the entries independent, in interface order.
                    clsGZPJ3MZChargeGetOutParaBizInfo gzpj3RegisterOutBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    gzpj3RegisterOutBizInfo.m_str_hjalriria_id = dic05["hjalriria_id"];
                    gzpj3RegisterOutBizInfo.m_str_biz_type = dic05["biz_type"];
                    gzpj3RegisterOutBizInfo.m_str_center_id = dic05["center_id"];
                    gzpj3RegisterOutBizInfo.m_str_indi_id = dic05["indi_id"];
                    gzpj3RegisterOutBizInfo.m_str_name = dic05["name"];
                    gzpj3RegisterOutBizInfo.m_str_sex = dic05["sex"];
                    gzpj3RegisterOutBizInfo.m_str_idcard = dic05["idcard"];
                    gzpj3RegisterOutBizInfo.m_str_corp_id = dic05["corp_id"];
                    gzpj3RegisterOutBizInfo.m_str_corp_name = dic05["corp_name"];
                    gzpj3RegisterOutBizInfo.m_str_treatment_type = dic05["treatment_type"];
                    gzpj3RegisterOutBizInfo.m_str_reg_date = dic05["reg_date"];
                    gzpj3RegisterOutBizInfo.m_str_reg_staff = dic05["reg_staff"];
                    gzpj3RegisterOutBizInfo.m_str_reg_man = dic05["reg_man"];
                    gzpj3RegisterOutBizInfo.m_str_reg_flag = dic05["reg_flag"];
                    gzpj3RegisterOutBizInfo.m_str_begin_date = dic05["begin_date"];
                    gzpj3RegisterOutBizInfo.m_str_reg_info = dic05["reg_info"];
                    gzpj3RegisterOutBizInfo.m_str_in_dept = dic05["in_dept"];
                    gzpj3RegisterOutBizInfo.m_str_in_dept_name = dic05["in_dept_name"];
                    gzpj3RegisterOutBizInfo.m_str_in_area = dic05["in_area"];
                    gzpj3RegisterOutBizInfo.m_str_in_area_name = dic05["in_area_name"];
                    gzpj3RegisterOutBizInfo.m_str_in_bed = dic05["in_bed"];
                    gzpj3RegisterOutBizInfo.m_str_patient_id = dic05["patient_id"];
                    gzpj3RegisterOutBizInfo.m_str_in_disease = dic05["in_disease"];
                    gzpj3RegisterOutBizInfo.m_str_disease = dic05["disease"];
                    gzpj3RegisterOutBizInfo.m_str_ic_flag = dic05["ic_flag"];
                    gzpj3RegisterOutBizInfo.m_str_remark = dic05["remark"];
                    // The entry is added once its row has been read; the loop then advances with
                    // nextrow until no row is left.
                    p_lstBizInfo.Add(gzpj3RegisterOutBizInfo);

                } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
            }

            #endregion

            // Returns 1 on every non-failing path, including zero rows; callers tell outcomes
            // apart by the list size and whether the person is null.
            return 1;
        }

    }
}
