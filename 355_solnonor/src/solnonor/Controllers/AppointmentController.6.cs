/*
 * Handles the return from paying for a registration order and renders the result page. It reads
 * the account id from the "accountId" cookie and the order number and hjalririaid from the
 * request, then loads the order's payment row. From that row it finds the patient's card, patient
 * details and the doctor plan, and works out the booked slot time. When the payment status marks a
 * refund, it loads the registration record and may overwrite the page fields with cancellation
 * details. Everything is passed to the view through ViewBag, and any exception is logged and still
 * ends in the same view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using WcfBiz;
using Common.WeChat;
using jalmeDor.Opd.ValueObject;
using solnonor.Attributes;
namespace solnonor.Controllers
{
    public partial class AppointmentController : Controller
    {
        //付款返回方法
        [Authentication]
        [ValidateInput(false)]
        public ActionResult RegisterResult()
        {
            // This entry log pairs with the exit log in the finally block, so every request leaves
            // both lines in the log, even when it fails.
            wxcommon.m_mthWriteLog("进入RegisterResult", "", "");

            wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][URL]{0}", Request.Url.ToString()), "", "");

            try
            {
                //获取当前accountId
                HttpCookie strCookieAccountId = HttpContext.Request.Cookies["accountId"];
                // If the cookie is absent, reading Value throws; the catch logs it and the method
                // falls through to the final View() with no ViewBag fields set.
                string strAccountId = strCookieAccountId.Value;
                string strOrderNO = Request.Params["orderno"];
                string strHjalririaID = Request.Params["hjalririaid"];
                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strAccountId]{0} ", strAccountId), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][orderno]{0} ", strOrderNO), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strHjalririaID]{0} ", strHjalririaID), "", "");


                // The same hjalririaid value is passed both to the constructor and to the query
                // below, so both work against one id.
                clsCtl_Common objCtl_Common = new clsCtl_Common(strHjalririaID);
                long lngRes = 0;


                DataTable objDataTable = null;

                // Only the first returned row is used, and only when the call returns a positive
                // code and the table has rows; anything else goes to the "order not found" branch.
                lngRes = objCtl_Common.m_lngGetRegisterOrderPayResult(strOrderNO, strHjalririaID, ref objDataTable);

                // These defaults give the view a Tips and status value on every branch that
                // follows; only the success branch sets status to true.
                ViewBag.Tips = "";
                ViewBag.status = false;
                if (lngRes > 0 && objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    DataRow objDataRow = objDataTable.Rows[0];

                    // Null database values become empty strings, so later comparisons such as the
                    // "-1" check never see DBNull.
                    string strPayStatus = objDataRow["paystatus_int"] == DBNull.Value ? "" : objDataRow["paystatus_int"].ToString();
                    string strRegisterNO = objDataRow["registerno_vchr"] == DBNull.Value ? "" : objDataRow["registerno_vchr"].ToString();
                    string strVPId = objDataRow["virtualpersonalid_vchr"] == DBNull.Value ? "" : objDataRow["virtualpersonalid_vchr"].ToString();
                    string strDoctorPlanId = objDataRow["doctorscheduleid_vchr"] == DBNull.Value ? "" : objDataRow["doctorscheduleid_vchr"].ToString();
                    string strPatientCardId = "";
                    clsCtl_PatientManager clsCtl = new clsCtl_PatientManager(strAccountId);
                    // The card id is found through the virtual personal id from the order row; an
                    // empty or whitespace result sends the request to the "patient identity
                    // failed" branch.
                    lngRes = clsCtl.m_lngGetMyPatientCardId(strVPId, strHjalririaID, out strPatientCardId);
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strPayStatus]{0} ", strPayStatus), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strRegisterNO]{0} ", strRegisterNO), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strVPId]{0} ", strVPId), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strDoctorPlanId]{0} ", strDoctorPlanId), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strPatientCardId]{0} ", strPatientCardId), "", "");
                    if (!String.IsNullOrWhiteSpace(strPatientCardId))
                    {
                        clsCtl_Common clsCtl_Common = new clsCtl_Common(strHjalririaID);
                        jalmeDor.Opd.ValueObject.clsPatient_VO objPatientVO = clsCtl_Common.GetPatientInfoByCardID(strPatientCardId);

                        clsCtl_Registration clsCtl_Reg = new clsCtl_Registration(strHjalririaID);

                        clsOPDoctorPlan_VO objOPDoctorPlan_VO = null;
                        lngRes = clsCtl_Reg.m_lngGetDoctorPlanByPlanId(strDoctorPlanId, ref objOPDoctorPlan_VO);

                        ViewBag.phone = strPatientCardId;
                        ViewBag.patientname = objPatientVO.m_strLASTNAME_VCHR;

                        // A null amount becomes "0" so decimal.Parse always gets a number; the
                        // same string is reused in the refund branch.
                        String strPayMoney = objDataRow["paymoney_dec"] == DBNull.Value ? "0" : objDataRow["paymoney_dec"].ToString();

                        // The "C" format uses the current culture's currency symbol and, in most
                        // cultures, two decimals, so 12.5 displays as a currency string ending in
                        // 12.50.
                        ViewBag.paymoney = decimal.Parse(strPayMoney).ToString("C");
                        ViewBag.no = objDataRow["doctorschedulespantimeno_int"] == DBNull.Value ? "" : objDataRow["doctorschedulespantimeno_int"].ToString();

                        // The type stays "0" unless the column exists and is non-null; only the
                        // value "1" can select the online wording below.
                        string AppointmentType = "0";

                        // Checking Columns.Contains first lets this code run when the result table
                        // has no appointmenttype column, because indexing a missing column would
                        // throw.
                        if (objDataTable.Columns.Contains("appointmenttype") && objDataRow["appointmenttype"] != DBNull.Value)
                            AppointmentType = Convert.ToString(objDataRow["appointmenttype"]);

                        // When no plan is found, the doctor, department, date and time fields stay
                        // unset, and so does the arrival text.
                        if (objOPDoctorPlan_VO != null)
                        {
                            ViewBag.doctorname = objOPDoctorPlan_VO.m_objOPDoctor.strLastName;
                            ViewBag.deptname = objOPDoctorPlan_VO.m_objOPDept.strDeptName;
                            ViewBag.date = objDataRow["registerdate_dat"];

                            // The slot time starts from the plan's date with its start time and
                            // ":00" added, for example plan date 2024-05-06 and start "08:00" give
                            // 08:00:00 on that day.
                            DateTime picktime = DateTime.Parse(objOPDoctorPlan_VO.m_strPlanDate);
                            picktime = DateTime.Parse(picktime.ToString("yyyy-MM-dd") + " " + objOPDoctorPlan_VO.m_strStartTime + ":00");
                            // Each slot number adds (slot - 1) times the interval in minutes: with
                            // slot 3 and interval "10", 08:00 plus 20 minutes gives 08:20. Slot 1
                            // keeps the start time.
                            picktime = picktime.AddMinutes(
                                ((int.Parse(objDataRow["doctorschedulespantimeno_int"].ToString()) - 1) * int.Parse(objOPDoctorPlan_VO.m_strTimeInterval)));
                            String strSubTime = picktime.ToString("HH:mm");
                            ViewBag.time = strSubTime;
                            //线上
                            if (AppointmentType == "1"
                                && objOPDoctorPlan_VO.m_strOnlineView.Contains(strSubTime + "-"))
                            {
                                // The online wording is used only when the type is "1" and the
                                // plan's online view string contains the slot time followed by a
                                // dash, for example "08:20-"; otherwise the arrive-before wording
                                // is used.
                                ViewBag.timeToAddr = strSubTime + "进行视频就诊!";
                            }
                            else
                            {
                                ViewBag.timeToAddr = strSubTime + "前到达诊室!";
                            }

                        }
                        #region 退款
                        // A payment status of "-1" marks a refund; every other value, including an
                        // empty one, goes to the success branch.
                        if (strPayStatus.Equals("-1"))
                        {
                            ViewBag.Tips = "订单已退款";
                            ViewBag.status = false;
                            //退款成功
                            if (!String.IsNullOrWhiteSpace(strRegisterNO)
                                    && !string.IsNullOrWhiteSpace(strHjalririaID))
                            {
                                DataTable objDataTable1 = null;
                                // The full registration record is looked up by the registration
                                // number from the payment row, which supplies names, dates and
                                // payment ids for the cancellation view.
                                lngRes = clsCtl_Reg.m_lngGetRegisterOrderInfoByHjalririaID(strRegisterNO, ref objDataTable1);
                                if (objDataTable1 != null && objDataTable1.Rows.Count > 0)
                                {
                                    DataRow objDataRow1 = objDataTable1.Rows[0];

                                    string strTemp_PatientCardID = objDataRow1["patientcardid_chr"] == DBNull.Value ? "" : objDataRow1["patientcardid_chr"].ToString();
                                    string strTemp_PatientID = objDataRow1["patientid_chr"] == DBNull.Value ? "" : objDataRow1["patientid_chr"].ToString();
                                    string strTemp_PatientName = objDataRow1["patientname"] == DBNull.Value ? "" : objDataRow1["patientname"].ToString();
                                    string strTemp_DeptName = objDataRow1["deptname_vchr"] == DBNull.Value ? "" : objDataRow1["deptname_vchr"].ToString();
                                    string strTemp_DoctorName = objDataRow1["doctorname"] == DBNull.Value ? "" : objDataRow1["doctorname"].ToString();
                                    string strTemp_RegDate = objDataRow1["registerdate_dat"] == DBNull.Value ? "" : objDataRow1["registerdate_dat"].ToString();
                                    string strTemp_RegOp = objDataRow1["registerop_vchr"] == DBNull.Value ? "" : objDataRow1["registerop_vchr"].ToString();
                                    string strTemp_TransactionID = objDataRow1["wxtransactionid_vchr"] == DBNull.Value ? "" : objDataRow1["wxtransactionid_vchr"].ToString();
                                    string strTemp_WXOutTradeNO = objDataRow1["wxouttradeno_vchr"] == DBNull.Value ? "" : objDataRow1["wxouttradeno_vchr"].ToString();
                                    string strTemp_TotalPay = objDataRow1["totalmoney_dec"] == DBNull.Value ? "0" : objDataRow1["totalmoney_dec"].ToString();
                                    string strTemp_WXPay = objDataRow1["weixinpay_dec"] == DBNull.Value ? "0" : objDataRow1["weixinpay_dec"].ToString();

                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_PatientCardID]{0} ", strTemp_PatientCardID), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_PatientID]{0} ", strTemp_PatientID), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_PatientName]{0} ", strTemp_PatientName), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_DeptName]{0} ", strTemp_DeptName), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_DoctorName]{0} ", strTemp_DoctorName), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_RegDate]{0} ", strTemp_RegDate), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_RegOp]{0} ", strTemp_RegOp), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_TransactionID]{0} ", strTemp_TransactionID), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_WXOutTradeNO]{0} ", strTemp_WXOutTradeNO), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_TotalPay]{0} ", strTemp_TotalPay), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterResult][strTemp_WXPay]{0} ", strTemp_WXPay), "", "");

                                    #region 页面输出
                                    // The page fields are overwritten only when the card id in the
                                    // registration record matches the patient's card; otherwise
                                    // the page keeps the earlier values and the "order refunded"
                                    // tip.
                                    if (strPatientCardId == strTemp_PatientCardID)
                                    {
                                        ViewBag.phone = strTemp_PatientCardID;
                                        ViewBag.patientname = strTemp_PatientName;
                                        ViewBag.paymoney = decimal.Parse(strPayMoney).ToString("C");
                                        ViewBag.doctorname = strTemp_DoctorName;
                                        ViewBag.deptname = strTemp_DeptName;
                                        // An empty registration date would make DateTime.Parse
                                        // throw, and the catch would then return the view with
                                        // whatever fields are already set.
                                        ViewBag.date = DateTime.Parse(strTemp_RegDate).ToString("yyyy-MM-dd");
                                        ViewBag.Tips = "预约挂号已经取消";
                                        // This marker, together with the transaction id, tells the
                                        // view to show the cancelled-registration layout.
                                        ViewBag.reg = "CancelRegister";
                                        ViewBag.transactionid = strTemp_TransactionID;
                                    }
                                    #endregion
                                }
                            }

                        }

                        #endregion

                        #region 成功
                        else
                        {
                            // On success, Tips stays the empty string set earlier and only status
                            // becomes true.
                            ViewBag.status = true;


                        }
                        #endregion
                    }
                    else
                    {
                        // This branch is reached when no card id could be found for the order's
                        // virtual personal id.
                        ViewBag.Tips = "获取病人身份信息失败";

                        ViewBag.status = false;
                    }

                }
                else
                {
                    // This covers a non-positive return code, a null table and an empty table
                    // alike.
                    ViewBag.Tips = "没有找到订单信息";

                    ViewBag.status = false;
                }

                return View();
            }
            catch (Exception ex)
            {
                // The full exception text goes to the default log, and the stack trace is written
                // a second time to the log file named for "Error".
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterResult]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterResult]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开RegisterResult", "", "");
            }

            // This is reached only after an exception, so the view may get partly filled or empty
            // ViewBag values.
            return View();
        }
    }
}
