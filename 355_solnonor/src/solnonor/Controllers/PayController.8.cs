/*
 * Three authenticated AJAX POST actions for booking a doctor's appointment. Each one follows the
 * same chain: find the patient card the account holds for the vpid at the hsid, load the patient
 * record from that card, load the doctor's plan for the date and period, then run the registration
 * check. AjaxPatientRegAuth stops there and only says whether booking can go on.
 * AjaxLoadRegisterInfo also adds up the fee, and AjaxLoadRegisterPayDetail adds the fee, the
 * coupons that apply and a point deduction. Every action returns JSON with a result code (1
 * success, 0 failure, 4 no card, -4 duplicate or suspension), and each request builds its own
 * WcfBiz objects, so no state is shared.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {
        /// <summary>
        /// 挂号详情页面信息
        /// </summary>
        [Attributes.Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxLoadRegisterInfo()
        {
            // objReturn stays null when the catch block below handles an exception, so the final
            // Json(objReturn) then sends null instead of a result object.
            object objReturn = null;
            Common.WeChat.wxcommon.m_mthWriteLog("进入AjaxLoadRegisterInfo");
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterInfo][URL]{0} ", Request.Url.ToString()));
            try
            {
                // Reading Value throws when the accountId cookie is absent; the exception is
                // caught below, and the client then gets the null response.
                string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
                string strHjalririaId = Request.Form["hsid"];
                string strDoctorId = Request.Form["drid"];
                string strDateRegister = Request.Form["date"];
                string strPeriod = Request.Form["period"];
                string strVpId = Request.Form["vpid"];
                string strDeptId = Request.Form["deptid"];

                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterInfo][strAccountId]{0} ", strAccountId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterInfo][strHjalririaId]{0} ", strHjalririaId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterInfo][strDoctorId]{0} ", strDoctorId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterInfo][strDate]{0} ", strDateRegister));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterInfo][strPeriod]{0} ", strPeriod));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterInfo][strVPId]{0} ", strVpId));

                // deptid is not required; it is passed on to m_lngGetDoctorPlan even when it is
                // null or empty.
                if (String.IsNullOrEmpty(strHjalririaId) || String.IsNullOrEmpty(strDoctorId) || String.IsNullOrEmpty(strDateRegister) || String.IsNullOrEmpty(strPeriod) || String.IsNullOrEmpty(strVpId))
                {
                    objReturn = new { result = 0, msg = "传参丢失" }; //挂号失败
                    return Json(objReturn);
                }

                // The out parameter fills this. Only an empty card id, not the return code, marks
                // the lookup as failed.
                string strPatientCardId = "";

                //查找当前用户在该医院的诊疗卡
                long klg = new WcfBiz.clsCtl_PatientManager(strAccountId).m_lngGetMyPatientCardId(strVpId, strHjalririaId, out strPatientCardId);

                if (string.IsNullOrEmpty(strPatientCardId))
                {
                    // When klg is above 0 but no card id came back, the message asks the person to
                    // register again at this hsid; otherwise the generic lookup failure is sent.
                    // Result 4 tells the client to go to the registration page.
                    objReturn = new { result = 4, msg = klg > 0 ? "非手机号登记的就诊人在不同医院必须再次登记" : "查找诊疗卡号失败！" }; //跳转登记页面
                    return Json(objReturn);
                }


                Common.WeChat.wxcommon.WriteLog("AjaxLoadRegisterInfo() Test [strPatientCardId] select" + strPatientCardId, "PayTest");
                //3.使用诊疗卡号查找病人的基本数据
                WcfBiz.clsCtl_Common objCommonCtl = new WcfBiz.clsCtl_Common(strHjalririaId);
                // The patient record supplies m_strPAYTYPEID_CHR, which the fee query below needs,
                // so a null record ends the request with result 0.
                jalmeDor.Opd.ValueObject.clsPatient_VO objWSPatientVO = objCommonCtl.GetPatientInfoByCardID(strPatientCardId);
                if (objWSPatientVO == null)
                {
                    Common.WeChat.wxcommon.WriteLog("AjaxLoadRegisterInfo() Test [GetPatientInfoByCardID] 找不到病人信息-A", "PatientTest");
                    objReturn = new { result = 0, msg = "找不到病人信息！" }; //挂号失败
                    return Json(objReturn);
                }

                #region 查找医生

                jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO currectDoctorPlanVO = null;
                WcfBiz.clsCtl_Registration objCtlReg = new WcfBiz.clsCtl_Registration(strHjalririaId);
                // klg is reused here. From this point currectDoctorPlanVO is used without a null
                // check, so a return of 1 or more is taken to mean the plan object was filled.
                klg = objCtlReg.m_lngGetDoctorPlan(strDateRegister, strPeriod, strDoctorId, ref currectDoctorPlanVO, strDeptId);
                if (klg < 1)
                {
                    objReturn = new { result = 0, msg = "查找医生失败！" }; //挂号失败
                    return Json(objReturn);
                }
                #endregion 查找医生

                #region 检查此就诊人是否已经挂此医生的号

                bool boolExist = false;
                bool boolNotReg = false;
                // The return value is not checked; only the two ref flags decide what happens
                // next.
                klg = objCtlReg.m_lngVerifyPatientRegAuth(strPatientCardId, currectDoctorPlanVO.m_strOPDrPlanID, strHjalririaId, ref boolExist, ref boolNotReg);
                // A false boolExist returns -4 with the duplicate-booking message. Because this
                // test runs first, a person who is both already booked and suspended sees the
                // duplicate message.
                if (!boolExist)
                {
                    objReturn = new { result = -4, msg = "此就诊人已经在此医生挂了号！" }; //挂号失败
                    return Json(objReturn);
                }
                #endregion 检查此就诊人是否已经挂此医生的号

                #region 检查此就诊人是否累计爽约3次以上，爽约三次以上的暂停30天

                // A true boolNotReg means the no-show suspension applies, and -4 is returned with
                // that message.
                if (boolNotReg)
                {
                    objReturn = new { result = -4, msg = "您累计超过3次爽约，您的挂号功能已被系统暂停30天！" }; //挂号失败
                    return Json(objReturn);
                }

                #endregion 检查此就诊人是否累计爽约3次以上

                #region 查询需要支付的金额

                // The fee lines depend on the patient's pay type and the plan's register type. A
                // null or empty array stops the request with result 0 and no amount.
                jalmeDor.Opd.ValueObject.clsRegisterPay[] arrRegisterPayVO = objCtlReg.m_lngGetRegCharge(objWSPatientVO.m_strPAYTYPEID_CHR, currectDoctorPlanVO.m_objRegisterType.m_strRegisterTypeID);

                // Each line adds payment times discount, and the 工本费 line is skipped. Example:
                // lines of 10.00 at 1.0, 5.00 at 0.5 and 工本费 1.00 give 10 + 2.5 = 12.5.
                double needPayMoney = 0;
                if (arrRegisterPayVO != null && arrRegisterPayVO.Length!=0)
                {
                    for (int i = 0; i < arrRegisterPayVO.Length; i++)
                    {
                        if (arrRegisterPayVO[i].m_strCHARGENAME_CHR != "工本费")
                        {
                            needPayMoney += arrRegisterPayVO[i].m_dblPAYMENT_MNY * arrRegisterPayVO[i].m_fltDISCOUNT_DEC;
                        }
                    }
                }
                else
                {
                    objReturn = new { result = 0, msg = "缺少费用明细！可能原因：该病人身份已被停用！" }; //缺少费用明细
                    return Json(objReturn);
                }
                // Formatting with "F" and parsing back rounds to the current culture's default
                // number of decimal digits; under a two-digit culture 12.3456 becomes 12.35.
                needPayMoney = Convert.ToDouble(needPayMoney.ToString("F"));

                #endregion 查询需要支付的金额

                // On success msg holds the rounded amount as a number, not a text message.
                objReturn = new { result = 1, msg = needPayMoney };//挂号详情信息
            }
            catch (Exception ex)
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadRegisterInfo]{0}", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadRegisterInfo]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // The finally block also runs on every early return inside try, so each exit path
                // logs that the action has ended.
                Common.WeChat.wxcommon.m_mthWriteLog("离开AjaxLoadRegisterInfo");
            }
            return Json(objReturn);
        }



        /// <summary>
        /// 挂号详情支付信息
        /// </summary>
        [Attributes.Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxLoadRegisterPayDetail()
        {
            // As in AjaxLoadRegisterInfo, a caught exception leaves this null and the action
            // returns null JSON.
            object objReturn = null;

            Common.WeChat.wxcommon.m_mthWriteLog("进入AjaxLoadRegisterPayDetail");
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][URL]{0} ", Request.Url.ToString()));
            try
            {
                // regMoney has to be final before the coupon block, because coupons are filtered
                // against it through limitcost_dec.
                double regMoney = 0d;

                string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
                string strHjalririaId = Request.Form["hsid"];
                string strDoctorId = Request.Form["drid"];
                string strDateRegister = Request.Form["date"];
                string strPeriod = Request.Form["period"];
                string strVpId = Request.Form["vpid"];
                // The "no" field is only logged and plays no further part.
                string number=Request.Form["no"];
                string strDeptId = Request.Form["deptid"];

                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][strAccountId]{0} ", strAccountId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][strHjalririaId]{0} ", strHjalririaId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][strDoctorId]{0} ", strDoctorId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][strDate]{0} ", strDateRegister));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][strPeriod]{0} ", strPeriod));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][strNo]{0} ", number));

                // Neither deptid nor no is required here.
                if (String.IsNullOrEmpty(strHjalririaId) || String.IsNullOrEmpty(strDoctorId) || String.IsNullOrEmpty(strDateRegister) || String.IsNullOrEmpty(strPeriod) || String.IsNullOrEmpty(strVpId) || String.IsNullOrEmpty(strVpId))
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxLoadRegisterPayDetail][传参丢失]");
                    objReturn = new { result = 0, msg = "传参丢失" }; //挂号失败
                    return Json(objReturn);
                }

                // virtual_Ctl is scoped to the account and is reused below for the coupon,
                // first-visit, point and name lookups.
                WcfBiz.clsCtl_VirtualPatient virtual_Ctl = new WcfBiz.clsCtl_VirtualPatient(strAccountId);
                string strPatientCardId = "";

                //查找当前用户在该医院的诊疗卡
                long klg = new WcfBiz.clsCtl_PatientManager(strAccountId).m_lngGetMyPatientCardId(strVpId, strHjalririaId, out strPatientCardId);

                if (string.IsNullOrEmpty(strPatientCardId))
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxLoadRegisterPayDetail][查找诊疗卡号失败]");
                    // Unlike AjaxLoadRegisterInfo, the message here does not depend on klg, so
                    // both card-lookup failures look the same to the client.
                    objReturn = new { result = 4, msg = "查找诊疗卡号失败！" }; //挂号失败
                    return Json(objReturn);
                }


                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][strPatientCardId]{0} ", strPatientCardId));
                //3.使用诊疗卡号查找病人的基本数据
                WcfBiz.clsCtl_Common objCommonCtl = new WcfBiz.clsCtl_Common(strHjalririaId);
                jalmeDor.Opd.ValueObject.clsPatient_VO objWSPatientVO = objCommonCtl.GetPatientInfoByCardID(strPatientCardId);
                if (objWSPatientVO == null)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxLoadRegisterPayDetail][找不到病人信息]");
                    objReturn = new { result = 0, msg = "找不到病人信息！" }; //挂号失败
                    return Json(objReturn);
                }

                #region 查找医生

                jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO currectDoctorPlanVO = null;
                WcfBiz.clsCtl_Registration objCtlReg = new WcfBiz.clsCtl_Registration(strHjalririaId);
                // A return below 1 ends the request. Otherwise currectDoctorPlanVO is used
                // directly in the steps that follow.
                if (objCtlReg.m_lngGetDoctorPlan(strDateRegister, strPeriod, strDoctorId, ref currectDoctorPlanVO, strDeptId) < 1)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxLoadRegisterPayDetail][查找医生失败]");
                    objReturn = new { result = 0, msg = "查找医生失败！" }; //挂号失败
                    return Json(objReturn);
                }

                #endregion 查找医生

                #region 检查此就诊人是否已经挂此医生的号

                bool boolExist = false;
                bool boolNotReg = false;
                // As in AjaxLoadRegisterInfo, the return value is ignored and only boolExist and
                // boolNotReg are checked.
                klg = objCtlReg.m_lngVerifyPatientRegAuth(strPatientCardId, currectDoctorPlanVO.m_strOPDrPlanID, strHjalririaId, ref boolExist, ref boolNotReg);
                if (!boolExist)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxLoadRegisterPayDetail][此就诊人已经在此医生挂过号了，不能再挂多号]");
                    objReturn = new { result = -4, msg = "您已经在此医生名下挂了号！" }; //挂号失败
                    return Json(objReturn);
                }
                #endregion 检查此就诊人是否已经挂此医生的号

                #region 检查此就诊人是否累计爽约3次以上，爽约三次以上的暂停30天

                if (boolNotReg)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxLoadRegisterPayDetail][此就诊人已经累计超过3次爽约]");
                    objReturn = new { result = -4, msg = "您累计超过3次爽约，您的挂号功能已被系统暂停30天！" }; //挂号失败
                    return Json(objReturn);
                }
                #endregion 检查此就诊人是否累计爽约3次以上

                #region 查询需要支付的金额

                // Both the patient record and the doctor plan must already be loaded, since this
                // query takes the pay type from one and the register type from the other.
                jalmeDor.Opd.ValueObject.clsRegisterPay[] arrRegisterPayVO = objCtlReg.m_lngGetRegCharge(objWSPatientVO.m_strPAYTYPEID_CHR, currectDoctorPlanVO.m_objRegisterType.m_strRegisterTypeID);
                if (arrRegisterPayVO != null && arrRegisterPayVO.Length != 0)
                {
                    for (int i = 0; i < arrRegisterPayVO.Length; i++)
                    {
                        if (arrRegisterPayVO[i].m_strCHARGENAME_CHR != "工本费")
                        {
                            // Each non-工本费 line adds amount times discount. For example, 20.00 at
                            // 0.8 adds 16.00, and the running total is logged after every line.
                            regMoney += arrRegisterPayVO[i].m_dblPAYMENT_MNY * arrRegisterPayVO[i].m_fltDISCOUNT_DEC;

                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][regMoney][{0}]{1} ", i, regMoney));
                        }
                        else
                        {
                            // The 工本费 line adds nothing, and only its index is logged.
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadRegisterPayDetail][regMoney][{0}][微信端挂号不收取工本费] ", i));
                        }
                    }
                }
                else
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxLoadRegisterPayDetail][缺少费用明细！可能原因：该病人身份已被停用]");
                    objReturn = new { result = 0, msg = "缺少费用明细！可能原因：该病人身份已被停用！" }; //缺少费用明细
                    return Json(objReturn);
                }
                // The amount is rounded here in the same way as in AjaxLoadRegisterInfo, and this
                // rounded value is both the price shown and the coupon threshold.
                regMoney = Convert.ToDouble(regMoney.ToString("F"));

                #endregion 查询需要支付的金额

                #region 新增加的对于优惠卷的查询

                // The status check fills isInOpen and isdb, which are passed unchanged to the
                // client; its return value is not checked.
                bool isInOpen = false, isdb = false;

                (new WcfBiz.clsCtl_Pay()).m_intCheckHjalririaPointAndCouponStatus(strHjalririaId, out isInOpen, out isdb);
                // dtCoupon starts with no columns or rows. Merge later brings in both the schema
                // and the rows that pass the filters, so with no coupons the table stays empty and
                // coupons is sent as null.
                DataTable dtCoupon = new DataTable();

                DataTable dtLucHDCoupon = null;
                // A klg below 1 from the coupon query stops the whole response, even though
                // coupons are optional in the output.
                klg = virtual_Ctl.m_lngGetCouponData(strVpId, strHjalririaId, out dtLucHDCoupon);
                if (klg < 1)
                {
                    objReturn = new { result = 0, msg = "查询出错了！" };
                    return Json(objReturn);
                }
                else
                {
                    // A null or empty coupon table skips the filtering, and dtCoupon stays empty.
                    if (dtLucHDCoupon!=null && dtLucHDCoupon.Rows.Count>0)
                    {
                        var isFirstVisit = false;
                        // isFirstVisit decides below whether rows with status_int "1" are kept.
                        virtual_Ctl.m_lngIsFirstVisit(strVpId, strHjalririaId, out isFirstVisit);

                        // m_lngCheckIsReservedAfterDonation sets isVip, and its return value is
                        // not checked.
                        var isVip = 0;
                        (new WcfBiz.clsCtl_Personal(strAccountId)).m_lngCheckIsReservedAfterDonation(strHjalririaId, out isVip);
                        if (isVip == 0)
                        {
                            // When isVip is 0, only rows with status_int "3" are kept.
                            // AsDataView().ToTable() keeps the columns even when no row passes.
                            dtLucHDCoupon = dtLucHDCoupon.AsEnumerable().Where(x => x["status_int"].ToString() == "3").AsDataView().ToTable();
                        }

                        // A row is kept when (a first visit, or status_int is not "1") and
                        // regMoney is at least limitcost_dec. With regMoney 12.5, a coupon limited
                        // at 20 is dropped and one at 10 is kept.
                        dtLucHDCoupon = dtLucHDCoupon.AsEnumerable().Where(x => {
                            // limitcost_dec is parsed from its text with double.Parse. A DBNull
                            // value turns into an empty string, which throws and ends in the null
                            // response.
                            return (isFirstVisit || x["status_int"].ToString() != "1") && regMoney >= double.Parse(x["limitcost_dec"].ToString());
                        }).AsDataView().ToTable();

                        // dtCoupon is empty at this point, so Merge copies the filtered table's
                        // columns and rows into it.
                        dtCoupon.Merge(dtLucHDCoupon);
                    }
                }

                #endregion

                #region 最终综合汇总
                var pointK = 0m;
                var pointU = 0m;
                var chargePoints = 0m;
                klg=virtual_Ctl.m_lngGetPointKAndUplimitAndChargePointByHjalririaId(strHjalririaId, out pointK,out pointU,out chargePoints);
                if (klg<1)
                {
                    objReturn = new { result = 0, msg = "查询出错了！" };
                    return Json(objReturn);
                }
                var hasPoint = 0;
                // hasPoint is the point balance for this vpid at this hsid. A klg below 1 stops
                // the request.
                klg = virtual_Ctl.m_lngGetPointByVPIdWithHjalririaId(strVpId, strHjalririaId, out hasPoint);
                if (klg < 1)
                {
                    objReturn = new { result = 0, msg = "查询出错了！" };
                    return Json(objReturn);
                }
                // The points used are the smaller of the balance and the cap. Example: a balance
                // of 500 and a cap of 300 give 300, and with pointK 0.01 the deduction is 3.00.
                var chargePoints2 = (hasPoint >= pointU ? pointU : hasPoint);
                // chargePoints2 is decimal because of the mix with pointU, so priceTodeduce is
                // decimal and is not rounded.
                var priceTodeduce = chargePoints2 * pointK;

                var hjalririaName = "";
                // The return of the name lookup is not checked, so hjalririaName may be sent as an
                // empty string.
                klg = virtual_Ctl.m_lngGetHosptialName(strHjalririaId, out hjalririaName);

                // originalPrice and actualPrice are both regMoney; the point deduction and coupons
                // are sent separately and are not subtracted here. The coupon Select is lazy, so
                // its decimal.Parse runs when the JSON is serialized, outside this try block.
                objReturn = new
                {
                    result = 1,
                    isInOpen=isInOpen,
                    isdb=isdb,
                    msg = new
                    {
                        hjalririaId=strHjalririaId,
                        hjalririaName= hjalririaName,
                        originalPrice = regMoney,
                        actualPrice = regMoney,
                        hasPoint=hasPoint,
                        chargePoint=chargePoints2,
                        priceTodeduce= priceTodeduce,
                        coupons = dtCoupon.Rows.Count < 1 ? null : dtCoupon.AsEnumerable().Select(x=> new {
                            couponId=x[ "relid_int"].ToString(),
                            couponName= x.Field<string>("title_vchr"),
                            couponPrice= decimal.Parse(x["denomination_dec"].ToString())
                        })
                    }
                };
                #endregion
                
            }
            catch (Exception ex)
            {
                // Exception logging works as in AjaxLoadRegisterInfo: the full text goes to the
                // default log and the stack trace to the Error log.
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadRegisterPayDetail]{0}", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadRegisterPayDetail]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // Runs on every exit, early returns included.
                Common.WeChat.wxcommon.m_mthWriteLog("离开AjaxLoadRegisterPayDetail");
            }
            return Json(objReturn);
        }



        /// <summary>
        /// 判断是否还可以挂号
        /// </summary>
        [Attributes.Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxPatientRegAuth()
        {
            // A caught exception leaves this null, and the client then gets null JSON instead of a
            // result code.
            object objReturn = null;

            Common.WeChat.wxcommon.m_mthWriteLog("进入AjaxPatientRegAuth");
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPatientRegAuth][URL]{0} ", Request.Url.ToString()));
            try
            {
                // A missing accountId cookie throws here, and the catch block turns that into the
                // null response.
                string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
                string strHjalririaId = Request.Form["hsid"];
                string strDoctorId = Request.Form["drid"];
                string strDateRegister = Request.Form["date"];
                string strPeriod = Request.Form["period"];
                string strVpId = Request.Form["vpid"];
                string strDeptId = Request.Form["deptid"];
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPatientRegAuth][strAccountId]{0} ", strAccountId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPatientRegAuth][strHjalririaId]{0} ", strHjalririaId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPatientRegAuth][strDoctorId]{0} ", strDoctorId));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPatientRegAuth][strDate]{0} ", strDateRegister));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPatientRegAuth][strPeriod]{0} ", strPeriod));
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPatientRegAuth][strVPId]{0} ", strVpId));

                // deptid is optional, as in the other two actions.
                if (String.IsNullOrEmpty(strHjalririaId) || String.IsNullOrEmpty(strDoctorId) || String.IsNullOrEmpty(strDateRegister) || String.IsNullOrEmpty(strPeriod) || String.IsNullOrEmpty(strVpId) || String.IsNullOrEmpty(strVpId))
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxPatientRegAuth][传参丢失]");
                    objReturn = new { result = 0, msg = "传参丢失" }; //挂号失败
                    return Json(objReturn);
                }

                string strPatientCardId = "";

                //查找当前用户在该医院的诊疗卡
                long klg = new WcfBiz.clsCtl_PatientManager(strAccountId).m_lngGetMyPatientCardId(strVpId, strHjalririaId, out strPatientCardId);

                // Result 4 means no card was found; the trailing comment says the client then goes
                // to the registration page.
                if (string.IsNullOrEmpty(strPatientCardId))
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxPatientRegAuth][查找诊疗卡号失败]");
                    objReturn = new { result = 4, msg = "查找诊疗卡号失败！" }; //挂号失败 跳转登记页面
                    return Json(objReturn);
                }

                Common.WeChat.wxcommon.WriteLog("AjaxPatientRegAuth() Test [strPatientCardId] select" + strPatientCardId, "PayTest");
                //3.使用诊疗卡号查找病人的基本数据
                WcfBiz.clsCtl_Common objCommonCtl = new WcfBiz.clsCtl_Common(strHjalririaId);
                // The patient record is loaded only to confirm it exists; none of its fields are
                // read later in this action.
                jalmeDor.Opd.ValueObject.clsPatient_VO objWSPatientVO = objCommonCtl.GetPatientInfoByCardID(strPatientCardId);
                if (objWSPatientVO == null)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxPatientRegAuth][找不到病人信息]");
                    objReturn = new { result = 0, msg = "找不到病人信息！" }; //挂号失败
                    return Json(objReturn);
                }

                #region 再次获取排班信息是否还有票
                // The doctor plan is loaded again at check time, so this check uses the current
                // plan rather than anything the client saw earlier.
                jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO objCurrectDoctorPlanVOAfterCompare = null;
                WcfBiz.clsCtl_Registration objCtlReg = new WcfBiz.clsCtl_Registration(strHjalririaId);
                // A return below 1 stops the request. Otherwise objCurrectDoctorPlanVOAfterCompare
                // is used in the check below without a null test.
                if (objCtlReg.m_lngGetDoctorPlan(strDateRegister, strPeriod, strDoctorId, ref objCurrectDoctorPlanVOAfterCompare, strDeptId) < 1)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxPatientRegAuth][查找医生失败]");
                    objReturn = new { result = 0, msg = "查找医生失败！" }; //挂号失败
                    return Json(objReturn);
                }

                #endregion 再次获取排班信息是否还有票

                #region 检查此就诊人是否已经挂此医生的号

                bool boolExist = false;
                bool boolNotReg = false;
                // The return value is ignored, and the result depends only on the two ref flags.
                klg = objCtlReg.m_lngVerifyPatientRegAuth(strPatientCardId, objCurrectDoctorPlanVOAfterCompare.m_strOPDrPlanID, strHjalririaId, ref boolExist, ref boolNotReg);
                // A false boolExist gives -4 with the already-booked message, and this check comes
                // before the suspension check.
                if (!boolExist)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxPatientRegAuth][此就诊人已经在此医生挂过号了，不能再挂多号]");
                    objReturn = new { result = -4, msg = "您已经在此医生名下挂号！" }; //挂号失败
                    return Json(objReturn);
                }
                #endregion 检查此就诊人是否已经挂此医生的号

                #region 检查此就诊人是否累计爽约3次以上，爽约三次以上的暂停30天

                // A true boolNotReg gives -4 with the suspension message.
                if (boolNotReg)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxPatientRegAuth][此就诊人已经累计超过3次爽约]");
                    objReturn = new { result = -4, msg = "您累计超过3次爽约，您的挂号功能已被系统暂停30天！" }; //挂号失败
                    return Json(objReturn);
                }
                #endregion 检查此就诊人是否累计爽约3次以上

                Common.WeChat.wxcommon.m_mthWriteLog("[Log][AjaxPatientRegAuth][还可以挂号]");
                // Result 1 is returned only when every lookup succeeded and neither flag blocked
                // the booking.
                objReturn = new { result = 1, msg = "还可以挂号" };//还可以挂号
            }
            catch (Exception ex)
            {
                // The full exception text goes to the default log, and the next line writes the
                // stack trace to the Error log.
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxPatientRegAuth]{0}", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxPatientRegAuth]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // Logs the exit on every path, early returns and exceptions included.
                Common.WeChat.wxcommon.m_mthWriteLog("离开AjaxPatientRegAuth");
            }
            return Json(objReturn);
        }

    }
}
