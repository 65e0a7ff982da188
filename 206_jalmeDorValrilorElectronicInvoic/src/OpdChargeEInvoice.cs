/*
 * Builds an outpatient charge electronic invoice from one base row, payment rows, charge rows and
 * item rows, submits it through the provider, and maps the platform's reply into a clsInvoice_VO.
 * Payment rows and a positive zkdk_mny amount become pay channels, item rows become list details,
 * and charge rows are summed per outpatient invoice category into charge details. The insurance
 * totals come from eInvoice.Svc, or else are built from the base row. They are then reconciled
 * against the base row's totals before the request is assembled. On failure it returns null and
 * fills errorMessage.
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
    /// Stateless holder for the outpatient charge invoice builder; all inputs arrive as arguments
    /// and the provider supplies code tables, parameters and the submit call.
    /// </summary>
    public class OpdChargeEInvoice
    {
        /// <summary>
        /// 生成门诊收费的电子发票
        /// </summary>
        public static clsInvoice_VO CreateEFaPiao(ElectronicInvoiceProvider eInvoice, DataTable dtBase, DataTable dtPayment, DataTable dtCharge, DataTable dtItemList, out string errorMessage)
        {
            clsInvoice_VO entity = null;
            errorMessage = string.Empty;
            // Only the first base row is read, so dtBase must hold at least one row or indexing
            // throws before anything is sent.
            DataRow row = dtBase.Rows[0];
            string payee = row["payee"].ToString();
            List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.otherInfo> otherInfo = new List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.otherInfo>();
            List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.chargeDetail> chargeDetail = new List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.chargeDetail>();
            List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.listDetail> listDetail = new List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.listDetail>();
            List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail> payChannelDetail = new List<jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail>();
            // 构造支付详情
            int payChannel = Convert.ToInt32(row["paychannel"]);
            // Each payment row becomes one channel, with its paytype translated through the
            // provider's PayType table.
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
            decimal otherMedCare = 0;
            // A blank or unparsable zkdk_mny leaves otherMedCare at 0, because TryParse writes 0
            // on failure. Only a positive amount adds the fixed channel "07". The same amount is
            // added to otherfundPay later and named in the remark.
            if (!string.IsNullOrEmpty(row["zkdk_mny"].ToString()))
            {
                decimal.TryParse(row["zkdk_mny"].ToString(), out otherMedCare);
                if (otherMedCare > 0.0M)
                {
                    payChannelDetail.Add(
                        new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail()
                        {
                            payChannelCode = "07",
                            payChannelValue = otherMedCare
                        });
                }
            }

            // 构造清单详情
            if (dtItemList != null && dtItemList.Rows.Count > 0)
            {
                foreach (DataRow r in dtItemList.Rows)
                {
                    // The category is looked up per item's itemopinvtype_chr. When the lookup
                    // yields null, chargeCode and chargeName stay null through the
                    // null-conditional operators.
                    var invoiceType = eInvoice.InvoiceCategory[InvoiceChargeCategoryEnum.Opd, r["itemopinvtype_chr"].ToString()];
                    listDetail.Add(new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.listDetail
                    {
                        code = r["itemcode_vchr"].ToString(),
                        name = r["name"].ToString(),
                        unit = r["uint"].ToString(),
                        std = Convert.ToDecimal(r["price"]),
                        number = Convert.ToDecimal(r["count"]),
                        amt = Convert.ToDecimal(r["tolprice_mny"]),
                        selfAmt = 0.0M, //选择性自费的总价格，暂时无法使用
                        chargeCode = invoiceType?.Text,
                        chargeName = invoiceType?.Tag.ToString(),
                        medCareItemCode = r["insuranceid_chr"].ToString(), //医保编号
                        medCareItemName = r["name"].ToString(), //医保名称
                        remark = eInvoice.MedCareType[r["INSURANCETYPE_VCHR"].ToString()]?.Value, //收费项目自付比例代码				            
                    });
                }
            }


            // 构造发票详情                        
            if (eInvoice.InvoiceCategory.OpdItems != null && eInvoice.InvoiceCategory.OpdItems.Count > 0)
            {
                // Keyed by category Text, so charge rows in the same category are summed into one
                // entry whose ListItem keeps the category's Tag as its display name.
                Dictionary<string, ListItem<decimal>> dicInvoice = new Dictionary<string, ListItem<decimal>>();
                for (int i = 0; i < dtCharge.Rows.Count; i++)
                {
                    DataRow drCharge = dtCharge.Rows[i];
                    foreach (var item in eInvoice.InvoiceCategory.OpdItems)
                    {
                        // The first category whose Value contains the row's itemid takes the row,
                        // and the break stops further matching, so each row is counted once. Rows
                        // that match no category are left out of the charge details.
                        if (item.Value.Contains(drCharge["itemid"].ToString()))
                        {
                            if (dicInvoice.ContainsKey(item.Text))
                            {
                                dicInvoice[item.Text].Value = dicInvoice[item.Text].Value + Convert.ToDecimal(drCharge["amt"]);
                            }
                            else
                            {
                                dicInvoice.Add(item.Text, new ListItem<decimal> { Text = item.Tag.ToString(), Value = Convert.ToDecimal(drCharge["amt"]) });
                            }
                            break;
                        }
                    }
                }
                int sort = 0;
                // Each summed category becomes one line with quantity 1 and unit price equal to
                // the total; two rows of 10 and 5 in one category give std = amt = 15. sortNo runs
                // 1, 2, 3 in the dictionary's enumeration order.
                foreach (var item in dicInvoice)
                {
                    chargeDetail.Add(new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.chargeDetail
                    {
                        sortNo = ++sort,
                        chargeCode = item.Key,
                        chargeName = item.Value.Text,
                        std = item.Value.Value,
                        number = 1.0M,
                        amt = item.Value.Value,
                        selfAmt = 0.0M
                    });
                }

            } //end of if

            // 医保相关的信息
            global::Valrilor.ElectronicInvoice.ValueObject.InsChargeData insData = null;

            // 门诊调整了，只有总报销信息
            eInvoice.Svc.GetInsOpdChargeData(row["patientno"].ToString(), out insData);
            // With no insurance record, totals fall back to the base row: totalsum as the fee
            // total, ownpay as cash paid, and accpay as the fund payment.
            if (insData == null)
            {
                insData = new global::Valrilor.ElectronicInvoice.ValueObject.InsChargeData();
                insData.medfee_sumamt = Convert.ToDecimal(row["totalsum"]);//总金额
                insData.selfCashPay = Convert.ToDecimal(row["ownpay"]);//自付现金
                insData.selfPayAmt = Convert.ToDecimal(row["ownpay"]) - insData.ownPay;//通过计算而来
                insData.hifpPay = Convert.ToDecimal(row["accpay"]);
            }
            //  包含补充报销
            if (otherMedCare != 0.0M)
            {
                  insData.otherfundPay += otherMedCare;
            }
            
            // When the base row's total differs from the insurance total, the gap is pushed into
            // hifpPay and cash is reset to ownpay. For totalsum 100, medfee_sumamt 90, ownpay 30,
            // selfCashPay 25 and otherMedCare 2: a = 10, b = 7, so hifpPay rises by 3.
            if (Convert.ToDecimal(row["totalsum"]) != insData.medfee_sumamt)
            {
                decimal a = Convert.ToDecimal(row["totalsum"]) - insData.medfee_sumamt;
                decimal b = Convert.ToDecimal(row["ownpay"]) - insData.selfCashPay + otherMedCare;
                insData.hifpPay = insData.hifpPay + a - b;
                insData.selfCashPay = Convert.ToDecimal(row["ownpay"]);
            }
            decimal ak262 = 0.0m;
            // accpay here is the raw base-row value, independent of the hifpPay adjusted above; it
            // feeds only the insurance pay channel.
            decimal accpay = Convert.ToDecimal(row["accpay"]);
            if (accpay != 0)
            {
                //减去大病保险
                try
                {
                    // A missing or unconvertible akc262 is swallowed, leaving ak262 at 0 and
                    // accpay unchanged. For accpay 80 and akc262 15, the insurance channel gets
                    // 65.
                    ak262 = Convert.ToDecimal(row["akc262"]);
                    if (ak262 > 0)
                    {
                        accpay -= ak262;
                    }
                }
                catch { }

                payChannelDetail.Add(
                             new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.payChannelDetail()
                             {
                                 payChannelCode = eInvoice.PayType.PayChannelCodeYiBao,
                                 payChannelValue = accpay
                             }


                            );
            }
            // 对开具发票明细进行尾差处理
            chargeDetail = ConvertUtil.ReCalcRounding(chargeDetail);
            listDetail = ConvertUtil.ReCalcRounding(listDetail);

            // otherInfo is derived only from the reconciled insData, so it has to run after the
            // adjustments above.
            otherInfo = ConvertUtil.OtherInfo(insData);


            #region 保存发票信息
            // PlaceCode may hold several values separated by ';'. The second is used when present,
            // so "A;B" gives B and "A" gives A.
            string[] place = eInvoice.Params.PlaceCode.Split(';');
            InvoiceEBillOutpatient invoiceHZ = new InvoiceEBillOutpatient
            {
                busNo = row["serialid"].ToString(),
                busType = "02",
                payer = row["patientname"].ToString(),
                busDateTime = Convert.ToDateTime(row["createtime"]).ToString("yyyyMMddHHmmssfff"),
                placeCode = place.Length > 1 ? place[1] : place[0],
                payee = payee,
                author = payee,
                totalAmt = Convert.ToDecimal(row["totalsum"]),
                payerType = ConvertUtil.PayerType(row["idcardno"].ToString()),
                idCardType = "1101",
                idCardNo = row["idcardno"].ToString(),
                cardType = "3101",
                cardNo = row["patientcard"].ToString(),
                medicalInstitution = eInvoice.Params.MedicalInstitution,
                medicalCareType = ConvertUtil.MedCareTypeConvert(insData.insutype, out string insuranceDesc),
                medicalInsuranceID = insData.psn_no,
                medCareAreaCode = eInvoice.Params.MedCareAreaCode,
                consultationDate = Convert.ToDateTime(row["createtime"]).ToString("yyyyMMdd"),
                patientCategory = row["DEPTNAME_CHR"].ToString(),
                patientCategoryCode = row["deptid_chr"].ToString(),
                patientNo = row["patientno"].ToString(),
                sex = row["patientsex"].ToString(),
                age = row["patientage"].ToString(),
                accountPay = insData.accountPay,
                fundPay = insData.hifpPay,
                otherfundPay = insData.otherfundPay,
                ownPay = insData.ownPay,
                selfConceitedAmt = insData.selfConceitedAmt,
                selfPayAmt = insData.selfPayAmt,
                selfCashPay = insData.selfCashPay,
                balancedNumber = insData.setl_id,
                payChannelDetail = payChannelDetail,
                otherInfo = otherInfo,
                chargeDetail = chargeDetail,
                listDetail = listDetail,
                remark = otherMedCare > 0 ? string.Format("其他支付中包含补充报销{0}元", otherMedCare) : ""
            };

            // 提交到平台
            ResponseResult<InvoiceEBillOutpatientResponse> result = eInvoice.AutoExecute<InvoiceEBillOutpatient, InvoiceEBillOutpatientResponse>(invoiceHZ);
            // Both a null result and an unsuccessful one leave entity null and append the
            // platform's message, if any, to errorMessage.
            if (result?.Successed != true)
            {
                errorMessage = "获取电子发票失败。\r\n" + result?.ErrorMessage;
                return entity;
            }
            entity = new clsInvoice_VO();
            entity.InvoiceType = 1;
            entity.m_strINVOICENO_VCHR = result.BusData.billNo;
            entity.BatchCode = result.BusData.billBatchCode;
            entity.RandomCode = result.BusData.random;
            entity.Status = 0; //未退款
            entity.Url = result.BusData.pictureUrl;
            entity.Backup = result.BusData.pictureNetUrl;
            // billQRCode is expected as Base64; Convert.FromBase64String throws on malformed text,
            // which escapes this method.
            entity.QrCode = Convert.FromBase64String(result.BusData.billQRCode);
            // The invoice date is the base row's createtime, not the time of submission.
            entity.m_strINVDATE_DAT = Convert.ToDateTime(row["createtime"]).ToString("yyyy-MM-dd HH:mm:ss");
            #endregion

            return entity;
        }
    }
}
