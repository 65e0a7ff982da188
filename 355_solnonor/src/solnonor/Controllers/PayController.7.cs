/*
 * Builds the registration payment page: the encrypted "params" query value is decrypted into
 * key=value pairs, then the hospital name, a new order number and the doctor's plan are looked up
 * and the registration fee is summed. The fee source depends on whether the account has a default
 * patient and whether that patient has a card at the hospital. Only a card holder is checked for
 * permission and the blacklist. Failures set ViewBag flags and messages rather than redirecting.
 * Every path, including a caught exception, ends in the same view.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using WcfBiz;
using jalmeDor.Ris.ValueObject;
using Common;
using Common.WeChat;
using solnonor.Attributes;


namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {
        #region 挂号支付
        /// <summary>
        /// 挂号支付
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult RegisterAI()
        {
            // This entry log pairs with the leave log in the finally block, so each request is
            // bracketed in the log even when it returns early.
            wxcommon.m_mthWriteLog("进入RegisterAIPay", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][RegisterAIPay][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                // The account id from the cookie keys every controller object built below; if the
                // cookie is absent, reading Value throws and the outer catch logs it before the
                // view is returned.
                string strAccoutId = HttpContext.Request.Cookies["accountId"].Value;
                string madeRegSign = Request.Params["params"];
                // The three flags are reset to "0" before any early return, so the view always
                // finds a defined value for each.
                ViewBag.HasErr = "0";
                ViewBag.IsAllowed = "0";
                ViewBag.HasTypeErr = "0";
                if (string.IsNullOrEmpty(madeRegSign))
                {
                    ViewBag.HasErr = "1";
                    ViewBag.error_info = "传参丢失了";
                    return View();
                }

                #region 解密并解析预约信息
                var dicMadeRegInfoSign = new Dictionary<string, string>();
                try
                {
                    // The decrypted text is split on '&' and only the first eight segments are
                    // read. Fewer than eight segments, a segment without '=', or a repeated key
                    // throws, and the catch turns that into the parse error. Extra segments are
                    // ignored, and anything after a second '=' in a segment is dropped. For
                    // example, "hsid=1&drid=7&…" yields hsid→"1" and drid→"7".
                    String[] arrRegList = DES.DESDecrypt(madeRegSign).Split('&');

                    for (int i = 0; i < 8; i++)
                    {
                        String[] arrReg = arrRegList[i].Split('=');
                        dicMadeRegInfoSign.Add(arrReg[0], arrReg[1]);
                    }
                }
                catch (Exception)
                {
                    ViewBag.HasErr = "1";
                    ViewBag.ErrInfo = "解析参数失败";
                    return View();
                }
                #endregion
                #region 获取挂号病人信息
                // An empty strVPId after the lookup means the account has no default patient,
                // which selects the pricing branch that needs no patient.
                var strVPName = "";
                var strVPId = "";
                //首先取当前健康用户相应的就诊卡ID（即默认的就诊人卡ID）
                new clsCtl_Personal(strAccoutId).m_lngGetDefaultPatient(out strVPName, out strVPId);
                #endregion

                var objHjalririaIP = new clsCtl_VirtualPatient(strAccoutId);

                string strHosptialName = "";
                objHjalririaIP.m_lngGetHosptialName(dicMadeRegInfoSign["hsid"], out strHosptialName);

                var strOrderNo = "";
                // A fresh order number is taken before pricing. Without one the page stops here,
                // because the number is what the payment is later tied to.
                objHjalririaIP.m_lngGetOrderNo(out strOrderNo);
                if (string.IsNullOrEmpty(strOrderNo))
                {
                    ViewBag.HasErr = "1";
                    ViewBag.error_info = "获取订单失败";
                    return View();
                }
                jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO objOpdPlan = null;
                var objCtl_reg = new clsCtl_Registration(dicMadeRegInfoSign["hsid"]);
                // A result below 1 counts as "doctor not found". The plan it fills supplies the
                // plan id, register type, department and doctor for every later step.
                if (objCtl_reg.m_lngGetDoctorPlan(dicMadeRegInfoSign["date"], dicMadeRegInfoSign["period"],
                    dicMadeRegInfoSign["drid"], ref objOpdPlan, "") < 1)
                {
                    ViewBag.HasErr = "1";
                    ViewBag.error_info = "查找医生失败";
                    return View();
                }

                // The fee is accumulated across charge rows; if no rows are returned it stays 0.
                double regMoney = 0;

                if (!string.IsNullOrEmpty(strVPId))
                {
                    var patientCardId = "";
                    // An empty card id means the default patient has no card at this hospital, so
                    // the fee falls back to department pricing without a pay type.
                    new clsCtl_PatientManager(strAccoutId).m_lngGetMyPatientCardId(strVPId, dicMadeRegInfoSign["hsid"], out patientCardId);
                    if (!string.IsNullOrEmpty(patientCardId))
                    {
                        //根据病人ID查询该病人是否允许挂号 是否在黑名单中
                        bool IsAllow = false, blnIsInBlackList = false;
                        long lngRes = objCtl_reg.m_lngVerifyPatientRegAuth(patientCardId, objOpdPlan.m_strOPDrPlanID,
                            dicMadeRegInfoSign["hsid"], ref IsAllow, ref blnIsInBlackList);
                        // Fees are only computed when the patient is both allowed and not
                        // blacklisted; otherwise one of the two type-error messages below is shown
                        // instead.
                        if (IsAllow && !blnIsInBlackList)
                        {
                            ViewBag.IsAllowed = "1";

                            var obPatientInfo = (new WcfBiz.clsCtl_Common(dicMadeRegInfoSign["hsid"])).GetPatientInfoByCardID(patientCardId);
                            if (obPatientInfo != null)
                            {
                                // Charges here depend on the patient's own pay type and the plan's
                                // register type, so the same doctor can cost different amounts for
                                // different patients.
                                jalmeDor.Opd.ValueObject.clsRegisterPay[] voRegPays = objCtl_reg.m_lngGetRegCharge(obPatientInfo.m_strPAYTYPEID_CHR,
                                objOpdPlan.m_objRegisterType.m_strRegisterTypeID);
                                if (voRegPays != null && voRegPays.Length > 0)
                                {
                                    for (int i = 0; i < voRegPays.Length; i++)
                                    {
                                        // Rows named 工本费 are excluded and every other row adds
                                        // amount times discount. For example, rows 10.00×1.0,
                                        // 5.00×0.8 and a 工本费 row give 10 + 4 = 14.
                                        if (voRegPays[i].m_strCHARGENAME_CHR != "工本费")
                                        {
                                            regMoney += voRegPays[i].m_dblPAYMENT_MNY * voRegPays[i].m_fltDISCOUNT_DEC;

                                            wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                                            wxcommon.WriteLog("Register() [regMoney2] Request : " + (voRegPays[i].m_dblPAYMENT_MNY * voRegPays[i].m_fltDISCOUNT_DEC), "PayTest");
                                        }
                                    }
                                }
                                else
                                {
                                    ViewBag.HasErr = "1";
                                    ViewBag.error_info = "缺少费用明细！可能原因：该病人身份已被停用！";
                                    ViewBag.IsAllowed = "0";
                                }
                            }
                        }
                        else if (!IsAllow)
                        {
                            ViewBag.HasTypeErr = "1";
                            ViewBag.TypeErrInfo = "此就诊人已经在此医生挂了号！";
                        }
                        else if (blnIsInBlackList)
                        {
                            ViewBag.HasTypeErr = "1";
                            ViewBag.TypeErrInfo = "您累计超过3次爽约，您的挂号功能已被系统暂停30天！";
                        }
                    }
                    else
                    {
                        // With no card at this hospital there is no pay type, so an empty one is
                        // passed and pricing goes by the plan, doctor and department instead.
                        jalmeDor.Opd.ValueObject.clsRegisterPay[] voRegPays = objCtl_reg.m_lngGetRegChargeByDept_NoPayTypeId(dicMadeRegInfoSign["hsid"], "", objOpdPlan.m_strOPDrPlanID,
                            objOpdPlan.m_objOPDoctor.strEmpID, objOpdPlan.m_objOPDept.strDeptID);
                        if (voRegPays != null && voRegPays.Length > 0)
                        {
                            for (int i = 0; i < voRegPays.Length; i++)
                            {
                                if (voRegPays[i].m_strCHARGENAME_CHR != "工本费")
                                {
                                    regMoney += voRegPays[i].m_dblPAYMENT_MNY * voRegPays[i].m_fltDISCOUNT_DEC;

                                    wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                                    wxcommon.WriteLog("Register() [regMoney2] Request : " + (voRegPays[i].m_dblPAYMENT_MNY * voRegPays[i].m_fltDISCOUNT_DEC), "PayTest");
                                }
                            }
                        }
                        else
                        {
                            ViewBag.HasTypeErr = true;
                            ViewBag.TypeErrInfo = "缺少费用明细！可能原因：该病人身份已被停用！";
                            TempData["IsAllowed"] = "0";
                        }
                    }
                }
                else
                {
                    // This is the same department-based pricing as the no-card case, used when the
                    // account has no default patient at all.
                    jalmeDor.Opd.ValueObject.clsRegisterPay[] voRegPays = objCtl_reg.m_lngGetRegChargeByDept_NoPayTypeId(dicMadeRegInfoSign["hsid"], "", objOpdPlan.m_strOPDrPlanID,
                        objOpdPlan.m_objOPDoctor.strEmpID, objOpdPlan.m_objOPDept.strDeptID);
                    if (voRegPays != null && voRegPays.Length > 0)
                    {
                        for (int i = 0; i < voRegPays.Length; i++)
                        {
                            if (voRegPays[i].m_strCHARGENAME_CHR != "工本费")
                            {
                                regMoney += voRegPays[i].m_dblPAYMENT_MNY * voRegPays[i].m_fltDISCOUNT_DEC;

                                wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                                wxcommon.WriteLog("Register() [regMoney2] Request : " + (voRegPays[i].m_dblPAYMENT_MNY * voRegPays[i].m_fltDISCOUNT_DEC), "PayTest");
                            }
                        }
                    }
                    else
                    {
                        ViewBag.HasTypeErr = true;
                        ViewBag.TypeErrInfo = "缺少费用明细！可能原因：该病人身份已被停用！";
                        TempData["IsAllowed"] = "0";
                    }
                }

                try
                {
                    // A failure anywhere in this block is only logged, so the page still renders
                    // with the order and fee but without an openid. The original encrypted params
                    // string is handed to the openid lookup as a query fragment.
                    var jsApiPay = new WxPayAPI.JsApiPay(dicMadeRegInfoSign["hsid"].ToString(), HttpContext);
                    //调用【网页授权获取用户信息】接口获取用户的openid和access_token
                    jsApiPay.GetOpenidAndAccessToken(string.Format("params={0}", madeRegSign));
                    //获取共享收货地址js函数参数
                    jsApiPay.GetEditAddressParameters();
                    var openId = jsApiPay.openid;
                    ViewBag.ordername = "挂号费";
                    ViewBag.openid = openId;
                }
                catch (Exception)
                {
                    WxPayAPI.Log.Error("PayController", "调用【网页授权获取用户信息】接口获取用户的openid和access_token 失败");
                }

                // "F" formats with two decimals by default, so a total of 14 is shown and logged
                // as "14.00".
                wxcommon.WriteLog("Register() [regMoney3] Request : " + regMoney.ToString("F"), "PayTest");

                ViewBag.orderno = strOrderNo;
                ViewBag.ordername = "挂号费";

                ViewBag.regMoney = regMoney.ToString("F");
                // 挂号用到的信息
                ViewBag.deptname = objOpdPlan.m_objOPDept.strDeptName;
                ViewBag.doctorname = objOpdPlan.m_objOPDoctor.strLastName;
                // DateTime.Parse throws on an unparsable date, and that exception ends up in the
                // outer catch.
                ViewBag.week = Common.DateHelper.DateToWeek(DateTime.Parse(dicMadeRegInfoSign["date"]));
                // The remaining values are echoed back from the decrypted pairs so the view can
                // submit them unchanged with the payment. A key missing from the eight pairs
                // throws KeyNotFoundException at this point.
                ViewBag.VPId = strVPId;
                ViewBag.VPName = strVPName;
                ViewBag.hsid = dicMadeRegInfoSign["hsid"];
                ViewBag.hsname = strHosptialName;
                ViewBag.drid = dicMadeRegInfoSign["drid"];
                ViewBag.date = dicMadeRegInfoSign["date"];
                ViewBag.period = dicMadeRegInfoSign["period"];
                ViewBag.no = dicMadeRegInfoSign["no"];
                ViewBag.spantime = dicMadeRegInfoSign["spantime"];
                ViewBag.rel = Request.Url.ToString();
            }
            catch (Exception ex)
            {
                // The full exception text goes to the default log and the stack trace to the
                // "Error" log file. The view is then returned with whatever ViewBag values were
                // set before the failure.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterAIPay]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterAIPay]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开RegisterAIPay", "", "");
            }

            return View();
        }
        #endregion
    }
}
