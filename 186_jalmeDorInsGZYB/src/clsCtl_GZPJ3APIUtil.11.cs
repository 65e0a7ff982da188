/*
 * Prices an outpatient visit's fees through the insurance interface and returns the resulting
 * serial number and payment breakdown. It also offers six lookups that find a patient by different
 * keys. m_MZGY_Charge_ComputeAndSave must run its steps in order: m_intBeforeDoFunction first,
 * then m_intDoFunction with business code BIZH131104, then m_intSetResultset on each result set
 * before reading its rows and values. The instance fields it relies on are m_strCenterID,
 * m_strHjalririaID, m_strBizType, m_strTreatmentType, m_intPinterface and m_strCurErrMsg. Each
 * lookup wrapper hands a two-element array to m_MZGY_ChargeReturn_GetPatientInfo: the key name
 * first, then the caller's value.
 */
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 花都API工具类
    /// </summary>
    public partial class clsCtl_GZPJ3APIUtil
    {
        #region 门诊
        /// <summary>
        /// 门诊带费用数据预算
        /// </summary>
        public int m_MZGY_Charge_ComputeAndSave(clsGZPJ3MZChargeSaveInParaInfo p_objChargeSaveInParaInfo, List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_str_serial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // Outputs start as an empty string and null, so a caller that gets -1 before any
            // result is read sees these defaults.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;

            int intRes;
            // Any negative result from the preparation step stops the call before a request is
            // built, and the method returns -1.
            intRes = m_intBeforeDoFunction();
            if (intRes < 0)
            {
                return -1;
            }

            // The business code and the fixed oper_flag value of "2" are what the interface
            // receives for this request; changing either changes which operation is invoked.
            string strBusinessCode = "BIZH131104";
            Dictionary<string, string> dicInParaName2Value = new Dictionary<string, string>();
            dicInParaName2Value.Add("oper_flag", "2");
            // center_id, hjalriria_id, biz_type and treatment_type come from instance fields, not
            // from the input object, so they must be set on this instance before the call.
            dicInParaName2Value.Add("center_id", m_strCenterID);
            dicInParaName2Value.Add("hjalriria_id", m_strHjalririaID);
            dicInParaName2Value.Add("serial_no", p_objChargeSaveInParaInfo.m_str_serial_no);
            dicInParaName2Value.Add("indi_id", p_objChargeSaveInParaInfo.m_str_indi_id);
            dicInParaName2Value.Add("biz_type", m_strBizType);
            dicInParaName2Value.Add("treatment_type", m_strTreatmentType);
            dicInParaName2Value.Add("in_disease", p_objChargeSaveInParaInfo.m_str_in_disease);
            dicInParaName2Value.Add("reg_staff", p_objChargeSaveInParaInfo.m_str_reg_staff);
            dicInParaName2Value.Add("reg_man", p_objChargeSaveInParaInfo.m_str_reg_man);
            dicInParaName2Value.Add("reg_date", p_objChargeSaveInParaInfo.m_str_reg_date);
            dicInParaName2Value.Add("last_balance", p_objChargeSaveInParaInfo.m_str_last_balance);
            dicInParaName2Value.Add("save_flag", p_objChargeSaveInParaInfo.m_str_save_flag);
            dicInParaName2Value.Add("in_dept", p_objChargeSaveInParaInfo.m_str_in_dept);
            dicInParaName2Value.Add("in_dept_name", p_objChargeSaveInParaInfo.m_str_in_dept_name);

            //输入参数：feeinfo的参数信息
            Dictionary<string, List<Dictionary<string, string>>> dicTableName2Table = null;
            // With a null or empty fee list, dicTableName2Table stays null and the request goes
            // out with no feeinfo table at all, rather than an empty one.
            if (p_lstFeeInfo != null && p_lstFeeInfo.Count > 0)
            {
                dicTableName2Table = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> feeinfoTable = new List<Dictionary<string, string>>();
                Dictionary<string, string> dicTable;
                // Each fee object becomes one row dictionary under the same seventeen column
                // names. For example, three fees produce a feeinfo table of three rows.
                foreach (clsGZPJ3RegisterInParaFeeInfo objFeeInfo in p_lstFeeInfo)
                {
                    dicTable = new Dictionary<string, string>();
                    dicTable.Add("medi_item_type", objFeeInfo.m_str_medi_item_type);
                    dicTable.Add("his_item_code", objFeeInfo.m_str_his_item_code);
                    dicTable.Add("his_item_name", objFeeInfo.m_str_his_item_name);
                    dicTable.Add("model", objFeeInfo.m_str_model);
                    dicTable.Add("factory", objFeeInfo.m_str_factory);
                    dicTable.Add("standard", objFeeInfo.m_str_standard);
                    dicTable.Add("fee_date", objFeeInfo.m_str_fee_date);
                    dicTable.Add("input_date", objFeeInfo.m_str_input_date);
                    dicTable.Add("unit", objFeeInfo.m_str_unit);
                    dicTable.Add("price", objFeeInfo.m_str_price);
                    dicTable.Add("dosage", objFeeInfo.m_str_dosage);
                    dicTable.Add("money", objFeeInfo.m_str_money);
                    dicTable.Add("recipe_no", objFeeInfo.m_str_recipe_no);
                    dicTable.Add("doctor_no", objFeeInfo.m_str_doctor_no);
                    dicTable.Add("doctor_name", objFeeInfo.m_str_doctor_name);
                    dicTable.Add("hos_serial", objFeeInfo.m_str_hos_serial);
                    // The range_flag column is filled from m_str_limitdrugstate, so a change to
                    // that field's meaning changes what is sent as range_flag.
                    dicTable.Add("range_flag", objFeeInfo.m_str_limitdrugstate);
                    feeinfoTable.Add(dicTable);
                }
                // The row list is registered under the table name "feeinfo", and that key is what
                // m_intDoFunction receives alongside the scalar parameters.
                dicTableName2Table.Add("feeinfo", feeinfoTable);
            }

            // A negative result here ends the method with -1 before either result set is opened,
            // so both outputs keep their defaults.
            int iRes = m_intDoFunction(strBusinessCode, dicInParaName2Value, dicTableName2Table);
            if (iRes < 0)
            {
                return -1;
            }

            //返回结果1：bizinfo结果集显示医保常规的登记信息
            intRes = m_intSetResultset("bizinfo");
            // If the bizinfo result set cannot be selected, the method returns -1 with no output
            // filled.
            if (intRes < 0)
            {
                return -1;
            }
            // The row count is read right after bizinfo is selected, and only a positive count
            // leads to reading values. With zero rows the serial number stays "" and the method
            // carries on to payinfo.
            int recordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            if (recordCount > 0)
            {
                Dictionary<string, int> dicName2Length = new Dictionary<string, int>();
                // Each field name to read is paired with a length, here 18 for serial_no, and the
                // pair is passed to m_intGetReturnValueByName.
                dicName2Length.Add("serial_no", 18);

                Dictionary<string, string> dicName2Value;
                intRes = m_intGetReturnValueByName("bizinfo", dicName2Length, out dicName2Value);
                if (intRes < 0)
                {
                    // The logged text appends m_strCurErrMsg, so the detail of the failure comes
                    // from whatever message that field holds at this point.
                    LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                // One dictionary of values is read per result set, so a single serial number is
                // taken even if the count above is larger than one.
                p_str_serial_no = dicName2Value["serial_no"];
            }

            //返回结果2：payinfo医保常规的登记信息-各项费用金额
            intRes = m_intSetResultset("payinfo");
            // A failure from here on returns -1 even though p_str_serial_no may already hold the
            // value read from bizinfo, so callers should not treat a non-empty serial as success.
            if (intRes < 0)
            {
                return -1;
            }
            // This count is taken after payinfo is selected, so it refers to payinfo and not to
            // the bizinfo rows read above.
            recordCount = clsGZPJ3APIDLLFun.getrowcount(m_intPinterface);
            if (recordCount > 0)
            {
                Dictionary<string, int> dicName2Length = new Dictionary<string, int>();

                // hjalriria_id is requested with length 20 and serial_no with 18. Every amount
                // field after them uses 12.
                dicName2Length.Add("hjalriria_id", 20);
                dicName2Length.Add("serial_no", 18);

                dicName2Length.Add("zyzje", 12);
                dicName2Length.Add("sbzfje", 12);
                dicName2Length.Add("zhzfje", 12);
                dicName2Length.Add("bfxmzfje", 12);
                dicName2Length.Add("qfje", 12);
                dicName2Length.Add("grzfje1", 12);
                dicName2Length.Add("grzfje2", 12);
                dicName2Length.Add("grzfje3", 12);
                dicName2Length.Add("cxzfje", 12);
                dicName2Length.Add("yyfdje", 12);
                dicName2Length.Add("cash_pay_com", 12);
                dicName2Length.Add("acct_pay_com", 12);
                dicName2Length.Add("cash_pay_own", 12);
                dicName2Length.Add("acct_pay_own", 12);

                Dictionary<string, string> dicName2Value;
                // Every name listed above is requested in one call, and each one is then read back
                // by the same key when filling the output object.
                intRes = m_intGetReturnValueByName("payinfo", dicName2Length, out dicName2Value);
                if (intRes < 0)
                {
                    LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // The pay info object exists only when payinfo has rows. With zero rows it stays
                // null while the method still returns 1, so callers must check it for null.
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = dicName2Value["hjalriria_id"];
                p_objRegisterOutParaPayInfo.m_str_serial_no = dicName2Value["serial_no"];
                p_objRegisterOutParaPayInfo.m_str_zyzje= dicName2Value["zyzje"];
                p_objRegisterOutParaPayInfo.m_str_sbzfje= dicName2Value["sbzfje"];
                p_objRegisterOutParaPayInfo.m_str_zhzfje= dicName2Value["zhzfje"];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje= dicName2Value["bfxmzfje"];
                p_objRegisterOutParaPayInfo.m_str_qfje= dicName2Value["qfje"];
                p_objRegisterOutParaPayInfo.m_str_grzfje1= dicName2Value["grzfje1"];
                p_objRegisterOutParaPayInfo.m_str_grzfje2= dicName2Value["grzfje2"];
                p_objRegisterOutParaPayInfo.m_str_grzfje3= dicName2Value["grzfje3"];
                p_objRegisterOutParaPayInfo.m_str_cxzfje= dicName2Value["cxzfje"];
                p_objRegisterOutParaPayInfo.m_str_yyfdje= dicName2Value["yyfdje"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com= dicName2Value["cash_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com= dicName2Value["acct_pay_com"];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own= dicName2Value["cash_pay_own"];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = dicName2Value["acct_pay_own"];
            }
            // A return of 1 means every step succeeded; either output may still be empty or null
            // if its result set had no rows.
            return 1;
        }

        /// <summary>
        /// 门诊通过病人的serialno病人信息
        /// </summary>
        public int m_MZGY_ChargeReturn_GetPatientBySerialno(string p_strSerialno, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            // These assignments set each out parameter to null before the shared lookup call,
            // which assigns them again through its own out parameters.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // The key name "serial_no" and the caller's value travel as one array, first element
            // the name and second the value, and p_str_fee_batch is passed along unchanged.
            return m_MZGY_ChargeReturn_GetPatientInfo(new string[] { "serial_no", p_strSerialno }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 门诊通过病人的医保号读取病人信息
        /// </summary>
        public int m_MZGY_ChargeReturn_GetPatientByIndiID(string p_strIndiID, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // Same forwarding as the serial-number lookup, but with "indi_id" as the key name.
            return m_MZGY_ChargeReturn_GetPatientInfo(new string[] { "indi_id", p_strIndiID }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 门诊通过病人的姓名读取病人信息
        /// </summary>
        public int m_MZGY_ChargeReturn_GetPatientByName(string p_strName, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // Same forwarding, with "name" as the key name and the patient's name as the value.
            return m_MZGY_ChargeReturn_GetPatientInfo(new string[] { "name", p_strName }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 门诊通过病人的身份证号读取病人信息
        /// </summary>
        public int m_MZGY_ChargeReturn_GetPatientByIdcard(string p_strIdcard, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // Same forwarding, with "idcard" as the key name.
            return m_MZGY_ChargeReturn_GetPatientInfo(new string[] { "idcard", p_strIdcard }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 门诊通过病人的IC卡号读取病人信息
        /// </summary>
        public int m_MZGY_ChargeReturn_GetPatientByIcno(string p_strIcno, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // Same forwarding, with "ic_no" as the key name.
            return m_MZGY_ChargeReturn_GetPatientInfo(new string[] { "ic_no", p_strIcno }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// 门诊通过社保卡号读取病人信息
        /// </summary>
        public int m_MZGY_ChargeReturn_GetPatientByInsrcode(string p_strInsrcode, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;

            // Same forwarding, with "Insr_code" as the key name, passed with exactly this
            // spelling.
            return m_MZGY_ChargeReturn_GetPatientInfo(new string[] { "Insr_code", p_strInsrcode }, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }
        #endregion
    }
}
