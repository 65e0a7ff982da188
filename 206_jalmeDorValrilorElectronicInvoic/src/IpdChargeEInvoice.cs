/*
 * Builds an inpatient electronic invoice request from one bill row, its payment rows, its charge
 * rows and its itemised list, sends it through the provider, and maps a successful reply into an
 * invoice value object. CreateEFaPiao first gathers payment channels, then settles the fund and
 * self-pay figures, preferring settlement data fetched by register id over the bill's own totals.
 * Charge rows are then grouped into configured invoice categories, and list rows become detail
 * lines. All of these feed a single InvEBillHjalririaized request, and the reply either fills the
 * return value or sets errorMessage.
 */
using Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using System.Collections.Generic;
using System.Data;

using System;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// Holds only the static CreateEFaPiao method, so no state is kept between calls; everything it
    /// needs comes from the provider and the four tables passed in.
    /// </summary>
    public class IpdChargeEInvoice
    {
        /// <summary>
        /// 生成住院电子发票
        /// </summary>
        public static clsInvoice_VO CreateEFaPiao(ElectronicInvoiceProvider eInvoice, DataTable dtBase, DataTable dtPayment, DataTable dtCharge, DataTable dtItemList, out string errorMessage)
        {
            // Stays null unless the service call succeeds, so a null return together with a
            // non-empty errorMessage marks a failure.
            clsInvoice_VO objInvoice_VO = null;
            errorMessage = string.Empty;



            // Only the first row of dtBase is read, so the table must hold at least one row or the
            // indexer throws.
            DataRow drbase = dtBase.Rows[0];
            DateTime currTime = drbase["createtime"].ToDateTime();
            string busNo = drbase["serialid"].ToString();
            string payee = drbase["payee"].ToString();

            List<payChannelDetail> paychannel = new List<payChannelDetail>();   //  支付方式
            foreach (DataRow paych in dtPayment.Rows)
            {
                paychannel.Add(new payChannelDetail()
                {
                    payChannelCode = eInvoice.PayType[PayTypeCategoryEnum.Ipd, paych["paytype"].ToString()]?.Value,
                    payChannelValue = paych["payamount"].ToDecimal()
                });
            }
            // Any non-zero accpay, negative as well as positive, adds one more channel after the
            // table's payment rows.
            if (drbase["accpay"].ToDecimal() != 0)    //欠费也是账户支付
            {
                paychannel.Add(new payChannelDetail()
                {
                    payChannelCode = "11",     //11 账户支付
                    payChannelValue = drbase["accpay"].ToDecimal()
                });
            }

            #region 明细

            decimal fundpaysum = 0;
            decimal othersum = 0;
            string placeCode = eInvoice.Params.PlaceCode;//地点编码    格式 101;23123123123

            decimal cashpay = 0;
            decimal ownPay = 0;
            decimal ownselftine = 0;
            decimal accountPay = 0;

            decimal totalCharge = drbase["totalsum"].ToDecimal();


            decimal rlpay = drbase["ownpay"].ToString().ToDecimal();
            // ownPay is still 0 here, so ownself starts out equal to rlpay, for example 120 and
            // 120 when ownpay is 120.
            decimal ownself = drbase["ownpay"].ToString().ToDecimal() - ownPay;

            global::Valrilor.ElectronicInvoice.ValueObject.InsChargeData insdata = null;
            // The lookup is keyed by registerid, and a null out value is treated as having no
            // settlement.
            eInvoice.Svc.GetInsOpdChargeData(drbase["registerid"].ToString(), out insdata);

            // When a settlement exists, its fund, other fund, own and account figures replace the
            // bill's own defaults. selfCashPay feeds rlpay and selfPayAmt feeds ownself.
            if (insdata != null)
            {
                fundpaysum = insdata.hifpPay;
                ownPay = insdata.ownPay;
                othersum = insdata.otherfundPay;
                rlpay = insdata.selfCashPay;
                accountPay = insdata.accountPay;
                ownself = insdata.selfPayAmt;
            }
            else
            {
                // A fresh object carrying the bill-based figures keeps ConvertUtil.OtherInfo and
                // the later insdata fields working when no settlement came back.
                insdata = new global::Valrilor.ElectronicInvoice.ValueObject.InsChargeData();
                insdata.selfCashPay = rlpay;
                insdata.selfPayAmt = ownself;
                insdata.accountPay = accountPay;
            }

            List<otherInfo> otherInfo = ConvertUtil.OtherInfo(insdata);

            List<chargeDetail> charges = new List<chargeDetail>();    //收费详细项目 按照收费项名称和类型 汇总
            // With no inpatient categories configured, charges stays empty and is sent as an empty
            // chargeDetail list.
            if (eInvoice.InvoiceCategory.IpdItems != null && eInvoice.InvoiceCategory.IpdItems.Count > 0)
            {


                #region 费用归类

                // Keyed by category code (item.Text). Each entry's Text holds the category name
                // taken from item.Tag, and its Value accumulates the amount.
                Dictionary<string, ListItem<decimal>> dictCharge = new Dictionary<string, ListItem<decimal>>();
                for (int i = 0; i < dtCharge.Rows.Count; i++)
                {
                    DataRow dr = dtCharge.Rows[i];
                    foreach (ListItem<List<string>> item in eInvoice.InvoiceCategory.IpdItems)
                    {
                        // A row is summed into the first category whose id list contains its
                        // itemid. Rows that match no category are left out of chargeDetail but
                        // still appear in the itemised list.
                        if (item.Value.Contains(dr["itemid"].ToString()))
                        {
                            if (dictCharge.ContainsKey(item.Text))
                            {
                                // For example, two rows in the same category with amt 30 and 20
                                // end up as one entry of 50.
                                dictCharge[item.Text].Value += dr["amt"].ToDecimal();
                            }
                            else
                            {
                                dictCharge.Add(item.Text, new ListItem<decimal>() { Text = item.Tag.ToString(), Value = dr["amt"].ToDecimal() });
                            }
                            break;
                        }
                    }
                }
                // sortNo counts from 1 in dictionary enumeration order, and each group is sent as
                // one unit whose std equals its summed amt.
                int n = 0;
                foreach (var item in dictCharge)
                {
                    charges.Add(new chargeDetail()
                    {
                        sortNo = ++n,
                        chargeCode = item.Key,
                        chargeName = item.Value.Text,
                        std = item.Value.Value,
                        number = 1,
                        amt = item.Value.Value,
                        selfAmt = 0,
                    });
                }

                #endregion
            }
            #endregion
            #region 清单



            List<Valrilor.ElectronicInvoice.ValueObject.PayMentVoucher> payMents = new List<Valrilor.ElectronicInvoice.ValueObject.PayMentVoucher>();   //付款凭据 就诊卡编号 换卡时有用
            List<listDetail> listDetail = new List<listDetail>();    //费用清单
            foreach (DataRow drlist in dtItemList.Rows)
            {
                // The category is looked up by the row's inpatient invoice type, and a missing
                // match leaves chargeCode and chargeName null.
                ListItem<List<string>> chargecate = eInvoice.InvoiceCategory[InvoiceChargeCategoryEnum.Ipd, drlist["itemipinvtype_chr"].ToString()];
                // The line code prefers the insurance id and falls back to the local item code
                // only when the insurance id is empty.
                listDetail.Add(new listDetail()
                {
                    code = string.IsNullOrEmpty(drlist["insuranceid_chr"].ToString()) ? drlist["itemcode_vchr"].ToString() : drlist["insuranceid_chr"].ToString(),
                    name = drlist["name"].ToString(),
                    std = drlist["price"].ToDecimal(),
                    number = drlist["count"].ToDecimal(),
                    amt = drlist["tolprice_mny"].ToDecimal(),
                    selfAmt = 0,
                    chargeCode = chargecate?.Text,
                    chargeName = chargecate?.Tag.ToString(),
                    medCareItemCode = drlist["insuranceid_chr"].ToString(),    //医保项目编号
                    medCareItemName = drlist["name"].ToString(),      //医保项目名称
                    remark = eInvoice.MedCareType[drlist["insurancetype_vchr"].ToString()]?.Value,
                    unit = drlist["uint"].ToString(),
                });
            }
            #endregion

            #region 组装报文并推送

            // Only the segment before the first ';' is sent as placeCode, so "101;23123123123"
            // yields "101".
            string[] places = placeCode.Split(';');


            string yblx = "";
            // Bill, settlement and configuration values meet here. Insurance type, person number
            // and settlement id come from insdata, which was made non-null above.
            jalmeDor.Valrilor.ElectronicInvoice.ValueObject.InvEBillHjalririaized invInfo = new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.InvEBillHjalririaized()
            {
                busNo = busNo,
                busType = "01",    //01 住院
                payer = drbase["patientname"].ToString(),//患者姓名
                busDateTime = currTime.ToString("yyyyMMddHHmmssfff"),
                placeCode = places.Length == 0 ? "" : places[0],
                payee = payee,   //收款人姓名
                author = payee,    //开票人 姓名

                totalAmt = totalCharge,
                payerType = "1",     //1 个人 
                cardType = "3101",   //个人账户卡
                cardNo = drbase["patientcard"].ToString(),//patientcard
                medicalInstitution = eInvoice.Params.MedicalInstitution,//定点医疗机构编号
                medicalCareType = ConvertUtil.MedCareTypeConvert(insdata?.insutype, out yblx),
                medicalInsuranceID = insdata?.psn_no,
                medCareAreaCode = eInvoice.Params.MedCareAreaCode,
                medicalType = "01", //01 普通住院  02 特需住院
                category = drbase["deptname_chr"].ToString(),  //住院科室
                leaveCategory = drbase["deptname_chr"].ToString(), //住院科室
                hjalririaNo = drbase["inpatientid"].ToString(),//inpatientid
                visitNo = drbase["inpatientid"].ToString(),
                patientId = drbase["patientid"].ToString(),
                patientNo = drbase["registerid"].ToString(),

                sex = drbase["patientsex"].ToString(),//patientsex
                age = drbase["patientage"].ToString(),//patientage
                hjalririaArea = drbase["deptname_chr"].ToString(),
                bedNo = drbase["bedno"].ToString(),
                caseNumber = drbase["registerid"].ToString(),

                inHjalririaDate = Convert.ToDateTime(drbase["inpatientDat"]).ToString("yyyyMMdd"),
                outHjalririaDate =!string.IsNullOrEmpty( drbase["outpatientDat"].ToString())? Convert.ToDateTime(drbase["outpatientDat"]).ToString("yyyyMMdd"):currTime.ToString("yyyyMMdd"),
                hjalririaDays = "",

                accountPay = accountPay,
                fundPay = fundpaysum,
                otherfundPay = othersum,
                ownPay = ownPay,
                selfConceitedAmt = ownselftine,
                selfPayAmt = ownself,
                selfCashPay = rlpay,
                cashPay = cashpay,
                cashRefund = cashpay > rlpay ? cashpay - rlpay : 0,
                cashRecharge = cashpay < rlpay ? rlpay - cashpay : 0,
                balancedNumber = insdata?.setl_id,

                payMentVoucher = payMents,  //缴费凭证
                payChannelDetail = paychannel,
                otherInfo = otherInfo,
                chargeDetail = charges,
                listDetail = listDetail,

                eBillRelateNo = "",
                isArrears = "1",  //0：非欠费；1：欠费
                arrearsReason = ""
            };




            // The provider sends the request and returns a typed response. A null response and an
            // unsuccessful one are handled the same way.
            var result = eInvoice.AutoExecute<InvEBillHjalririaized, InvEBillHjalririaizedResponse>(invInfo);
            if (result == null || !result.Successed)
            {
                // The service's own error text is appended after the fixed prefix. When the
                // response is null, the ?. operator turns it into an empty tail.
                errorMessage = "获取电子发票失败。\r\n" + result?.ErrorMessage;
                return objInvoice_VO;
            }
            else
            {
                // Number, batch code, random code and both picture addresses are copied straight
                // from the reply's business data.
                objInvoice_VO = new clsInvoice_VO();
                objInvoice_VO.m_strINVOICENO_VCHR = result.BusData.billNo;
                objInvoice_VO.BatchCode = result.BusData.billBatchCode;
                objInvoice_VO.InvoiceType = (int)InvoiceTypeEnum.EInvoice;
                objInvoice_VO.RandomCode = result.BusData.random;
                objInvoice_VO.Url = result.BusData.pictureUrl;
                objInvoice_VO.Backup = result.BusData.pictureNetUrl;
                // billQRCode must be valid Base64, otherwise Convert.FromBase64String throws a
                // FormatException after an invoice has already been issued.
                objInvoice_VO.QrCode = Convert.FromBase64String(result.BusData.billQRCode);
                objInvoice_VO.Status = 0;
                // The invoice date is the bill's createtime, the same instant as currTime,
                // formatted to the second.
                objInvoice_VO.m_strINVDATE_DAT = Convert.ToDateTime(drbase["createtime"]).ToString("yyyy-MM-dd HH:mm:ss");
                return objInvoice_VO;
            }

            #endregion
        }
    }
}
