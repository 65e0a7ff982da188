using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// 住院预交金电子凭证（fapiaoType 3）：按预交记录组装 InvoicePayMentVoucher 推送平台，
    /// 返回的凭证号、批次、校验码、图片地址写入 clsInvoice_VO
    /// </summary>
    public class IpdPreEInvoice
    {
        public static clsInvoice_VO CreateEFaPiao(ElectronicInvoiceProvider eInvoice, DataTable dtBase, DataTable dtPayment, DataTable dtCharge, DataTable dtItemList, out string errorMessage)
        {
            clsInvoice_VO objInvoice_VO = null;
            errorMessage = string.Empty;
            DataRow drbase = dtBase.Rows[0];
            DateTime currTime = drbase["createtime"].ToDateTime();
            string payee = drbase["payee"].ToString();

            // 支付方式：预交金支付方式按住院预交对照
            List<payChannelDetail> paychannel = new List<payChannelDetail>();
            foreach (DataRow paych in dtPayment.Rows)
            {
                paychannel.Add(new payChannelDetail()
                {
                    payChannelCode = eInvoice.PayType[PayTypeCategoryEnum.PreIpd, paych["paytype"].ToString()]?.Value,
                    payChannelValue = paych["payamount"].ToDecimal()
                });
            }

            string[] places = eInvoice.Params.PlaceCode.Split(';');
            InvoicePayMentVoucher voucher = new InvoicePayMentVoucher()
            {
                busNo = drbase["serialid"].ToString(),
                busType = "07",    //07 住院预交金
                payer = drbase["patientname"].ToString(),
                busDateTime = currTime.ToString("yyyyMMddHHmmssfff"),
                placeCode = places.Length == 0 ? "" : places[0],
                payee = payee,
                author = payee,
                totalAmt = drbase["totalsum"].ToDecimal(),
                payerType = "1",
                cardType = "3101",
                cardNo = drbase["patientcard"].ToString(),
                category = drbase["deptname_chr"].ToString(),
                categoryCode = drbase["deptid_chr"].ToString(),
                inHjalririaDate = drbase["inpatientDat"].ToDateTime().ToString("yyyy-MM-dd"),
                hjalririaNo = drbase["inpatientid"].ToString(),
                visitNo = drbase["inpatientid"].ToString(),
                patientId = drbase["patientid"].ToString(),
                sex = drbase["patientsex"].ToString(),
                age = drbase["patientage"].ToString(),
                payChannelDetail = paychannel
            };

            var result = eInvoice.AutoExecute<InvoicePayMentVoucher, InvoicePayMentVoucherResponse>(voucher);
            if (result == null || !result.Successed)
            {
                errorMessage = "获取电子凭证失败。\r\n" + result?.ErrorMessage;
                return objInvoice_VO;
            }
            objInvoice_VO = new clsInvoice_VO();
            objInvoice_VO.m_strINVOICENO_VCHR = result.BusData.billNo;
            objInvoice_VO.BatchCode = result.BusData.billBatchCode;
            objInvoice_VO.InvoiceType = (int)InvoiceTypeEnum.EInvoice;
            objInvoice_VO.RandomCode = result.BusData.random;
            objInvoice_VO.Url = result.BusData.pictureUrl;
            objInvoice_VO.Backup = result.BusData.pictureNetUrl;
            objInvoice_VO.QrCode = Convert.FromBase64String(result.BusData.billQRCode);
            objInvoice_VO.Status = 0;
            objInvoice_VO.m_strINVDATE_DAT = currTime.ToString("yyyy-MM-dd HH:mm:ss");
            return objInvoice_VO;
        }
    }
}
