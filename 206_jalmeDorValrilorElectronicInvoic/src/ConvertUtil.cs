/*
 * Static helpers that prepare invoice data. They map an insurance type code to its Chinese label,
 * and they net refund lines into charge lines for the two detail types. They build the two fixed
 * "other info" entries from an insurance settlement record, and they classify a payer by checking
 * an 18-character credit code. PayerType relies on CheckSocialCreditCode and turns any exception
 * from it into the citizen type. The methods keep no state between calls, but ReCalcRounding
 * changes the detail objects passed to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// 转换工具
    /// </summary>
    public class ConvertUtil
    {
        /// <summary>
        /// 医疗类型编码转换
        /// </summary>
        /// <param name="insutype"></param>
        /// <returns></returns>
        public static string MedCareTypeConvert(string insutype, out string medCareTypeCode)
        {
            // The out parameter always echoes the input code unchanged, so callers get the raw
            // code alongside the label.
            medCareTypeCode = insutype;
            // Codes not listed here, null included, fall to the default self-paid label.
            switch (insutype)
            {
                case "310":
                    return "职工基本医疗保险";
                case "320":
                    return "公务员医疗补助";
                case "380":
                    return "新型农村合作医疗";
                case "390":
                    return "城乡居民基本医疗保险";
                case "391":
                    return "城镇居民基本医疗保险";
                case "392":
                    return "城乡居民大病医疗保险";
                default:
                    return "自费";
            }
        }

        /// <summary>
        /// 预交金支付类型
        /// </summary>
        /// <param name="payId"></param>
        /// <returns></returns>
        public static string PrePayTypeConvert(string payId)
        {
            return string.Empty;
        }

        /// <summary>
        /// 重算金额尾差
        /// </summary>
        /// <param name="chargeDetailList"></param>
        /// <returns></returns>
        public static List<chargeDetail> ReCalcRounding(List<chargeDetail> chargeDetailList)
        {
            // Nets refund lines into charge lines. Each negative line folds into the first positive
            // line that stays at zero or above after absorbing it. Those objects are changed
            // in place, so the caller's items change too. Example: 10.00 for 2 units plus -3.00
            // gives amt 7.00 and std 3.5000.
            List<chargeDetail> listMinus = chargeDetailList?.Where(p => p.amt < (decimal)0.00)?.ToList();
            // When the list is null or has no negative lines, the original list reference is
            // returned as is.
            if (listMinus?.Count > 0)
            {
                List<chargeDetail> listPositive = chargeDetailList?.Where(p => p.amt >= (decimal)0.00).ToList();
                // Refunds are taken in list order, and each one scans the positives from the
                // start, so earlier positives absorb refunds first. A refund that no single
                // positive line can absorb is matched nowhere and drops out of the result.
                for (int i = 0; i < listMinus.Count; i++)
                {
                    foreach (chargeDetail chargedetail in listPositive)
                    {
                        if (chargedetail.amt + listMinus[i].amt >= (decimal)0.00)
                        {
                            chargedetail.amt += listMinus[i].amt;
                            chargedetail.selfAmt += listMinus[i].selfAmt;
                            // The unit price is rederived from the new amount. number must be
                            // non-zero here, because decimal division by zero throws.
                            chargedetail.std = Math.Round((chargedetail.amt / chargedetail.number), 4);
                            break;
                        }
                    }
                }
                // Lines netted to exactly zero are removed and negative lines never reach the
                // result, so a new list is returned even when every positive line survives.
                chargeDetailList = listPositive.Where(p => p.amt > (decimal)0.00).ToList();
            }
            return chargeDetailList;
        }
        /// <summary>
        /// 重算金额尾差
        /// </summary>
        /// <param name="listDetailList"></param>
        /// <returns></returns>
        public static List<listDetail> ReCalcRounding(List<listDetail> listDetailList)
        {
            // The same netting as the chargeDetail overload, applied to listDetail items, which
            // are likewise changed in place.
            List<listDetail> listMinus = listDetailList?.Where(p => p.amt < (decimal)0.00)?.ToList();
            if (listMinus?.Count > 0)
            {
                List<listDetail> listPositive = listDetailList?.Where(p => p.amt >= (decimal)0.00).ToList();
                for (int i = 0; i < listMinus.Count; i++)
                {
                    foreach (listDetail chargedetail in listPositive)
                    {
                        if (chargedetail.amt + listMinus[i].amt >= (decimal)0.00)
                        {
                            chargedetail.amt += listMinus[i].amt;
                            chargedetail.selfAmt += listMinus[i].selfAmt;
                            chargedetail.std = Math.Round((chargedetail.amt / chargedetail.number), 4);
                            break;
                        }
                    }
                }
                listDetailList = listPositive.Where(p => p.amt > (decimal)0.00).ToList();
            }
            return listDetailList;
        }

        /// <summary>
        /// 其它保险支出信息
        /// </summary>
        /// <param name="insData"></param>
        /// <returns></returns>
        public static List<otherInfo> OtherInfo(global::Valrilor.ElectronicInvoice.ValueObject.InsChargeData insData)
        {
            List<otherInfo> lst = new List<otherInfo>();
            // Builds two fixed entries, numbered 14 and 15, whose values join labelled amounts
            // with semicolons, each formatted to two decimals by ToRound. A null insData throws
            // when the first amount is read.
            otherInfo oi = new otherInfo();
            oi.infoNo = "14";
            oi.infoName = "其它支出信息";
            oi.infoValue = "公务员医疗补助资金支出:" + insData.cvlserv_pay.ToRound(2) + ";企业补充医疗保险基金支出:" + insData.hifes_pay.ToRound(2) + ";居民大病保险资金支出:" + insData.hifmi_pay.ToRound(2)
                + ";职工大额医疗费用补助基金支出:" + insData.hifob_pay.ToRound(2) + ";医疗救助基金支出:" + insData.maf_pay.ToRound(2) + ";医院负担金额:" + insData.hosp_part_amt.ToRound(2) + ";其他支出:" + insData.oth_pay.ToRound(2);
            lst.Add(oi);

            otherInfo oi1 = new otherInfo();
            oi1.infoNo = "15";
            oi1.infoName = "其它医保信息 ";
            oi1.infoValue = "符合政策范围金额:" + insData.inscp_scp_amt.ToRound(2) + ";起付金额:" + insData.act_pay_dedc.ToRound(2) + ";先行自付金额:" + insData.preselfpay_amt.ToRound(2)
                + ";乙类自付:" + insData.preselfpay_amt.ToRound(2) + ";丙类自付:" + insData.blzf.ToRound(2) + ";超限价自费费用:" + insData.overlmt_selfpay.ToRound(2) + ";基本医疗保险统筹基金支付比例:" + insData.pool_prop_selfpay.ToRound(2);
            lst.Add(oi1);

            return lst;
        }
        /// <summary>
        /// 检查统一社会信用代码的合法性
        /// </summary>
        /// <remarks>
        /// 规则：
        /// 1 统一社会信用代码长度 18位
        /// 2 校验位( 第18位) 是通过代码1–17根据《演算法-ISO 7064:2003,MOD 31-2 演》算法得出。也就是说，对1-17位进行逆向加权相乘相加后摸31，然后以的到的结果运算得出校验位。
        /// 3 规则说明：18位统一社会信用代码由十八位阿拉伯数字或大写英文字母（不使用I、O、Z、S、V）组成，包括一位登记管理部门代码、一位机构类别代码、十二位登记号码（其中，机构类别代码为加工特征），和六位识别码。
        /// </remarks>
        /// <param name="code">统一社会信用代码</param>
        /// <returns>true:格式验证正确，false:格式验证错误</returns>
        public static bool CheckSocialCreditCode(string code)
        {
            //18位ASCII
            if (code == null || code.Length != 18) return false;
            //代码改为大写
            code = code.ToUpper();
            // There are 17 weights, one per leading character. Each is three times the previous
            // one reduced modulo 31, for example 27 × 3 = 81 and 81 − 62 = 19.
            int[] w = new int[] { 1, 3, 9, 27, 19, 26, 16, 17, 20, 29, 25, 13, 8, 24, 10, 30, 28 };
            // Each code character gets its value from its position in this 31-character
            // dictionary, so 30 is the largest possible check value.
            string source = "0123456789ABCDEFGHJKLMNPQRTUWXY";//此字符串用来描述字符字典

            // A character outside the dictionary gives IndexOf −1. If that makes the sum negative,
            // n below exceeds 30 and indexing throws, which PayerType catches.
            int result = w.Select((int p, int i) => p * source.IndexOf(code[i])).Sum();//加权相加

            // Example: a sum with remainder 5 gives n = 26, which is 'T'. A remainder of 0 gives
            // '0'.
            int n = (result % 31 == 0) ? 0 : (31 - result % 31);//摸31 
            return source[n] == code.Last();
        }
        /// <summary>
        /// 统一信用唯一码验证方法
        /// 1:公民
        /// 2:机构
        /// </summary>
        /// <param name="idCard"></param>
        /// <returns></returns>
        public static string PayerType(string idCard)
        {
            string payertype = "1";
            try
            {
                // Only a code that passes the checksum marks an organisation. Null, a wrong length
                // or a thrown exception all leave the citizen type "1".
                if (CheckSocialCreditCode(idCard))
                {
                    payertype = "2";
                }
            }
            catch
            {
                payertype = "1";
            }
            return payertype;
        }
    }

}
