/*
 * Builds the payment-result page for a registration order. It reads the account id from a cookie
 * and the order number and hjalririaid from the request, loads that order's pay result, finds the
 * patient card linked to the order's virtual personal id, and fills ViewBag with patient, amount,
 * doctor, department, date and visit time. A pay status of "-1" marks the order as refunded; if
 * the refunded order's card matches, the cancellation details from the registration record replace
 * the plan-based values. Any exception is logged and the view is still returned with whatever
 * ViewBag values were set before it.
 */
using jalmeDor.Opd.ValueObject;
using Newtonsoft.Json;
using solnonor.Attributes;
using Common.WeChat;
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;

namespace solnonor.Controllers
{
    public partial class AppointmentController : Controller
    {
        #region 支付处理

        [Authentication]
        [ValidateInput(false)]//解决HttpRequestValidationException
        public ActionResult RegisterResultAI()
        {
            wxcommon.m_mthWriteLog("进入RegisterResult");
            wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][URL]{0}", Request.Url.ToString()));
            try
            {
                // A missing accountId cookie makes .Value throw before ViewBag.Tips and status are
                // set, so the catch logs it and the view renders with neither value assigned.
                string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
                string orderno = Request.Params["orderno"];
                string strHjalririaID = Request.Params["hjalririaid"];
                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strAccountId]{0} ", strAccountId));
                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][orderno]{0} ", orderno));
                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strHjalririaID]{0} ", strHjalririaID));

                // The same hjalririaid builds the helper and is passed again as an argument to the
                // pay-result query.
                WcfBiz.clsCtl_Common objCommon = new WcfBiz.clsCtl_Common(strHjalririaID);

                long lngRet = 0;

                DataTable dtResult = null;
                // Only a positive return together with at least one row counts as a found order;
                // only the first row is read.
                lngRet = objCommon.m_lngGetRegisterOrderPayResult(orderno, strHjalririaID, ref dtResult);
                ViewBag.Tips = "";
                ViewBag.status = false;
                if (lngRet > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataRow row = dtResult.Rows[0];
                    // DBNull columns become empty strings, so a null pay status is not "-1" and
                    // takes the paid branch further down.
                    string strPayStatus = row["paystatus_int"] == DBNull.Value ? "" : row["paystatus_int"].ToString();
                    string strRegisterNO = row["registerno_vchr"] == DBNull.Value ? "" : row["registerno_vchr"].ToString();

                    string strVPId = row["virtualpersonalid_vchr"] == DBNull.Value ? "" : row["virtualpersonalid_vchr"].ToString();
                    string strDoctorPlanId = row["doctorscheduleid_vchr"] == DBNull.Value ? "" : row["doctorscheduleid_vchr"].ToString();
                    string strPatientCardId = "";
                    // The return code of this lookup is overwritten and never checked; only
                    // whether a non-empty card id came back decides the next branch.
                    lngRet = new WcfBiz.clsCtl_PatientManager(strAccountId).m_lngGetMyPatientCardId(strVPId, strHjalririaID, out strPatientCardId);

                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strPayStatus]{0} ", strPayStatus));
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strRegisterNO]{0} ", strRegisterNO));
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strVPId]{0} ", strVPId));
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strDoctorPlanId]{0} ", strDoctorPlanId));
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strPatientCardId]{0} ", strPatientCardId));

                    if (!string.IsNullOrWhiteSpace(strPatientCardId))
                    {
                        // The patient record is looked up by the card id, and its last-name field
                        // becomes the displayed patient name.
                        clsPatient_VO objPatient = new WcfBiz.clsCtl_Common(strHjalririaID).GetPatientInfoByCardID(strPatientCardId);
                        clsOPDoctorPlan_VO objPlan = null;
                        lngRet = new WcfBiz.clsCtl_Registration(strHjalririaID).m_lngGetDoctorPlanByPlanId(strDoctorPlanId, ref objPlan);
                        // ViewBag.phone is given the patient card id, not a phone column.
                        ViewBag.phone = strPatientCardId;
                        ViewBag.patientname = objPatient.m_strLASTNAME_VCHR;
                        string strTotal = row["totalmoney_dec"] == DBNull.Value ? "0" : row["totalmoney_dec"].ToString();
                        // A null total falls back to "0", and "C" formats it in the current
                        // culture's currency format, so the symbol and decimals follow server
                        // culture.
                        ViewBag.paymoney = decimal.Parse(strTotal).ToString("C");
                        // The slot number stays a string for display and is parsed again below to
                        // work out the time.
                        ViewBag.no = row["doctorschedulespantimeno_int"] == DBNull.Value ? "" : row["doctorschedulespantimeno_int"].ToString();
                        if (objPlan != null)
                        {
                            ViewBag.doctorname = objPlan.m_objOPDoctor.strLastName;
                            ViewBag.deptname = objPlan.m_objOPDept.strDeptName;
                            ViewBag.date = DateTime.Parse(objPlan.m_strPlanDate).ToString("yyyy-MM-dd");

                            // Visit time is the plan start time plus (slot number - 1) times the
                            // plan interval in minutes, so slot 1 begins exactly at the start
                            // time.
                            DateTime temptime = DateTime.Parse(objPlan.m_strPlanDate);
                            // The start time is expected as "HH:mm"; ":00" adds seconds so the
                            // date string can be parsed. For example, start "08:00", interval "10"
                            // and slot 3 give 08:00 + 2 × 10 = 08:20.
                            temptime = DateTime.Parse(temptime.ToString("yyyy-MM-dd") + ' ' + objPlan.m_strStartTime + ":00");
                            // A null slot column becomes an empty string here, which int.Parse
                            // rejects, and the exception goes to the catch.
                            temptime = temptime.AddMinutes((int.Parse(row["doctorschedulespantimeno_int"].ToString()) - 1) * int.Parse(objPlan.m_strTimeInterval));

                            string strOccurtime = temptime.ToString("HH:mm");
                            ViewBag.time = strOccurtime;
                            // A slot counts as an online video visit when the plan's online-view
                            // text contains its start time followed by "-". Otherwise the tip asks
                            // the patient to reach the consulting room before that time.
                            if (!string.IsNullOrEmpty(objPlan.m_strOnlineView) && objPlan.m_strOnlineView.Contains(strOccurtime + "-"))
                                ViewBag.timeToAddr = strOccurtime + "进行视频就诊!";
                            else
                                ViewBag.timeToAddr = strOccurtime + "前到达诊室!";
                        }

                        // "-1" is the only pay status treated as refunded; every other value,
                        // including empty, is shown as paid.
                        if (strPayStatus == "-1")
                        {
                            //已退款
                            ViewBag.Tips = "订单已退款";
                            ViewBag.status = false;
                            // The registration-record lookup needs both the register number from
                            // the pay row and the hjalririaid; without either, only the refund tip
                            // is shown over the plan-based details.
                            if (!string.IsNullOrWhiteSpace(strRegisterNO) && !string.IsNullOrWhiteSpace(strHjalririaID))
                            {
                                WcfBiz.clsCtl_Registration objRegCtl = new WcfBiz.clsCtl_Registration(strHjalririaID);
                                DataTable dt = null;
                                // The return code is not checked here either; the branch depends
                                // only on the table having rows.
                                lngRet = objRegCtl.m_lngGetRegisterOrderInfoByHjalririaID(strRegisterNO, ref dt);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    string strTemp_PatientCardID = dt.Rows[0]["patientcardid_chr"] == DBNull.Value ? "" : dt.Rows[0]["patientcardid_chr"].ToString();
                                    string strTemp_PatientID = dt.Rows[0]["patientid_chr"] == DBNull.Value ? "" : dt.Rows[0]["patientid_chr"].ToString();
                                    string strTemp_PatientName = dt.Rows[0]["patientname"] == DBNull.Value ? "" : dt.Rows[0]["patientname"].ToString();
                                    string strTemp_DeptName = dt.Rows[0]["deptname_vchr"] == DBNull.Value ? "" : dt.Rows[0]["deptname_vchr"].ToString();
                                    string strTemp_DoctorName = dt.Rows[0]["doctorname"] == DBNull.Value ? "" : dt.Rows[0]["doctorname"].ToString();
                                    string strTemp_RegDate = dt.Rows[0]["registerdate_dat"] == DBNull.Value ? "" : dt.Rows[0]["registerdate_dat"].ToString();
                                    string strTemp_RegOp = dt.Rows[0]["registerop_vchr"] == DBNull.Value ? "" : dt.Rows[0]["registerop_vchr"].ToString();
                                    string strTemp_TransactionID = dt.Rows[0]["wxtransactionid_vchr"] == DBNull.Value ? "" : dt.Rows[0]["wxtransactionid_vchr"].ToString();
                                    string strTemp_WXOutTradeNO = dt.Rows[0]["wxouttradeno_vchr"] == DBNull.Value ? "" : dt.Rows[0]["wxouttradeno_vchr"].ToString();
                                    string strTemp_TotalPay = dt.Rows[0]["totalmoney_dec"] == DBNull.Value ? "0" : dt.Rows[0]["totalmoney_dec"].ToString();
                                    string strTemp_WXPay = dt.Rows[0]["weixinpay_dec"] == DBNull.Value ? "0" : dt.Rows[0]["weixinpay_dec"].ToString();

                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_PatientCardID]{0} ", strTemp_PatientCardID));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_PatientID]{0} ", strTemp_PatientID));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_PatientName]{0} ", strTemp_PatientName));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_DeptName]{0} ", strTemp_DeptName));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_DoctorName]{0} ", strTemp_DoctorName));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_RegDate]{0} ", strTemp_RegDate));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_RegOp]{0} ", strTemp_RegOp));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_TransactionID]{0} ", strTemp_TransactionID));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_WXOutTradeNO]{0} ", strTemp_WXOutTradeNO));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_TotalPay]{0} ", strTemp_TotalPay));
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_WXPay]{0} ", strTemp_WXPay));

                                    // Cancellation details replace the plan-based ones only when
                                    // the registration record belongs to the same card as the pay
                                    // result. On a mismatch the page keeps the earlier values with
                                    // the refund tip.
                                    if (strPatientCardId == strTemp_PatientCardID)
                                    {
                                        ViewBag.phone = strTemp_PatientCardID;
                                        ViewBag.patientname = strTemp_PatientName;
                                        // Parsing starts from "0" when the total column is null,
                                        // so the amount shows as zero currency rather than
                                        // failing.
                                        ViewBag.paymoney = decimal.Parse(strTemp_TotalPay).ToString("C");
                                        ViewBag.doctorname = strTemp_DoctorName;
                                        ViewBag.deptname = strTemp_DeptName;
                                        // The registration date string from the record is parsed
                                        // and reduced to the date part; an empty value makes
                                        // DateTime.Parse throw into the catch.
                                        ViewBag.date = DateTime.Parse(strTemp_RegDate).ToString("yyyy-MM-dd");
                                        ViewBag.Tips = "预约挂号已经取消";
                                        // ViewBag.reg and transactionid are set only on this
                                        // cancelled-registration path, so the view sees them only
                                        // for a matching refunded order.
                                        ViewBag.reg = "CancelRegister";
                                        ViewBag.transactionid = strTemp_TransactionID;
                                    }
                                }
                            }
                        }
                        else//付款成功
                        {
                            // Success only sets the status flag; the tip stays the empty string
                            // assigned before the order check.
                            ViewBag.status = true;
                        }
                    }
                    else
                    {
                        // Reached when the order exists but no patient card id could be resolved
                        // from its virtual personal id.
                        ViewBag.Tips = "获取病人身份信息失败";
                        ViewBag.status = false;
                    }
                }
                else
                {
                    // Covers a non-positive return code, a null table, or a table with no rows.
                    ViewBag.Tips = "没有找到订单信息";
                    ViewBag.status = false;
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the default log, and the stack trace goes again
                // to the log file named by m_strLogFileName("Error").
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterResult]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterResult]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                // Runs on success and after a caught exception, so every "进入RegisterResult" entry
                // has a matching exit entry.
                wxcommon.m_mthWriteLog("离开RegisterResult");
            }

            // The default view is always returned, including after an exception, using the ViewBag
            // values assigned up to that point.
            return View();
        }
        #endregion
    }
}
