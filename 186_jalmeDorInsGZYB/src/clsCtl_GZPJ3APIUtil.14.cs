/*
 * Sends an outpatient charge-and-settle request under business code BIZH131104, then turns its
 * result sets into a serial number and a payment-details object. It also offers five patient
 * lookups for the post-settlement refund query, which differ only in the search field they name.
 * The charge method follows a fixed call order on the shared interface. First comes a pre-call
 * check, then one request carrying a flat header dictionary and an optional list of fee rows.
 * Then, for each result set, it selects the set by name, reads a row count through
 * m_intPinterface, and reads fields by name. Each step returns -1 as soon as a helper reports a
 * negative value, and the lookup methods return the shared query method's result unchanged.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 支付平台 API 调用基础类
    /// </summary>
    public partial class clsCtl_GZPJ3APIUtil
    {
        /// <summary>
        /// 2.3.1.4　记账处理＋结算(按项目结算) ChargeSave 
        /// </summary>
        /// <param name="p_strTreatmentType">就医类型(普通:1;慢特病:3)</param>
        /// <param name="p_objChargeSaveInParaInfo">门诊登记保存参数Dto</param>
        /// <param name="p_lstFeeInfo">处方入参信息</param>
        /// <param name="p_str_serial_no">流水号</param>
        /// <param name="p_objRegisterOutParaPayInfo">支付结算信息参数DTO</param>
        /// <returns>错误返回-1;成功:1</returns>
        public int m_MZMXB_Charge_ComputeAndSave(
            string p_strTreatmentType,
            clsGZPJ3MZChargeSaveInParaInfo p_objChargeSaveInParaInfo,
            List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo,
            out string p_str_serial_no,
            out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo
            )
        {
            // Outputs start empty, so an early -1 leaves an empty serial number and a null payment
            // object, unless the failure comes after bizinfo has already filled the serial number.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;

            // A negative result from the pre-call check ends the method before any request
            // dictionary is built.
            if (this.m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            // Business code handed to m_intDoFunction together with the two dictionaries built
            // below.
            string strBuz = "BIZH131104";
            // Header fields are sent as flat key/value strings; Dictionary.Add throws
            // ArgumentException on a repeated key, so a new field must use a name not already
            // added here.
            Dictionary<string, string> Dic1 = new Dictionary<string, string>();

            // The operation flag is fixed to 2, so this method always takes the formal path and
            // never the pre-settlement one (1).
            Dic1.Add("oper_flag", "2");                                                //业务操作:1预结;2正式
            // Centre and hospital identifiers come from instance fields rather than from the
            // parameter object, so they must already be set on this instance.
            Dic1.Add("center_id", m_strCenterID);                                      //中心编号
            Dic1.Add("hjalriria_id", m_strHjalririaID);                                  //医院编号
            // Reading any member of p_objChargeSaveInParaInfo throws NullReferenceException if
            // that object is null; null string members are simply stored as null values.
            Dic1.Add("serial_no", p_objChargeSaveInParaInfo.m_str_serial_no);        //流水号
            Dic1.Add("indi_id", p_objChargeSaveInParaInfo.m_str_indi_id);             //医疗保险个人编号

            Dic1.Add("biz_type", m_strBizType);                                       //业务类型(仅用作打印!)
            Dic1.Add("treatment_type", p_strTreatmentType);                           //就诊类型
            Dic1.Add("in_disease", p_objChargeSaveInParaInfo.m_str_in_disease);       //病种编号
            Dic1.Add("reg_staff", p_objChargeSaveInParaInfo.m_str_reg_staff);         //操办人编号
            Dic1.Add("reg_man", p_objChargeSaveInParaInfo.m_str_reg_man);             //操办人姓名
            Dic1.Add("reg_date", p_objChargeSaveInParaInfo.m_str_reg_date);           //办理日期
            Dic1.Add("last_balance", p_objChargeSaveInParaInfo.m_str_last_balance);   //剩余余额
            Dic1.Add("save_flag", p_objChargeSaveInParaInfo.m_str_save_flag);         //暂存标识
            Dic1.Add("in_dept", p_objChargeSaveInParaInfo.m_str_in_dept);             //入院科室编号
            Dic1.Add("in_dept_name", p_objChargeSaveInParaInfo.m_str_in_dept_name);   //入院科室名称
            Dic1.Add("serial_apply", p_objChargeSaveInParaInfo.m_str_serial_apply);   //医疗申请流水号

            // Stays null when the fee list is null or empty, so the request then carries only the
            // header fields.
            Dictionary<string, List<Dictionary<string, string>>> Dic2 = null;
            // Both checks are needed: a null list and an empty list each skip fee building.
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            {
                Dic2 = new Dictionary<string, List<Dictionary<string, string>>>();
                // All fee rows go into one list stored under the single key feeinfo, in the same
                // order as p_lstFeeInfo.
                List<Dictionary<string, string>> lstDic = new List<Dictionary<string, string>>();
                Dictionary<string, string> Dic;
                foreach (clsGZPJ3RegisterInParaFeeInfo objFeeInfo in p_lstFeeInfo)
                {
                    // A new dictionary for each fee row, so no two rows share entries.
                    Dic = new Dictionary<string, string>();
                    Dic.Add("medi_item_type", objFeeInfo.m_str_medi_item_type);    //我方项目类型 0:非医保项目 1:药品项目 2:医疗服务项目
                    Dic.Add("his_item_code", objFeeInfo.m_str_his_item_code);      //我方项目编码
                    Dic.Add("his_item_name", objFeeInfo.m_str_his_item_name);      //我方项目名称
                    Dic.Add("model", objFeeInfo.m_str_model);                      //规格型号
                    Dic.Add("factory", objFeeInfo.m_str_factory);                  //生产商
                    Dic.Add("standard", objFeeInfo.m_str_standard);                //规格单位
                    Dic.Add("fee_date", objFeeInfo.m_str_fee_date);                //项目发生日期
                    Dic.Add("input_date", objFeeInfo.m_str_input_date);            //录入日期
                    Dic.Add("unit", objFeeInfo.m_str_unit);                        //包装单位
                    Dic.Add("price", objFeeInfo.m_str_price);                      //省医保目录价格
                    Dic.Add("dosage", objFeeInfo.m_str_dosage);                    //数量
                    Dic.Add("money", objFeeInfo.m_str_money);                      //项目总金额
                    Dic.Add("recipe_no", objFeeInfo.m_str_recipe_no);              //处方(明细)编号
                    Dic.Add("doctor_no", objFeeInfo.m_str_doctor_no);              //医师编号
                    Dic.Add("doctor_name", objFeeInfo.m_str_doctor_name);          //医师姓名
                    Dic.Add("hos_serial", objFeeInfo.m_str_hos_serial);            //医院收费处方序列号
                    // The sent key is range_flag but its value comes from m_str_limitdrugstate;
                    // renaming one side needs the other kept in step.
                    Dic.Add("range_flag", objFeeInfo.m_str_limitdrugstate);        //药品使用范围标识:1：医保目录内；0：医保目录外(医保项目必须注明)

                    lstDic.Add(Dic);
                }
                // Added only when at least one fee row exists, so an empty feeinfo list is never
                // sent.
                Dic2.Add("feeinfo", lstDic);
            }

            // A negative result returns -1 before any result set is read, leaving both outputs in
            // their initial empty state.
            if (this.m_intDoFunction(strBuz, Dic1, Dic2) < 0)
            {
                return -1;
            }
            // intRet and n are reused for both result sets below.
            int intRet, n;
            //1\\biz_info 业务类表(门诊登记)用来返回医院登计HIS中需要的信息
            intRet = this.m_intSetResultset("bizinfo");
            // getrowcount takes only m_intPinterface and no set name, so the count that follows
            // refers to the set chosen by the bizinfo selection just made; that selection must
            // come first.
            if (intRet < 0)
            {
                return -1;
            }

            // Only whether n is positive decides if the serial number is read.
            n = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // With zero rows the serial number stays an empty string and the method carries on to
            // payinfo without error.
            if (n > 0)
            {
                // Maps each requested field name to a number that is passed unchanged to
                // m_intGetReturnValueByName.
                Dictionary<string, int> dicBitField = new Dictionary<string, int>();
                Dictionary<string, string> retDic;
                dicBitField.Add("serial_no", 18);                                     //流水号
                intRet = this.m_intGetReturnValueByName("bizinfo", dicBitField, out retDic);
                // On failure the log text ends with the current value of m_strCurErrMsg.
                if (intRet < 0)
                {
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // Indexing retDic throws KeyNotFoundException if no serial_no entry came back.
                p_str_serial_no = retDic["serial_no"];
            }

            //2\\pay_info 支付信息返回对象
            intRet = this.m_intSetResultset("payinfo");
            // Selecting payinfo replaces the bizinfo selection, so the row count below refers to
            // the payment set.
            if (intRet < 0)
            {
                return -1;
            }

            n = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            // If payinfo has no rows the payment object stays null while the method still returns
            // 1, so callers must test it for null even on success.
            if (n > 0)
            {
                // Sixteen fields are requested; every key read into the object below must also be
                // listed here, or the indexer throws KeyNotFoundException.
                Dictionary<string, int> dicBitField = new Dictionary<string, int>();
                Dictionary<string, string> retDic;
                // hjalriria_id is paired with 20, serial_no with 18 as in bizinfo, and each amount
                // field with 12.
                dicBitField.Add("hjalriria_id", 20);                                   //统筹地违约定的医院编号
                dicBitField.Add("serial_no", 18);                                     //流水号
                dicBitField.Add("zyzje", 12);                                         //自由总金额
                dicBitField.Add("sbzfje", 12);                                        //社保支付金额
                dicBitField.Add("zhzfje", 12);                                        //账户支付金额
                dicBitField.Add("bfxmzfje", 12);                                      //部分项目支付金额
                dicBitField.Add("qfje", 12);                                          //起付金额
                dicBitField.Add("grzfje1", 12);                                       //个人负担1
                dicBitField.Add("grzfje2", 12);                                       //个人负担2
                dicBitField.Add("grzfje3", 12);                                       //个人负担3
                dicBitField.Add("cxzfje", 12);                                        //超限额支付金额
                dicBitField.Add("yyfdje", 12);                                        //优抚对象自费减免
                dicBitField.Add("cash_pay_com", 12);                                  //现金支付部分(医疗保险结算中)
                dicBitField.Add("acct_pay_com", 12);                                  //个人帐户支付部分(医疗保险结算中)
                dicBitField.Add("cash_pay_own", 12);                                  //现金支付部分(医疗保险结算以外的)
                dicBitField.Add("acct_pay_own", 12);                                  //个人帐户支付部分(医疗保险结算以外的)
                intRet = this.m_intGetReturnValueByName("payinfo", dicBitField, out retDic);
                // At this point the serial number from bizinfo may already be set while the
                // payment object is still null, so a -1 here can leave one output filled.
                if (intRet < 0)
                {
                    LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // Amounts are kept as the returned strings, with no parsing or rounding here.
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = retDic["hjalriria_id"];            //统筹地违约定的医院编号
                p_objRegisterOutParaPayInfo.m_str_serial_no = retDic["serial_no"];                //流水号
                // The serial_no read from payinfo is stored only on this object; p_str_serial_no
                // keeps the value taken from bizinfo.
                p_objRegisterOutParaPayInfo.m_str_zyzje = retDic["zyzje"];                        //自由总金额
                p_objRegisterOutParaPayInfo.m_str_sbzfje = retDic["sbzfje"];                      //社保支付金额
                p_objRegisterOutParaPayInfo.m_str_zhzfje = retDic["zhzfje"];                      //账户支付金额
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = retDic["bfxmzfje"];                  //部分项目支付金额
                p_objRegisterOutParaPayInfo.m_str_qfje = retDic["qfje"];                          //起付金额
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = retDic["grzfje1"];                    //个人负担1
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = retDic["grzfje2"];                    //个人负担2
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = retDic["grzfje3"];                    //个人负担3
                p_objRegisterOutParaPayInfo.m_str_cxzfje = retDic["cxzfje"];                      //超限额支付金额
                p_objRegisterOutParaPayInfo.m_str_yyfdje = retDic["yyfdje"];                      //优抚对象自费减免
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = retDic["cash_pay_com"];          //现金支付部分(医疗保险结算中)
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = retDic["acct_pay_com"];          //个人帐户支付部分(医疗保险结算中)
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = retDic["cash_pay_own"];          //现金支付部分(医疗保险结算以外的)
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = retDic["acct_pay_own"];          //个人帐户支付部分(医疗保险结算以外的)
            }

            // Success means the request and both result-set reads passed, not that either set held
            // rows.
            return 1;
        }

        /// <summary>
        /// 2.3.2.1　门诊退费查询(结算后) MZMXB_ChargeReturn_GetPatientInfo 
        /// </summary>
        /// <param name="p_strSerialno">流水号</param>
        /// <param name="p_str_fee_batch">收费批次号</param>
        /// <param name="p_lstBizInfo">门诊登记返回信息对象</param>
        /// <param name="p_objPersonInfo">患者的个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊结算产生的每一笔支付信息，可能会存在多条，由于一次就诊存在两次统筹账户支付，则就会产生两条</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">与上一个批次信息中相关的处方的相关收费的明细清单</param>
        public int m_MZMXB_ChargeReturn_GetPatientBySerialno(
            string p_strSerialno,
            string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo
            )
        {
            // The shared method assigns all four outputs again through its own out parameters, so
            // the caller sees the shared method's values, not these nulls.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            // The array holds the query field name at index 0 and its value at index 1; here the
            // search is by serial_no, and the fee batch is forwarded unchanged.
            return this.m_MZMXB_ChargeReturn_GetPatientInfo(new string[] { "serial_no", p_strSerialno }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 2.3.2.1　门诊退费查询(结算后) MZMXB_ChargeReturn_GetPatientInfo  2
        /// </summary>
        /// <param name="p_strIndiID">医疗保险个人编号</param>
        /// <param name="p_str_fee_batch">收费批次号</param>
        /// <param name="p_lstBizInfo">门诊登记返回信息对象</param>
        /// <param name="p_objPersonInfo">患者的个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊结算产生的每一笔支付信息，可能会存在多条，由于一次就诊存在两次统筹账户支付，则就会产生两条</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">与上一个批次信息中相关的处方的相关收费的明细清单</param>
        public int m_MZMXB_ChargeReturn_GetPatientByIndiID(
            string p_strIndiID,
            string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo
            )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            // Same forwarding as the serial-number lookup, with indi_id as the field name; the
            // return code is passed back as is.
            return this.m_MZMXB_ChargeReturn_GetPatientInfo(new string[] { "indi_id", p_strIndiID }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 2.3.2.1　门诊退费查询(结算后) MZMXB_ChargeReturn_GetPatientInfo  3
        /// </summary>
        /// <param name="p_strName">姓名</param>
        /// <param name="p_str_fee_batch">收费批次号</param>
        /// <param name="p_lstBizInfo">门诊登记返回信息对象</param>
        /// <param name="p_objPersonInfo">患者的个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊结算产生的每一笔支付信息，可能会存在多条，由于一次就诊存在两次统筹账户支付，则就会产生两条</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">与上一个批次信息中相关的处方的相关收费的明细清单</param>
        public int m_MZMXB_ChargeReturn_GetPatientByName(
            string p_strName,
            string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo
            )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            // Searches by the name field; p_strName is passed on without trimming or checks.
            return this.m_MZMXB_ChargeReturn_GetPatientInfo(new string[] { "name", p_strName }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 2.3.2.1　门诊退费查询(结算后) MZMXB_ChargeReturn_GetPatientInfo  4
        /// </summary>
        /// <param name="p_strIdcard">身份证号</param>
        /// <param name="p_str_fee_batch">收费批次号</param>
        /// <param name="p_lstBizInfo">门诊登记返回信息对象</param>
        /// <param name="p_objPersonInfo">患者的个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊结算产生的每一笔支付信息，可能会存在多条，由于一次就诊存在两次统筹账户支付，则就会产生两条</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">与上一个批次信息中相关的处方的相关收费的明细清单</param>
        public int m_MZMXB_ChargeReturn_GetPatientByIdcard(
            string p_strIdcard,
            string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo
            )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            // Searches by idcard; the five lookups differ only in the field-name string at index
            // 0.
            return this.m_MZMXB_ChargeReturn_GetPatientInfo(new string[] { "idcard", p_strIdcard }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 2.3.2.1　门诊退费查询(结算后) MZMXB_ChargeReturn_GetPatientInfo  5
        /// </summary>
        /// <param name="p_strIcno">社会保障卡号</param>
        /// <param name="p_str_fee_batch">收费批次号</param>
        /// <param name="p_lstBizInfo">门诊登记返回信息对象</param>
        /// <param name="p_objPersonInfo">患者的个人信息</param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo">门诊结算产生的每一笔支付信息，可能会存在多条，由于一次就诊存在两次统筹账户支付，则就会产生两条</param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo">与上一个批次信息中相关的处方的相关收费的明细清单</param>
        public int m_MZMXB_ChargeReturn_GetPatientByIcno(
            string p_strIcno,
            string p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo
            )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            // Searches by ic_no; the string is passed verbatim, so its spelling must match what
            // m_MZMXB_ChargeReturn_GetPatientInfo looks for.
            return this.m_MZMXB_ChargeReturn_GetPatientInfo(new string[] { "ic_no", p_strIcno }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }
    }
}
