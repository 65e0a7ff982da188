/*
 * Thin client for the electronic-invoice services. Each public method gets a proxy from
 * clsServiceProxyFactory for either Inf_ElectronicInvoice_Query_Svc or
 * Inf_ElectronicInvoice_Update_Svc. It forwards its arguments, usually adding
 * clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR as the last input, and returns the
 * service's long result. Any exception is caught and logged through clsLogText. The caller then
 * gets -1, and out parameters keep the null or empty values set at the start unless the service
 * already assigned them. The class keeps no state and every call builds its own proxy, so the
 * methods can be called in any order. GetInsOpdChargeData is the one method that shapes data
 * itself: it maps the first returned row into InsChargeData and rebalances a negative self-pay
 * amount.
 */
using System;

using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using Valrilor.ElectronicInvoice.ValueObject;

namespace jalmeDor.Valrilor.ElectronicInvoice.Viewer
{
    /// <summary>
    /// Has no fields, so any instance behaves the same and can be created per use or shared.
    /// </summary>
    public class clsDcl_Common
    {
        #region 保存

        /// <summary>
        /// Sends the configuration table to the update service with the global value appended. It
        /// returns the service's result, or -1 when creating the proxy or making the call throws.
        /// </summary>
        public long m_lngSaveEleInvoiceConfig(DataTable dtInput)
        {
            // -1 is what the caller sees on failure, because the catch block never reassigns it. A
            // -1 can therefore come either from the service or from an exception.
            long lngRes = -1;

            Inf_ElectronicInvoice_Update_Svc service = null;

            try
            {
                // A fresh proxy is created on every call; nothing is cached between methods.
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Update_Svc>();
                // The global value is read at call time, so a change to it applies to the next
                // call without recreating this object.
                lngRes = service.m_lngSaveEleInvoiceConfig(dtInput, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Only ex.Message is written, not the stack trace. The text names the interface
                // and method so the log shows which remote call failed.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Update_Svc.m_lngSaveEleInvoiceConfig操作异常，" + ex.Message);
            }
            finally
            {
                // Only the local reference is cleared; no close or dispose is called on the proxy
                // here.
                if (service != null)
                    service = null;
            }

            return lngRes;
        }

        #endregion

        #region 查询

        /// <summary>
        /// Reads configuration filtered by type plus the global value. dt stays null if the call
        /// throws before the service fills it.
        /// </summary>
        public long m_lngGetEleInvoiceConfig(string type, out DataTable dt)
        {
            // An out parameter must be assigned before the try block, and null is the value
            // callers get when the call fails early.
            dt = null;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // dt is passed straight through as an out argument, so the table the caller gets
                // is exactly the one the service produced.
                lngRes = service.m_lngGetEleInvoiceConfig(type, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                    out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.m_lngGetEleInvoiceConfig操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }

        #endregion

        #region 收费类别设置
        /// <summary>
        /// 设置收费类别历史记录
        /// </summary>
        /// <param name="scope"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long GetInvoiceChargeCategory(string scope, out DataTable dt)
        {
            // Starts from null and -1 so a failure leaves a predictable result; the lookup itself
            // is done by the query service using scope and the global value.
            dt = null;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // scope is forwarded unchanged; this wrapper does not check or trim it.
                lngRes = service.GetInvoiceChargeCategory(scope,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetInvoiceChargeCategory操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 保存收费类别设置
        /// </summary>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public long SaveInvoiceChargeCategory(DataTable dtInput)
        {
            // Mirrors m_lngSaveEleInvoiceConfig but calls SaveInvoiceChargeCategory; the whole
            // table is handed over in one call.
            long lngRes = -1;

            Inf_ElectronicInvoice_Update_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Update_Svc>();
                // Whether the save covers all rows or part of them is decided by the service; this
                // wrapper only reports its return code.
                lngRes = service.SaveInvoiceChargeCategory(dtInput, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Update_Svc.SaveInvoiceChargeCategory操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        #endregion
                
        /// <summary>
        /// 获取门诊发票信息
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long GetOpdFapiaoDetail(string invoiceNo, out DataTable dtbResult)
        {
            // Outpatient invoice lookup by invoice number; the result table is null when the call
            // throws before assignment.
            dtbResult = null;

            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // invoiceNo is sent as given; an empty or null number is left to the service to
                // handle.
                lngRes = service.GetOpdFapiaoDetail(invoiceNo, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetOpdFapiaoDetail操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 获取住院发票明细信息
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long GetIpdFapiaoDetail(string invoiceNo, out System.Data.DataTable dtbResult)
        {
            // Same flow as GetOpdFapiaoDetail but against the inpatient method of the query
            // service.
            dtbResult = null;

            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                lngRes = service.GetIpdFapiaoDetail(invoiceNo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetIpdFapiaoDetail操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
                                
        /// <summary>
        /// 电子发票退款
        /// </summary>
        /// <param name="invoiceNO"></param>
        /// <param name="invoiceStatus"></param>
        /// <returns></returns>
        public long RefundEInvoiceDetail(string invoiceNO, int invoiceStatus)
        {
            // Refund request: the invoice number and the integer status are passed on together
            // with the global value.
            long lngRes = -1;

            Inf_ElectronicInvoice_Update_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Update_Svc>();
                // The meaning of invoiceStatus is defined by the service; the int is forwarded
                // without range checks.
                lngRes = service.RefundEInvoiceDetail(invoiceNO, invoiceStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Update_Svc.RefundEInvoiceDetail操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
                                                       
        /// <summary>
        /// 获取发票关联的各类数据集合
        /// </summary>
        /// <param name="fapiaoType"></param>
        /// <param name="inputText"></param>
        /// <param name="inputType"></param>
        /// <param name="dtBase"></param>
        /// <param name="dtPayment"></param>
        /// <param name="dtCharge"></param>
        /// <param name="dtItemList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public long GetInvoiceChargeDetail(int fapiaoType, string inputText, int inputType, out DataTable dtBase, out DataTable dtPayment, out DataTable dtCharge, out DataTable dtItemList, out string errorMessage)
        {
            // All four tables start as null so that a failed call returns no partial data from an
            // earlier use of the caller's variables.
            dtBase = null;
            dtPayment = null;
            dtCharge = null;
            dtItemList = null;

            // errorMessage starts empty rather than null, so callers can test its length without a
            // null check even after an exception. An exception itself is logged, not copied here.
            errorMessage = string.Empty;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // One remote call fills four tables and a message. fapiaoType and inputType pick
                // how inputText is interpreted on the service side.
                lngRes = service.GetInvoiceChargeDetail(fapiaoType, inputText, inputType,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out dtBase, out dtPayment, out dtCharge, out dtItemList, out errorMessage);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetInvoiceChargeDetail操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 通过发票号获取发票信息
        /// </summary>
        /// <param name="invo"></param>
        /// <param name="result"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public long GetInvoiceDetail(string invo, out System.Data.DataTable result, out string errorMessage)
        {
            // result starts null and errorMessage empty. These stay as set here if the call throws
            // before the service assigns them.
            result = null;

            errorMessage = "";
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // The service can report its own problem through errorMessage while still
                // returning normally; that path never reaches the catch block.
                lngRes = service.GetInvoiceDetail(invo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out result, out errorMessage);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetInvoiceDetail操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 保存电子发票信息
        /// </summary>
        /// <param name="batchCode"></param>
        /// <param name="invoiceNO"></param>
        /// <param name="createTime"></param>
        /// <param name="randomCode"></param>
        /// <param name="status"></param>
        /// <param name="url"></param>
        /// <param name="url2"></param>
        /// <param name="qrcode"></param>
        /// <returns></returns>
        public long AddEInvoiceDetail(string batchCode, string invoiceNO, string randomCode, DateTime createTime, int status, string url, string url2, byte[] qrcode)
        {
            // Nothing is returned besides the code; the new record's identity is whatever
            // batchCode and invoiceNO supply.
            long lngRes = -1;

            Inf_ElectronicInvoice_Update_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Update_Svc>();
                // All eight values are forwarded in signature order with the global value last;
                // qrcode is passed as the given byte array, and null is not checked here.
                lngRes = service.AddEInvoiceDetail(batchCode, invoiceNO, randomCode, createTime, status, url, url2, qrcode,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Update_Svc.AddEInvoiceDetail操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
                                
        /// <summary>
        /// 更新发票号
        /// </summary>
        /// <param name="fapiaoType"></param>
        /// <param name="oldFapiaoNO"></param>
        /// <param name="newFapiao"></param>
        /// <returns></returns>
        public long UpdateFapiaoNO(int fapiaoType, string oldFapiaoNO, clsInvoice_VO newFapiao)
        {
            // Replaces an existing invoice number: oldFapiaoNO identifies the record and newFapiao
            // carries the new values, with fapiaoType selecting the invoice kind.
            long lngRes = -1;

            Inf_ElectronicInvoice_Update_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Update_Svc>();
                lngRes = service.UpdateFapiaoNO(fapiaoType, oldFapiaoNO, newFapiao, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Update_Svc.UpdateFapiaoNO操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }

        #region 挂号收费类别
        /// <summary>
        /// Takes no filter of its own; the only selection value sent is the global value.
        /// </summary>
        public long GetRegisterChargeType(out DataTable dt)
        {
            // dt is null on failure, so callers should check it as well as the return code.
            dt = null;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                lngRes = service.GetRegisterChargeType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetRegisterChargeType操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Saves the whole input table through the update service, in the same pattern as the other
        /// save methods.
        /// </summary>
        public long SaveRegisterChargeType(DataTable dtInput)
        {
            long lngRes = -1;

            Inf_ElectronicInvoice_Update_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Update_Svc>();
                lngRes = service.SaveRegisterChargeType(dtInput, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Update_Svc.SaveRegisterChargeType操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        #endregion
        /// <summary>
        /// 获取银行信息
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long GetPayType(out DataTable dt)
        {
            // The result table comes from the query service's GetPayType, with the global value as
            // its only filter.
            dt = null;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                lngRes = service.GetPayType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetPayType操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 保存支付类型信息
        /// </summary>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public long SavePayType(DataTable dtInput)
        {
            // Writes the given table through SavePayType; -1 also results when the proxy cannot be
            // created.
            long lngRes = -1;

            Inf_ElectronicInvoice_Update_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Update_Svc>();
                lngRes = service.SavePayType(dtInput, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Update_Svc.SavePayType操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 通过处方号获取医保结算信息
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <param name="insData"></param>
        /// <returns></returns>
        public long GetInsOpdChargeData(string p_strRecipeID, out InsChargeData insData)
        {
            // insData stays null when the call fails or when no row comes back.
            insData = null;

            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // A local table is needed because the service returns rows, which are converted
                // into InsChargeData below instead of being handed to the caller.
                DataTable dt;
                // lngRes is set before any mapping. If a later column read throws, the service's
                // code is still returned while insData may be partly filled.
                lngRes = service.GetInsOpdChargeData(p_strRecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                // Only the first row is used, and any further rows are ignored. With a null or
                // empty table, insData stays null while lngRes keeps the service's value.
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    insData = new InsChargeData();

                    // Each amount column reads DBNull as 0 and otherwise goes through
                    // Convert.ToDecimal. A missing column throws, which the catch block logs.
                    insData.medfee_sumamt = row["medfee_sumamt"] is DBNull ? 0 : Convert.ToDecimal(row["medfee_sumamt"]);
                    insData.hifpPay = row["hifppay"] is DBNull ? 0 : Convert.ToDecimal(row["hifppay"]);
                    insData.ownPay = row["ownpay"] is DBNull ? 0 : Convert.ToDecimal(row["ownpay"]);

                    insData.otherfundPay = row["othpay"] is DBNull ? 0 : Convert.ToDecimal(row["othpay"]);
                    insData.selfCashPay = row["cashpay"] is DBNull ? 0 : Convert.ToDecimal(row["cashpay"]);
                    insData.accountPay = row["acctpay"] is DBNull ? 0 : Convert.ToDecimal(row["acctpay"]);

                    // selfPayAmt is the total minus the fund, other, cash and account parts;
                    // ownPay is read but not subtracted. Example: total 100, hifpPay 60,
                    // otherfundPay 30, selfCashPay 15, accountPay 0 gives 100-60-30-15-0 = -5.
                    insData.selfPayAmt = insData.medfee_sumamt - insData.hifpPay - insData.otherfundPay
                        - insData.selfCashPay - insData.accountPay;

                    // A negative result means the parts exceed the total. The excess is taken from
                    // one fund so that selfPayAmt can be set to 0.
                    if (insData.selfPayAmt < 0)
                    {
                        // In the example wcAmt is 5. Since otherfundPay 30 > 5, selfPayAmt becomes
                        // 0 and otherfundPay becomes 25.
                        decimal wcAmt = Math.Abs(insData.selfPayAmt);
                        // The other fund is tried first. The comparison is strict, so with
                        // otherfundPay exactly equal to wcAmt the code moves on to hifpPay.
                        if (insData.otherfundPay > wcAmt)
                        {
                            insData.selfPayAmt = 0;
                            insData.otherfundPay = insData.otherfundPay - wcAmt;
                        }
                        else if (insData.hifpPay > wcAmt)
                        {
                            insData.selfPayAmt = 0;
                            insData.hifpPay = insData.hifpPay - wcAmt;
                        }
                    }

                    // ToString turns a DBNull into an empty string, so these text fields are never
                    // null once a row exists.
                    insData.psn_no = row["psn_no"].ToString();
                    insData.insutype = row["insutype"].ToString();
                    insData.setl_id = row["setl_id"].ToString();
                    // The remaining amount columns use the same DBNull-to-0 rule and take no part
                    // in the rebalancing above.
                    insData.cvlserv_pay = row["cvlserv_pay"] is DBNull ? 0 : Convert.ToDecimal(row["cvlserv_pay"]);
                    insData.hifes_pay = row["hifes_pay"] is DBNull ? 0 : Convert.ToDecimal(row["hifes_pay"]);
                    insData.hifmi_pay = row["hifmi_pay"] is DBNull ? 0 : Convert.ToDecimal(row["hifmi_pay"]);

                    insData.hifob_pay = row["hifob_pay"] is DBNull ? 0 : Convert.ToDecimal(row["hifob_pay"]);
                    insData.maf_pay = row["maf_pay"] is DBNull ? 0 : Convert.ToDecimal(row["maf_pay"]);
                    insData.hosp_part_amt = row["hosp_part_amt"] is DBNull ? 0 : Convert.ToDecimal(row["hosp_part_amt"]);

                    insData.oth_pay = row["oth_pay"] is DBNull ? 0 : Convert.ToDecimal(row["oth_pay"]);
                    insData.inscp_scp_amt = row["inscp_scp_amt"] is DBNull ? 0 : Convert.ToDecimal(row["inscp_scp_amt"]);
                    insData.act_pay_dedc = row["act_pay_dedc"] is DBNull ? 0 : Convert.ToDecimal(row["act_pay_dedc"]);

                    insData.preselfpay_amt = row["preselfpay_amt"] is DBNull ? 0 : Convert.ToDecimal(row["preselfpay_amt"]);
                    // blzf is read with the same rule as the other amounts; it is used as it
                    // stands.
                    insData.blzf = row["blzf"] is DBNull ? 0 : Convert.ToDecimal(row["blzf"]);
                    insData.overlmt_selfpay = row["overlmt_selfpay"] is DBNull ? 0 : Convert.ToDecimal(row["overlmt_selfpay"]);
                    insData.pool_prop_selfpay = row["pool_prop_selfpay"] is DBNull ? 0 : Convert.ToDecimal(row["pool_prop_selfpay"]);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetInsOpdChargeData操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 获取收费项目
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long GetChargeItemInfoByID(string itemId, out DataTable dt)
        {
            // Item lookup by itemId together with the global value; dt is null if the call throws
            // before it is assigned.
            dt = null;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                lngRes = service.GetChargeItemInfoByID(itemId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetChargeItemInfoByID操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }

        #region  医疗保险类别
        /// <summary>
        /// 获取医疗保险类别
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long GetZalraNexType(out DataTable dt)
        {
            // Reads the type list with only the global value as input; on failure dt stays null.
            dt = null;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                lngRes = service.GetZalraNexType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetZalraNexType操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 医疗保险类别
        /// </summary>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public long SaveMedCareType(DataTable dtInput)
        {
            // Saves the type table through SaveMedCareType on the update service; the return code
            // is the service's or -1.
            long lngRes = -1;

            Inf_ElectronicInvoice_Update_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Update_Svc>();
                lngRes = service.SaveMedCareType(dtInput, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Update_Svc.SaveMedCareType操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        #endregion
        /// <summary>
        /// 通过sql调数据集
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dtData"></param>
        /// <returns></returns>
        public long GetDataTableBySql(string sql, out System.Data.DataTable dtData)
        {
            // dtData starts null, so a failed call returns no table.
            dtData = null;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // This is the only call here that does not add the global value: the sql text is
                // forwarded as given and runs entirely on the service side.
                lngRes = service.GetDataTableBySql(sql, out dtData);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetDataTableBySql操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 对账查询
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="invoiceBatch"></param>
        /// <param name="invoiceForm"></param>
        /// <param name="dtItemInfo"></param>
        /// <returns></returns>
        public long GetEleInvoiceCheck(string beginTime, string endTime, string invoiceBatch, string invoiceForm, out DataTable dtItemInfo)
        {
            // The time range and the batch and form values are all strings and are passed without
            // parsing; their format is decided by the service.
            dtItemInfo = null;
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // The result table is whatever the query service returns for this range and
                // filter; the wrapper does not post-process it.
                lngRes = service.GetEleInvoiceCheck(beginTime, endTime, invoiceBatch, invoiceForm,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtItemInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.GetEleInvoiceCheck操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 更新电子发票信息
        /// </summary>
        /// <param name="seqid"></param>
        /// <param name="invoiceno"></param>
        /// <returns></returns>
        public long UpdateEleInvoiceType(string seqid, string invoiceno)
        {
            // Despite its name this method calls Inf_ElectronicInvoice_Query_Svc, not the update
            // interface the other writes use.
            long lngRes = -1;

            Inf_ElectronicInvoice_Query_Svc service = null;

            try
            {
                service = clsServiceProxyFactory.Create<Inf_ElectronicInvoice_Query_Svc>();
                // seqid and invoiceno are forwarded with the global value; only the return code
                // reports the outcome.
                lngRes = service.UpdateEleInvoiceType(seqid, invoiceno, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_ElectronicInvoice_Query_Svc.UpdateEleInvoiceType操作异常，" + ex.Message);
            }
            finally
            {
                if (service != null)
                    service = null;
            }

            return lngRes;
        }
    }
}
