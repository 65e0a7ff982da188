/*
 * Builds a registration electronic invoice from one base row and the registration charge rows,
 * submits it through the provider, and maps the platform's reply into a clsInvoice_VO. Pay
 * channels are a cash/insurance split when accpay is positive, or else one per payment row. Each
 * charge row yields both a list detail and a charge detail, classified by the provider's
 * RegisterType items. Insurance data is only used to build otherInfo; the fund and cash amounts on
 * the request come straight from the base row. On failure it returns null and fills errorMessage.
 */
using System;
using System.Data;
using System.Web;
using System.Collections.Generic;
using jalmeDor.Opd.ValueObject;
using Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// Stateless holder for the registration invoice builder; dtItemList is accepted but its rows
    /// are not read here.
    /// </summary>
    public class OpdRegEInvoice
    {
        /// <summary>
        /// dtBase must contain at least one row, since only Rows[0] is read and an empty table
        /// makes the indexer throw.
        /// </summary>
        public static clsInvoice_VO CreateEFaPiao(ElectronicInvoiceProvider eInvoice, DataTable dtBase, DataTable dtPayment, DataTable dtCharge, DataTable dtItemList, out string errorMessage)
        {
            clsInvoice_VO entity = null;
            errorMessage = string.Empty;
            DataRow row = dtBase.Rows[0];
            string payee = row["payee"].ToString();
            List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail> payChannelDetail = new List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail>();
            // 构造支付详情
            int payChannel = Convert.ToInt32(row["paychannel"]);
            decimal accPay = Convert.ToDecimal(row["accpay"].ToString());
            decimal totalsum = Convert.ToDecimal(row["totalsum"]);
            // Cash is whatever the insurance account did not cover. For totalsum 20 and accpay 12,
            // amt is 8, and that value is used both as the cash channel and as selfCashPay.
            decimal amt = totalsum - accPay;
            // With a positive accpay the payment rows are ignored, and exactly two channels are
            // sent: cash = amt and insurance = accPay. Otherwise each payment row is mapped
            // through PayType.
            if (accPay > 0)
            {
                payChannelDetail.Add(
                        new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail()
                        {
                            payChannelCode = eInvoice.PayType.PayChannelCodeXianJin,
                            payChannelValue = amt
                        });
                payChannelDetail.Add(
                            new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail()
                            {
                                payChannelCode = eInvoice.PayType.PayChannelCodeYiBao,
                                payChannelValue = accPay
                            });
            }
            else
            {
                foreach (DataRow r in dtPayment.Rows)
                {
                    payChannelDetail.Add(
                        new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail()
                        {
                            payChannelCode = eInvoice.PayType[r["paytype"].ToString()].Value,
                            payChannelValue = Convert.ToDecimal(r["payamount"])
                        }
                        );
                }
            }

            List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.otherInfo> otherInfo = new List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.otherInfo>();
            List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.chargeDetail> chargeDetail = new List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.chargeDetail>();
            List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.listDetail> listDetail = new List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.listDetail>();

            // Every charge row becomes one list detail, unlike the outpatient charge builder,
            // which reads a separate item table.
            if (dtCharge != null && dtCharge.Rows.Count > 0)
            {
                foreach (DataRow drItemList in dtCharge.Rows)
                {
                    // The first RegisterType item whose Value contains the itemid decides the
                    // category. When none matches, Find returns null and chargeCode and chargeName
                    // are sent as null.
                    var invoiceType = eInvoice.RegisterType.Items.Find(p => p.Value.Contains(drItemList["itemid"].ToString()));
                    listDetail.Add(new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.listDetail
                    {
                        code = drItemList["itemid"].ToString(),
                        name = drItemList["chargename_chr"].ToString(),
                        unit = drItemList["unit"].ToString(),
                        std = Convert.ToDecimal(drItemList["std"]),
                        number = Convert.ToDecimal(drItemList["qty"]),
                        amt = Convert.ToDecimal(drItemList["amt"]),
                        selfAmt = 0.0M, //选择性自费的总价格，暂时无法使用
                        chargeCode = invoiceType?.Text,
                        chargeName = invoiceType?.Tag.ToString(),
                        medCareItemCode = drItemList["itemid"].ToString(), //医保编号
                        medCareItemName = drItemList["chargename_chr"].ToString(), //医保名称
                        remark = "", //收费项目自付比例代码				            
                    });
                }
            }

            // The null check sits in the loop condition, so a null dtCharge gives no charge
            // details. Each row keeps its own quantity, price and selfamt, and sortNo follows row
            // order starting at 1.
            for (int i = 0; dtCharge != null && i < dtCharge.Rows.Count; i++)
            {
                DataRow drCharge = dtCharge.Rows[i];
                string chargecode = drCharge["itemid"].ToString();
                var invoiceType = eInvoice.RegisterType.Items.Find(p => p.Value.Contains(chargecode));
                chargeDetail.Add(new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.chargeDetail
                {
                    sortNo = i + 1,
                    number = Convert.ToDecimal(drCharge["qty"]),
                    std = Convert.ToDecimal(drCharge["std"]),
                    amt = Convert.ToDecimal(drCharge["amt"]),
                    selfAmt = Convert.ToDecimal(drCharge["selfamt"]),
                    chargeCode = invoiceType?.Text,
                    chargeName = invoiceType?.Tag.ToString(),
                    unit = drCharge["unit"].ToString(),
                    remark = ""
                });
            }

            global::Valrilor.ElectronicInvoice.ValueObject.InsChargeData insData = null;
            // Insurance data is looked up by serialid. When nothing comes back, an empty object
            // keeps ConvertUtil.OtherInfo from receiving null.
            eInvoice.Svc.GetInsOpdChargeData(row["serialid"].ToString(), out insData);
            if (insData == null)
            {
                insData = new global::Valrilor.ElectronicInvoice.ValueObject.InsChargeData(); ;
            }
            otherInfo = ConvertUtil.OtherInfo(insData);


            #region 保存发票信息
            // Only the first ';'-separated PlaceCode segment is used, with an empty string as the
            // fallback.
            string[] place = eInvoice.Params.PlaceCode.Split(';');
            InvEBillRegistration invoiceHZ = new InvEBillRegistration
            {
                busNo = DateTime.Now.ToString("yyyyMMddHHmmssfff"),
                busType = "06",
                payer = row["patientname"].ToString(),
                busDateTime = Convert.ToDateTime(row["createtime"]).ToString("yyyyMMddHHmmssfff"),
                placeCode = place.Length == 0 ? "" : place[0],
                payee = payee,
                author = payee,
                checker = payee,
                totalAmt = Convert.ToDecimal(row["totalsum"]),
                payerType = ConvertUtil.PayerType(row["idcardno"].ToString()),
                idCardType = "1101",
                idCardNo = row["idcardno"].ToString(),
                cardType = "3101",
                cardNo = row["patientcard"].ToString(),
                medicalInstitution = eInvoice.Params.MedicalInstitution,
                consultationDate = Convert.ToDateTime(row["createtime"]).ToString("yyyyMMdd"),
                patientNo = row["serialid"].ToString(),
                sex = row["patientsex"].ToString(),
                age = row["patientage"].ToString(),
                accountPay = 0.0M,
                fundPay = Convert.ToDecimal(row["accpay"]),
                otherfundPay = 0.0M,
                ownPay = 0.0M,
                selfConceitedAmt = 0.0M,
                selfPayAmt = 0.0M,
                selfCashPay = amt,
                reimbursementAmt = 0.0M,
                payChannelDetail = payChannelDetail,
                otherInfo = otherInfo,
                chargeDetail = chargeDetail,
                listDetail = listDetail,
                isArrears = "1",
                eBillRelateNo = "",
                arrearsReason = ""
            };

            // 提交到平台
            ResponseResult<InvEBillRegistrationResponse> result = eInvoice.AutoExecute<InvEBillRegistration, InvEBillRegistrationResponse>(invoiceHZ);
            // A null result or an unsuccessful one returns a null entity, with the platform's
            // message appended to errorMessage.
            if (result?.Successed != true)
            {
                errorMessage = "获取电子发票失败。\r\n" + result?.ErrorMessage;
                return entity;
            }
            entity = new clsInvoice_VO();
            entity.m_strINVOICENO_VCHR = result.BusData.billNo;
            entity.BatchCode = result.BusData.billBatchCode;
            entity.InvoiceType = 1;
            entity.RandomCode = result.BusData.random;
            entity.Url = result.BusData.pictureUrl;
            entity.Backup = result.BusData.pictureNetUrl;
            // billQRCode must be valid Base64, since Convert.FromBase64String throws on malformed
            // text and the exception leaves this method.
            entity.QrCode = Convert.FromBase64String(result.BusData.billQRCode);
            entity.Status = 0; //未退款
            // The invoice date is taken from the base row's createtime and formatted as a full
            // timestamp.
            entity.m_strINVDATE_DAT = Convert.ToDateTime(row["createtime"]).ToString("yyyy-MM-dd HH:mm:ss");
            #endregion

            return entity;
        }
    }
}
