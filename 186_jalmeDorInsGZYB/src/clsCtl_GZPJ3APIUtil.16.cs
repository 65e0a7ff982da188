/*
 * Wraps a row-oriented medical-insurance interface held in m_intPinterface, and turns its named
 * result sets into typed info objects. The lookups here cover special-drug applications, IC card
 * data, outpatient pre-settlement pay data and two kinds of settlement bill. Most methods follow
 * the same order of calls on the shared interface: m_intBeforeDoFunction, then m_intDoFunction
 * with a function ID and an input dictionary, then m_intSetResultset to pick a named set,
 * getrowcount to test for rows, m_intGetReturnValueByName to read fields, and nextrow to advance.
 * Every method returns -1 as soon as any step returns a negative value, and 1 otherwise. The two
 * cancel helpers only forward to other methods of the class.
 */
using System.Collections.Generic;

namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        /// <summary>
        /// 按IC卡号获取门慢撤销所需的病人信息
        /// </summary>
        /// <param name="p_strIcno">IC卡号</param>
        /// <param name="p_str_fee_batch">费用批次</param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <param name="p_lstChargeReturnOutParaFeebatchInfo"></param>
        /// <param name="p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo"></param>
        /// <returns></returns>
        public int m_MZMXB_Cancel_GetPatientByIcno(string p_strIcno, string p_str_fee_batch, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo, out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo, out  List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            // The lookup key goes to the callee as a two-element array: element 0 is the field
            // name "ic_no" and element 1 is the caller's card number.
            // m_MZMXB_ChargeReturn_GetPatientInfo receives it with the fee batch, fills all four
            // out values, and its result code is returned unchanged.
            string[] Values = { "ic_no", p_strIcno};
            return this.m_MZMXB_ChargeReturn_GetPatientInfo(Values, p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
        }

        /// <summary>
        /// Forwards the cancel input object unchanged to m_MZPT_Cancel and returns that method's
        /// result, so this cancel follows the same path and return convention as m_MZPT_Cancel.
        /// </summary>
        public int m_MZMXB_Cancel(clsGZPJ3MZCancelInParaInfo p_objGZPJ3MZPTCancelInParaInfo)
        {
            return this.m_MZPT_Cancel(p_objGZPJ3MZPTCancelInParaInfo);
        }

        /// <summary>
        /// 获取特药申购信息
        /// </summary>
        /// <param name="p_str_serial_apply">核准编号</param>
        /// <param name="p_lstSpInfo">特药申请信息列表</param>
        /// <returns>小于0失败</returns>
        public int m_MZMXB_GetSpinfo(string p_str_serial_apply, out List<clsGZPJ3MZMXBSpInfo> p_lstSpInfo)
        {
            // The list is created before any check, so the caller always gets a non-null list. On
            // every -1 path in this method it is still empty, because each failure happens before
            // the first Add.
            p_lstSpInfo = new List<clsGZPJ3MZMXBSpInfo>();
            // Precondition step shared by the query methods. A negative result stops the method
            // before anything is sent to the interface.
            if (this.m_intBeforeDoFunction() < 0) return -1;
            // 特药信息查询H120101
            string strFunctionID = "BIZH120101";
            Dictionary<string, string> dicIn = new Dictionary<string, string>();
            // Input names must match the service's field names. hjalriria_id always comes from this
            // instance, never from the caller.
            dicIn.Add("hjalriria_id", this.m_strHjalririaID);
            dicIn.Add("serial_apply", p_str_serial_apply);
            // The third argument is null here, and the inputs travel only in dicIn. A negative
            // return means the call failed, and the method gives up with -1 without logging
            // anything of its own.
            if (m_intDoFunction(strFunctionID, dicIn, null) < 0) return -1;
            int intReturn;
            // Selects the "spinfo" result set. The following getrowcount and nextrow calls take
            // only m_intPinterface, so they act on whichever set was selected last.
            intReturn = m_intSetResultset("spinfo");
            if (intReturn < 0) return -1;
            int intRow = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // With zero rows the method skips all reading and returns 1 with an empty list.
            // Success therefore does not imply that any application was found.
            if (intRow > 0)
            {
                // Each field name is paired with a length, and both go to
                // m_intGetReturnValueByName. The keys read back from dicSub must appear here with
                // identical spelling, or the Dictionary indexer throws KeyNotFoundException.
                Dictionary<string, int> dicSubNameLength = new Dictionary<string, int>();
                dicSubNameLength.Add("serial_apply", 12);
                dicSubNameLength.Add("treatment_type", 6);
                dicSubNameLength.Add("treatment_name", 50);
                dicSubNameLength.Add("apply_hjalriria_name", 70);
                dicSubNameLength.Add("icd", 20);
                dicSubNameLength.Add("disease", 60);
                dicSubNameLength.Add("admit_effect", 10);
                dicSubNameLength.Add("admit_date", 10);
                Dictionary<string, string> dicSub;
                intReturn = this.m_intGetReturnValueByName("spinfo", dicSubNameLength, out dicSub);
                if (intReturn < 0)
                {
                    // The message adds m_strCurErrMsg, the error text kept on this instance, to a
                    // fixed prefix. -1 is then returned with the list still empty.
                    this.LogErr("获取spinfo门慢申请信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                do
                {
                    clsGZPJ3MZMXBSpInfo objSpInfo = new clsGZPJ3MZMXBSpInfo();
                    objSpInfo.m_str_serial_apply = dicSub["serial_apply"];
                    objSpInfo.m_str_treatment_type = dicSub["treatment_type"];
                    objSpInfo.m_str_treatment_name = dicSub["treatment_name"];
                    objSpInfo.m_str_apply_hjalriria_name = dicSub["apply_hjalriria_name"];
                    objSpInfo.m_str_icd = dicSub["icd"];
                    objSpInfo.m_str_disease = dicSub["disease"];
                    objSpInfo.m_str_admit_effect = dicSub["admit_effect"];
                    objSpInfo.m_str_admit_date = dicSub["admit_date"];

                    p_lstSpInfo.Add(objSpInfo);
                }
                while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
            }
            return 1;
        }

        /// <summary>
        /// 读取IC卡信息
        /// </summary>
        /// <param name="p_intCommNo">串口号</param>
        /// <param name="p_objICInfo">IC卡信息</param>
        /// <returns>小于0失败</returns>
        public int m_Public_GetICInfo(int p_intCommNo, out clsGZPJ3ICInfo p_objICInfo)
        {
            p_objICInfo = null;
            if (this.m_intBeforeDoFunction() < 0) return -1;

            // The serial port number must be set on the interface before the card function runs. A
            // negative result is logged with text fetched from the interface itself through
            // m_strGetErrMsg, not from m_strCurErrMsg.
            int intReturn = clsGZPJ3APIDLLFun.set_ic_commport(this.m_intPinterface, p_intCommNo);
            if (intReturn < 0)
            {
                this.LogErr(this.m_strGetErrMsg(this.m_intPinterface));
                return -1;
            }

            string strFunctionID = "BIZH200900";
            // Both the input dictionary and the third argument are null. The call sends no fields
            // and relies on the port set just above.
            if (m_intDoFunction(strFunctionID, null, null) < 0) return -1;
            intReturn = m_intSetResultset("icinfo");
            if (intReturn < 0) return -1;
            int intRow = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // Only the current, first row of "icinfo" is read, and nextrow is never called. If
            // there are no rows, the method returns 1 with p_objICInfo still null, so callers must
            // test for null even on success.
            if (intRow > 0)
            {
                Dictionary<string, int> dicSubNameLength = new Dictionary<string, int>();
                dicSubNameLength.Add("card_no", 30);
                dicSubNameLength.Add("indi_id", 18);
                dicSubNameLength.Add("idcard", 25);

                Dictionary<string, string> dicSub;
                intReturn = this.m_intGetReturnValueByName("icinfo", dicSubNameLength, out dicSub);
                if (intReturn < 0)
                {
                    this.LogErr("获取icinfo IC卡信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // The object is created only after all three fields were read. On the failure path
                // just above, p_objICInfo stays null.
                p_objICInfo = new clsGZPJ3ICInfo();
                p_objICInfo.m_str_card_no = dicSub["card_no"];
                p_objICInfo.m_str_indi_id = dicSub["indi_id"];
                p_objICInfo.m_str_idcard = dicSub["idcard"];
            }
            return 1;
        }

        /// <summary>
        /// 获取门诊预结输出信息
        /// </summary>
        /// <param name="p_str_serial_no">交易流水号</param>
        /// <param name="p_str_pay_no">支付单号</param>
        /// <param name="p_lstRegisterOutParaPayInfo">门诊预结输出参数-支付信息</param>
        /// <returns>小于0失败</returns>
        public int m_Public_ComputeResult(string p_str_serial_no, string p_str_pay_no, out List<clsGZPJ3MZRegisterOutParaPayInfo> p_lstRegisterOutParaPayInfo)
        {
            // As in the other list queries, the list exists before the first check, so a -1 return
            // still hands back a non-null list.
            p_lstRegisterOutParaPayInfo = new List<clsGZPJ3MZRegisterOutParaPayInfo>();
            if (this.m_intBeforeDoFunction() < 0) return -1;

            string strFunctionID = "BIZH000106";
            Dictionary<string, string> dicIn = new Dictionary<string, string>();
            // Three inputs identify the pre-settlement: the instance's own hjalriria_id, plus the
            // serial number and pay number supplied by the caller.
            dicIn.Add("hjalriria_id", this.m_strHjalririaID);
            dicIn.Add("serial_no", p_str_serial_no);
            dicIn.Add("pay_no", p_str_pay_no);
            if (m_intDoFunction(strFunctionID, dicIn, null) < 0) return -1;
            int intReturn;
            intReturn = m_intSetResultset("payinfo");
            if (intReturn < 0) return -1;

            // Each pass reads the current row of "payinfo" into a new object and appends it. When
            // nextrow returns a positive value the loop repeats on the next row; for example, if
            // it returns positive twice and then not, three objects are added.
            do
            {
                // This dictionary is rebuilt on every pass with the same twelve name/length pairs.
                // Eleven of them have length 12, and hjalriria_id and serial_no have their own
                // lengths.
                Dictionary<string, int> dicSubNameLength = new Dictionary<string, int>();
                dicSubNameLength.Add("hjalriria_id", 20);
                dicSubNameLength.Add("serial_no", 18);
                dicSubNameLength.Add("zyzje", 12);
                dicSubNameLength.Add("sbzfje", 12);
                dicSubNameLength.Add("zhzfje", 12);
                dicSubNameLength.Add("bfxmzfje", 12);
                dicSubNameLength.Add("qfje", 12);
                dicSubNameLength.Add("grzfje1", 12);
                dicSubNameLength.Add("grzfje2", 12);
                dicSubNameLength.Add("grzfje3", 12);
                dicSubNameLength.Add("cxzfje", 12);
                dicSubNameLength.Add("yyfdje", 12);
                Dictionary<string, string> dicSub;
                intReturn = this.m_intGetReturnValueByName("payinfo", dicSubNameLength, out dicSub);
                if (intReturn < 0)
                {
                    // A failure on any row returns -1. Objects from rows read earlier stay in the
                    // list, so after -1 the list may be partly filled.
                    this.LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // All amounts are copied as the strings returned by the interface, with no parsing
                // or rounding. Callers must convert them themselves.
                clsGZPJ3MZRegisterOutParaPayInfo objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                objRegisterOutParaPayInfo.m_str_hjalriria_id = dicSub["hjalriria_id"];
                objRegisterOutParaPayInfo.m_str_serial_no = dicSub["serial_no"];
                objRegisterOutParaPayInfo.m_str_zyzje = dicSub["zyzje"];
                objRegisterOutParaPayInfo.m_str_sbzfje = dicSub["sbzfje"];
                objRegisterOutParaPayInfo.m_str_zhzfje = dicSub["zhzfje"];
                objRegisterOutParaPayInfo.m_str_bfxmzfje = dicSub["bfxmzfje"];
                objRegisterOutParaPayInfo.m_str_qfje = dicSub["qfje"];
                objRegisterOutParaPayInfo.m_str_grzfje1 = dicSub["grzfje1"];
                objRegisterOutParaPayInfo.m_str_grzfje2 = dicSub["grzfje2"];
                objRegisterOutParaPayInfo.m_str_grzfje3 = dicSub["grzfje3"];
                objRegisterOutParaPayInfo.m_str_cxzfje = dicSub["cxzfje"];
                objRegisterOutParaPayInfo.m_str_yyfdje = dicSub["yyfdje"];

                p_lstRegisterOutParaPayInfo.Add(objRegisterOutParaPayInfo);
            }
            while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
            return 1;
        }

        /// <summary>
        /// 门诊结算单基本信息查询(基本信息, 费用明细, 基金分段)
        /// </summary>
        /// <param name="p_str_serial_no">交易流水号</param>
        /// <param name="p_objMZChargeBillBaseInfo">门诊结算单基本信息</param>
        /// <param name="lstChargeBillFeeInfo">门诊结算单费用信息列表</param>
        /// <param name="p_objChargeBillFundInfo">门诊结算单基金支付信息</param>
        /// <returns>小于0失败</returns>
        public int m_Public_GetMZChargeBill(string p_str_serial_no, out clsGZPJ3MZChargeBillBaseInfo p_objMZChargeBillBaseInfo, out List<clsGZPJ3MZChargeBillFeeInfo> lstChargeBillFeeInfo, out clsGZPJ3MZChargeBillFundInfo p_objChargeBillFundInfo)
        {
            // Only the fee list starts non-null. The base info and fund objects stay null unless
            // their result sets yield a row.
            p_objMZChargeBillBaseInfo = null;
            lstChargeBillFeeInfo = new List<clsGZPJ3MZChargeBillFeeInfo>();
            p_objChargeBillFundInfo = null;
            if (this.m_intBeforeDoFunction() < 0) return -1;
            string strFunctionID = "BIZH200102";
            Dictionary<string, string> dicIn = new Dictionary<string, string>();
            dicIn.Add("hjalriria_id", this.m_strHjalririaID);
            dicIn.Add("serial_no", p_str_serial_no);
            // Inputs are this instance's hjalriria_id and the caller's serial number. The function
            // ID differs from the overload below, which reads a different bill layout.
            if (m_intDoFunction(strFunctionID, dicIn, null) < 0) return -1;
            int intReturn;
            // Three sets are read in a fixed order, "info", then "fee", then "fund". Each
            // m_intSetResultset call changes which set the row functions work on, so reordering
            // these steps would read fields from the wrong set.
            intReturn = m_intSetResultset("info");
            if (intReturn < 0) return -1;
            int intRow = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // The fee and fund sets are read only inside this block. If "info" has no row, the
            // method returns 1 with a null base object, an empty fee list and a null fund object.
            if (intRow > 0)
            {
                Dictionary<string, int> dicSubNameLength = new Dictionary<string, int>();
                dicSubNameLength.Add("hjalriria_id", 20);
                dicSubNameLength.Add("hjalriria_name", 80);
                dicSubNameLength.Add("serial_no", 20);
                dicSubNameLength.Add("Hosp_level", 20);
                dicSubNameLength.Add("name", 20);
                dicSubNameLength.Add("pers_name", 10);
                dicSubNameLength.Add("idcard", 25);
                dicSubNameLength.Add("ic_no", 25);
                dicSubNameLength.Add("telephone", 25);
                dicSubNameLength.Add("disease", 50);
                Dictionary<string, string> dicSub;
                intReturn = this.m_intGetReturnValueByName("info", dicSubNameLength, out dicSub);
                if (intReturn < 0)
                {
                    this.LogErr("获取info门诊结算单基本信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // The base object is assigned before the fee and fund reads. If one of those later
                // steps fails, -1 is returned while p_objMZChargeBillBaseInfo is already filled,
                // and fee rows read so far stay in the list.
                p_objMZChargeBillBaseInfo = new clsGZPJ3MZChargeBillBaseInfo();
                p_objMZChargeBillBaseInfo.m_str_hjalriria_id = dicSub["hjalriria_id"];
                p_objMZChargeBillBaseInfo.m_str_hjalriria_name = dicSub["hjalriria_name"];
                p_objMZChargeBillBaseInfo.m_str_serial_no = dicSub["serial_no"];
                p_objMZChargeBillBaseInfo.m_str_Hosp_level = dicSub["Hosp_level"];
                p_objMZChargeBillBaseInfo.m_str_name = dicSub["name"];
                p_objMZChargeBillBaseInfo.m_str_pers_name = dicSub["pers_name"];
                p_objMZChargeBillBaseInfo.m_str_idcard = dicSub["idcard"];
                p_objMZChargeBillBaseInfo.m_str_ic_no = dicSub["ic_no"];
                p_objMZChargeBillBaseInfo.m_str_telephone = dicSub["telephone"];
                p_objMZChargeBillBaseInfo.m_str_disease = dicSub["disease"];
                // Switching to "fee" replaces "info" as the current set. From here on, nextrow
                // walks fee rows.
                intReturn = m_intSetResultset("fee");
                if (intReturn < 0) return -1;
                do
                {
                    // Per-row dictionary for a fee line. Item name, prices, dosage, recipe number,
                    // type name and self-pay values are all kept as strings.
                    Dictionary<string, int> dicSubNameLength2 = new Dictionary<string, int>();
                    dicSubNameLength2.Add("item_name", 50);
                    dicSubNameLength2.Add("price", 12);
                    dicSubNameLength2.Add("dosage", 12);
                    dicSubNameLength2.Add("money", 12);
                    dicSubNameLength2.Add("recipe_no", 20);
                    dicSubNameLength2.Add("type_name", 20);
                    dicSubNameLength2.Add("self_pay", 12);
                    dicSubNameLength2.Add("self_scale", 12);
                    Dictionary<string, string> dicSubT;
                    intReturn = this.m_intGetReturnValueByName("fee", dicSubNameLength2, out dicSubT);
                    if (intReturn < 0)
                    {
                        // Aborts the whole bill query on the first fee row that cannot be read.
                        // Nothing is rolled back.
                        this.LogErr("获取fee费用信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    clsGZPJ3MZChargeBillFeeInfo objChargeBillFeeOut = new clsGZPJ3MZChargeBillFeeInfo();
                    objChargeBillFeeOut.m_str_item_name = dicSubT["item_name"];
                    objChargeBillFeeOut.m_str_price = dicSubT["price"];
                    objChargeBillFeeOut.m_str_dosage = dicSubT["dosage"];
                    objChargeBillFeeOut.m_str_money = dicSubT["money"];
                    objChargeBillFeeOut.m_str_recipe_no = dicSubT["recipe_no"];
                    objChargeBillFeeOut.m_str_type_name = dicSubT["type_name"];
                    objChargeBillFeeOut.m_str_self_pay = dicSubT["self_pay"];
                    objChargeBillFeeOut.m_str_self_scale = dicSubT["self_scale"];
                    lstChargeBillFeeInfo.Add(objChargeBillFeeOut);
                }
                while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
                // The fund set is read only if it reports at least one row, and only its current
                // row is used. Without a row, p_objChargeBillFundInfo stays null while the method
                // still returns 1.
                intReturn = m_intSetResultset("fund");
                if (intReturn < 0) return -1;
                // intRow is reused here, so it now holds the fund row count, not the info row
                // count.
                intRow = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intRow > 0)
                {
                    Dictionary<string, int> dicParamsNameLength3 = new Dictionary<string, int>();
                    dicParamsNameLength3.Add("fund_pay", 12);
                    dicParamsNameLength3.Add("self_pay", 12);
                    dicParamsNameLength3.Add("acct_pay", 12);
                    dicParamsNameLength3.Add("hosp_pay", 12);
                    Dictionary<string, string> dicSubFund;
                    intReturn = this.m_intGetReturnValueByName("fund", dicParamsNameLength3, out dicSubFund);
                    if (intReturn < 0)
                    {
                        this.LogErr("获取fund医疗费用支付组成信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    p_objChargeBillFundInfo = new clsGZPJ3MZChargeBillFundInfo();
                    p_objChargeBillFundInfo.m_str_fund_pay = dicSubFund["fund_pay"];
                    p_objChargeBillFundInfo.m_str_self_pay = dicSubFund["self_pay"];
                    p_objChargeBillFundInfo.m_str_acct_pay = dicSubFund["acct_pay"];
                    p_objChargeBillFundInfo.m_str_hosp_pay = dicSubFund["hosp_pay"];
                }
            }
            return 1;
        }

        /// <summary>
        /// 门慢、门特结算后信息查询(基本信息, 费用明细, 基金分段, 基金总计)
        /// </summary>
        /// <param name="p_str_serial_no">交易流水号</param>
        /// <param name="p_objMMChargeBillBaseInfo">门慢结算单基本信息</param>
        /// <param name="lstChargeBillFeeInfo">门慢结算单费用信息列表</param>
        /// <param name="p_lstChargeBillSegInfo">门慢结算单基金分段信息列表</param>
        /// <param name="p_objChargeBillFundInfo">门慢基金支付信息</param>
        /// <returns>小于0失败</returns>
        public int m_Public_GetMZChargeBill(string p_str_serial_no, out clsGZPJ3MMChargeBillBaseInfo p_objMMChargeBillBaseInfo, out List<clsGZPJ3MMChargeBillFeeInfo> lstChargeBillFeeInfo, out List<clsGZPJ3MMChargeBillSegInfo> p_lstChargeBillSegInfo, out clsGZPJ3MMChargeBillFundInfo p_objChargeBillFundInfo)
        {
            // This overload differs from the one above only in its out parameter types, so the
            // compiler picks it from the declared types of the caller's arguments. It calls
            // another function ID and reads four result sets instead of three.
            p_objMMChargeBillBaseInfo = null;
            lstChargeBillFeeInfo = new List<clsGZPJ3MMChargeBillFeeInfo>();
            p_lstChargeBillSegInfo = new List<clsGZPJ3MMChargeBillSegInfo>();
            p_objChargeBillFundInfo = null;
            if (this.m_intBeforeDoFunction() < 0) return -1;
            string strFunctionID = "BIZH200101";
            Dictionary<string, string> dicIn = new Dictionary<string, string>();
            dicIn.Add("hjalriria_id", this.m_strHjalririaID);
            dicIn.Add("serial_no", p_str_serial_no);
            if (m_intDoFunction(strFunctionID, dicIn, null) < 0) return -1;
            int intReturn;
            intReturn = m_intSetResultset("info");
            if (intReturn < 0) return -1;
            int intRow = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            // As in the other overload, the fee, seg and fund sets are reached only when "info"
            // has a row. Otherwise 1 is returned with null base and fund objects and two empty
            // lists.
            if (intRow > 0)
            {
                // Several keys are capitalised ("Name", "Pers_name", "Sex"). Dictionary uses a
                // case-sensitive comparer by default, so the lookups below must match this casing
                // exactly.
                Dictionary<string, int> dicSubNameLength = new Dictionary<string, int>();
                dicSubNameLength.Add("hjalriria_id", 20);
                dicSubNameLength.Add("serial_no", 20);
                dicSubNameLength.Add("patient_id", 20);
                dicSubNameLength.Add("Name", 20);
                dicSubNameLength.Add("Pers_name", 10);
                dicSubNameLength.Add("idcard", 25);
                dicSubNameLength.Add("birthday", 10);
                dicSubNameLength.Add("ic_no", 25);
                dicSubNameLength.Add("Sex", 2);
                dicSubNameLength.Add("telephone", 25);
                dicSubNameLength.Add("official_name", 10);
                dicSubNameLength.Add("in_disease", 50);
                dicSubNameLength.Add("fin_disease", 50);
                dicSubNameLength.Add("corp_id", 20);
                dicSubNameLength.Add("corp_name", 50);
                dicSubNameLength.Add("in_dept_name", 20);
                dicSubNameLength.Add("begin_date", 10);
                dicSubNameLength.Add("end_date", 10);
                dicSubNameLength.Add("days", 5);
                dicSubNameLength.Add("treatment_name", 50);
                dicSubNameLength.Add("special_disease", 50);
                Dictionary<string, string> dicSub;
                intReturn = this.m_intGetReturnValueByName("info", dicSubNameLength, out dicSub);
                if (intReturn < 0)
                {
                    this.LogErr("获取info门诊结算单基本信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                // The base object is assigned before the remaining three sets are read. If a later
                // step fails, -1 comes back with it already filled and with any fee or seg rows
                // read so far still in their lists.
                p_objMMChargeBillBaseInfo = new clsGZPJ3MMChargeBillBaseInfo();
                p_objMMChargeBillBaseInfo.m_str_hjalriria_id = dicSub["hjalriria_id"];
                p_objMMChargeBillBaseInfo.m_str_serial_no = dicSub["serial_no"];
                p_objMMChargeBillBaseInfo.m_str_patient_id = dicSub["patient_id"];
                p_objMMChargeBillBaseInfo.m_str_Name = dicSub["Name"];
                p_objMMChargeBillBaseInfo.m_str_Pers_name = dicSub["Pers_name"];
                p_objMMChargeBillBaseInfo.m_str_idcard = dicSub["idcard"];
                p_objMMChargeBillBaseInfo.m_str_birthday = dicSub["birthday"];
                p_objMMChargeBillBaseInfo.m_str_ic_no = dicSub["ic_no"];
                p_objMMChargeBillBaseInfo.m_str_Sex = dicSub["Sex"];
                p_objMMChargeBillBaseInfo.m_str_telephone = dicSub["telephone"];
                p_objMMChargeBillBaseInfo.m_str_official_name = dicSub["official_name"];
                p_objMMChargeBillBaseInfo.m_str_in_disease = dicSub["in_disease"];
                p_objMMChargeBillBaseInfo.m_str_fin_disease = dicSub["fin_disease"];
                p_objMMChargeBillBaseInfo.m_str_corp_id = dicSub["corp_id"];
                p_objMMChargeBillBaseInfo.m_str_corp_name = dicSub["corp_name"];
                p_objMMChargeBillBaseInfo.m_str_in_dept_name = dicSub["in_dept_name"];
                p_objMMChargeBillBaseInfo.m_str_begin_date = dicSub["begin_date"];
                p_objMMChargeBillBaseInfo.m_str_end_date = dicSub["end_date"];
                p_objMMChargeBillBaseInfo.m_str_days = dicSub["days"];
                p_objMMChargeBillBaseInfo.m_str_treatment_name = dicSub["treatment_name"];
                p_objMMChargeBillBaseInfo.m_str_special_disease = dicSub["special_disease"];
                // Order here is "info", "fee", "seg", "fund". Each selection replaces the current
                // set, and each loop's nextrow calls advance only within the set selected just
                // before it.
                intReturn = m_intSetResultset("fee");
                if (intReturn < 0) return -1;
                do
                {
                    // A fee row carries a stat type and name plus three amounts. All are copied as
                    // strings into one object per pass.
                    Dictionary<string, int> dicSubNameLength2 = new Dictionary<string, int>();
                    dicSubNameLength2.Add("stat_type", 5);
                    dicSubNameLength2.Add("stat_name", 20);
                    dicSubNameLength2.Add("zfy", 12);
                    dicSubNameLength2.Add("qzf", 12);
                    dicSubNameLength2.Add("blzf", 12);
                    Dictionary<string, string> dicSubT;
                    intReturn = this.m_intGetReturnValueByName("fee", dicSubNameLength2, out dicSubT);
                    if (intReturn < 0)
                    {
                        this.LogErr("获取fee费用信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    clsGZPJ3MMChargeBillFeeInfo objChargeBillFeeOut = new clsGZPJ3MMChargeBillFeeInfo();
                    objChargeBillFeeOut.m_str_stat_type = dicSubT["stat_type"];
                    objChargeBillFeeOut.m_str_stat_name = dicSubT["stat_name"];
                    objChargeBillFeeOut.m_str_zfy = dicSubT["zfy"];
                    objChargeBillFeeOut.m_str_qzf = dicSubT["qzf"];
                    objChargeBillFeeOut.m_str_blzf = dicSubT["blzf"];
                    lstChargeBillFeeInfo.Add(objChargeBillFeeOut);
                }
                while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);

                // Selecting "seg" ends the fee walk. Its rows go into p_lstChargeBillSegInfo one
                // object per pass, while nextrow returns a positive value.
                intReturn = m_intSetResultset("seg");
                if (intReturn < 0) return -1;
                do
                {
                    // A segment row has nine fields; "sn" is given length 2 and the seven pay
                    // amounts length 12. The dictionary name is reused from the fee loop but is a
                    // new local in this block.
                    Dictionary<string, int> dicSubNameLength2 = new Dictionary<string, int>();
                    dicSubNameLength2.Add("policy_type", 30);
                    dicSubNameLength2.Add("sn", 2);
                    dicSubNameLength2.Add("total_pay", 12);
                    dicSubNameLength2.Add("cash_pay", 12);
                    dicSubNameLength2.Add("acct_pay", 12);
                    dicSubNameLength2.Add("base_pay", 12);
                    dicSubNameLength2.Add("additional_pay", 12);
                    dicSubNameLength2.Add("official_pay", 12);
                    dicSubNameLength2.Add("corp_pay", 12);
                    Dictionary<string, string> dicSubT;
                    intReturn = this.m_intGetReturnValueByName("seg", dicSubNameLength2, out dicSubT);
                    if (intReturn < 0)
                    {
                        // A failure on a segment row returns -1. The fee list and any segment rows
                        // read before it are kept as they are.
                        this.LogErr("获取seg医疗费用分段信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }

                    clsGZPJ3MMChargeBillSegInfo objChargeBillSegOut = new clsGZPJ3MMChargeBillSegInfo();
                    objChargeBillSegOut.m_str_policy_type = dicSubT["policy_type"];
                    objChargeBillSegOut.m_str_sn = dicSubT["sn"];
                    objChargeBillSegOut.m_str_total_pay = dicSubT["total_pay"];
                    objChargeBillSegOut.m_str_cash_pay = dicSubT["cash_pay"];
                    objChargeBillSegOut.m_str_acct_pay = dicSubT["acct_pay"];
                    objChargeBillSegOut.m_str_base_pay = dicSubT["base_pay"];
                    objChargeBillSegOut.m_str_additional_pay = dicSubT["additional_pay"];
                    objChargeBillSegOut.m_str_official_pay = dicSubT["official_pay"];
                    objChargeBillSegOut.m_str_corp_pay = dicSubT["corp_pay"];
                    p_lstChargeBillSegInfo.Add(objChargeBillSegOut);
                }
                while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
                intReturn = m_intSetResultset("fund");
                if (intReturn < 0) return -1;
                intRow = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                // Only the current, first fund row is read. With no fund row the method still
                // returns 1, and p_objChargeBillFundInfo stays null.
                if (intRow > 0)
                {
                    Dictionary<string, int> dicParamsNameLength3 = new Dictionary<string, int>();
                    dicParamsNameLength3.Add("total_pay", 12);
                    dicParamsNameLength3.Add("fund_pay", 12);
                    dicParamsNameLength3.Add("self_pay", 12);
                    dicParamsNameLength3.Add("part_pay", 12);
                    dicParamsNameLength3.Add("base_pay", 12);
                    dicParamsNameLength3.Add("additional_pay", 12);
                    dicParamsNameLength3.Add("official_pay", 12);
                    // This set uses "Corp_pay" with a capital C while the segment set above uses
                    // "corp_pay". Each lookup must match the casing used for its own dictionary.
                    dicParamsNameLength3.Add("Corp_pay", 12);
                    dicParamsNameLength3.Add("self_pay_f1201", 12);
                    dicParamsNameLength3.Add("self_pay_f1202", 12);
                    dicParamsNameLength3.Add("self_pay_f1203", 12);
                    dicParamsNameLength3.Add("self_pay_f1204", 12);
                    Dictionary<string, string> dicSubFund;
                    intReturn = this.m_intGetReturnValueByName("fund", dicParamsNameLength3, out dicSubFund);
                    if (intReturn < 0)
                    {
                        this.LogErr("获取fund医疗费用支付组成信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // The fund object is created only after all twelve fields were read. On the
                    // failure path above it stays null.
                    p_objChargeBillFundInfo = new clsGZPJ3MMChargeBillFundInfo();
                    p_objChargeBillFundInfo.m_str_total_pay = dicSubFund["total_pay"];
                    p_objChargeBillFundInfo.m_str_fund_pay = dicSubFund["fund_pay"];
                    p_objChargeBillFundInfo.m_str_self_pay = dicSubFund["self_pay"];
                    p_objChargeBillFundInfo.m_str_part_pay = dicSubFund["part_pay"];
                    p_objChargeBillFundInfo.m_str_base_pay = dicSubFund["base_pay"];
                    p_objChargeBillFundInfo.m_str_additional_pay = dicSubFund["additional_pay"];
                    p_objChargeBillFundInfo.m_str_official_pay = dicSubFund["official_pay"];
                    p_objChargeBillFundInfo.m_str_Corp_pay = dicSubFund["Corp_pay"];
                    p_objChargeBillFundInfo.m_str_self_pay_f1201 = dicSubFund["self_pay_f1201"];
                    p_objChargeBillFundInfo.m_str_self_pay_f1202 = dicSubFund["self_pay_f1202"];
                    p_objChargeBillFundInfo.m_str_self_pay_f1203 = dicSubFund["self_pay_f1203"];
                    p_objChargeBillFundInfo.m_str_self_pay_f1204 = dicSubFund["self_pay_f1204"];
                }
            }
            // Reached only when every step that ran returned a non-negative value. It says nothing
            // about how many of the four outputs were filled.
            return 1;
        }

    }
}
