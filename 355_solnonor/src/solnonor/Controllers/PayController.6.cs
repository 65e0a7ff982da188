/*
 * Renders the registration-fee payment page. The encrypted `params` query value is decrypted into
 * hospital, doctor, date and period fields, and those fields are used to look up the hospital
 * name, a new order number and the doctor's plan. It then walks the account's bound patients to
 * pick the one allowed to register, and sums the registration fee from that patient's charge
 * items. Next it runs the WeChat JS-API authorization to get the user's openid and stores it once
 * per account and app id. Every result reaches the view through ViewBag; any unexpected exception
 * is only logged, and whatever ViewBag holds at that point is rendered.
 */
using Common.WeChat;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using WxPayAPI;
using Newtonsoft.Json;
using System.Data;
using Common;
using solnonor.Attributes;
using jalmeDor;
using WcfBiz;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.ValueObject;

namespace solnonor.Controllers
{  
    public partial class PayController : Controller
    {
        #region 挂号支付

        /// <summary>
        /// 挂号支付
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.ValidateInputAttribute(false)]
        [Authentication]
        public ActionResult Register()
        {
            // Paired with the exit log in the finally block, so every request leaves both an entry
            // line and an exit line, even when it fails.
            wxcommon.m_mthWriteLog("进入RegisterPay", "", "");
            // The full URL is logged because the encrypted params and the two id spellings read
            // below all come from it.
            wxcommon.m_mthWriteLog(string.Format("[Log][RegisterPay][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                //接收第三方传进来的 cookie ID参数
                string sAccountID = base.HttpContext.Request.Cookies["accountId"].Value;

                //初始化数据
                string tVpName = Request.QueryString["vpid"];//需要被别人关注的 VPId
                // Request.Params also searches form fields, cookies and server variables, not just
                // the query string.
                string sParam = Request.Params["params"];
                // This id is not part of the encrypted block. It is passed on unchanged to the
                // authorization callback, the openid record and the view.
                string sCustomhjalririaid = Request.QueryString["customhjalririaid"];//改版新增
                //有的地方是 amp; 开头的
                string sCustomhjalririaid2 = Request.QueryString["amp;customhjalririaid"];//改版新增
                // Links whose ampersands were HTML-encoded arrive with the literal key
                // "amp;customhjalririaid". That spelling is used only when the plain key is
                // missing or empty.
                sCustomhjalririaid = string.IsNullOrEmpty(sCustomhjalririaid) ? sCustomhjalririaid2 : sCustomhjalririaid;
                wxcommon.m_mthWriteLog(string.Format("[RegisterPay][customhjalririaid2]{0}", sCustomhjalririaid2), "", "");
                string curPageMode = Request.QueryString["curPageMode"];//预约挂号标识

                #region 预约标识
                // A value of "1" is remembered in a cookie for one day. A later request without
                // the flag then still runs in appointment mode; any other value is not stored.
                if (curPageMode == "1")//预约号
                {
                    Response.Cookies["curPageMode"].Value = curPageMode;
                    Response.Cookies["curPageMode"].Expires = DateTime.Now.AddDays(1);
                }
                else if (Request.Cookies["curPageMode"] != null && Request.Cookies["curPageMode"].Value == "1")
                {
                    // The cookie is read only when the query string did not carry "1", so an
                    // explicit query value always takes precedence.
                    curPageMode = Request.Cookies["curPageMode"].Value;
                }
                wxcommon.m_mthWriteLog(string.Format("[RegisterPay][customhjalririaid]{0}", sCustomhjalririaid), "", "");
                wxcommon.m_mthWriteLog(string.Format("[RegisterPay][curPageMode]{0}", curPageMode), "", "");
                #endregion

                // tId starts from vpid but is overwritten by the default-patient lookup below. The
                // vpid value survives only in ViewBag.VPId.
                string tId = "";
                if (!string.IsNullOrWhiteSpace(tVpName))
                {
                    ViewBag.VPId = tId = tVpName;
                }
                else
                {
                    ViewBag.VPId = "";
                }

                ViewBag.VPName = "";
                // The view's error and permission flags start as "0" and are switched to "1" only
                // by the branches below.
                ViewBag.HasErr = "0";
                ViewBag.IsAllowed = "0";
                ViewBag.HasTypeErr = "0";

                //先判断是否丢参
                if (string.IsNullOrEmpty(sParam))
                {
                    ViewBag.HasErr = "1";
                    ViewBag.error_info = "传参丢失了";
                    return View();
                }
                //解密信息
                Dictionary<string, string> dParam = new Dictionary<string, string>();
                try
                {
                    //解密
                    string[] strArr = Common.DES.DESDecrypt(sParam).Split('&');
                    // Only the first eight key=value pairs are read. Fewer than eight pairs, a
                    // pair without '=', or a repeated key throws here. The catch below turns any
                    // of these into the "解析参数失败" page, and the remaining pairs are ignored.
                    for (int i = 0; i < 8; i++)
                    {
                        string[] s = strArr[i].Split('=');
                        dParam.Add(s[0], s[1]);
                    }
                }
                catch (Exception)
                {
                    ViewBag.HasErr = "1";
                    ViewBag.ErrInfo = "解析参数失败";
                    return View();
                }

                //默认病人
                string pName = "";
                // This resets pName and tId to the account's default patient. From here on, a
                // non-empty tId is what enables the per-patient loop below.
                new clsCtl_Personal(sAccountID).m_lngGetDefaultPatient(out pName, out tId);
                //医院
                string hsname = "";
                clsCtl_VirtualPatient ctrl_VirtualPatient = new clsCtl_VirtualPatient(sAccountID);
                ctrl_VirtualPatient.m_lngGetHosptialName(dParam["hsid"], out hsname);

                //订单号
                string orderNo = "";
                // A new order number is requested on every page load. An empty number ends the
                // request with an error page before any fee work is done.
                ctrl_VirtualPatient.m_lngGetOrderNo(out orderNo);

                if (string.IsNullOrEmpty(orderNo))
                {
                    ViewBag.HasErr = "1";
                    ViewBag.error_info = "获取订单失败";
                    return View();
                }

                clsOPDoctorPlan_VO v = null; //医生计划
                clsCtl_Registration ctlDr = new clsCtl_Registration(dParam["hsid"]);
                // A result below 1 means no plan matched the date, period, doctor and department.
                // v stays unusable in that case, so the action returns early.
                if (ctlDr.m_lngGetDoctorPlan(dParam["date"], dParam["period"], dParam["drid"], ref v, dParam["deptid"]) < 1)
                {
                    ViewBag.HasErr = "1";
                    ViewBag.error_info = "查找医生失败";
                    return View();
                }

                // Accumulates the fee as payment × discount over the charge items, leaving out any
                // item named "工本费". For example, items 10.0×1.0 and 5.0×0.8 plus a "工本费" item give
                // 14.0.
                double regMoney = 0;

                //获取病人列表
                clsCtl_PatientManager patientMgr = new clsCtl_PatientManager(sAccountID);
                object ojb_list;
                var ret = patientMgr.m_lngGetBindPatientList(out ojb_list);
                DataTable dt_list = new DataTable();
                if (ret == 1 && ojb_list != null)
                {
                    // The service returns an untyped object, so it is round-tripped through JSON
                    // to get a DataTable. The rows must carry "id" and "name" columns, and a shape
                    // that does not deserialize throws to the outer catch.
                    dt_list = JsonConvert.DeserializeObject<System.Data.DataTable>(JsonConvert.SerializeObject(ojb_list));
                }
                int nAbleToConsulationCount = 0;
                if (!string.IsNullOrEmpty(tId))
                {
                    if (dt_list.Rows.Count > 0)
                    {
                        foreach (DataRow item in dt_list.Rows)
                        {
                            // On the first row the default patient from tId is checked rather than
                            // that row's own patient. Only after a refusal (count > 0) do later
                            // rows supply their own id and name.
                            if (nAbleToConsulationCount > 0)
                            {
                                tId = item["id"].ToString();
                                pName = item["name"].ToString();
                            }

                            string sIDCardNO = "";
                            // The card number is looked up per hospital. An empty number sends the
                            // loop to the department-level charge branch below, without any
                            // permission check.
                            new clsCtl_PatientManager(sAccountID).m_lngGetMyPatientCardId(tId, dParam["hsid"], out sIDCardNO);

                            if (!string.IsNullOrEmpty(sIDCardNO))
                            {
                                bool bIsAllowed = false;
                                bool bIsDenied = false;
                                // Registration proceeds only when the plan allows the card and
                                // does not deny it. Any other combination counts as a refusal and
                                // moves on to the next row.
                                ctlDr.m_lngVerifyPatientRegAuth(sIDCardNO, v.m_strOPDrPlanID, dParam["hsid"], ref bIsAllowed, ref bIsDenied);
                                if (bIsAllowed && !bIsDenied)
                                {
                                    ViewBag.VPId = tId;
                                    ViewBag.VPName = pName;
                                    ViewBag.IsAllowed = "1";
                                    clsPatient_VO vCardInfo = new clsCtl_Common(dParam["hsid"]).GetPatientInfoByCardID(sIDCardNO);
                                    if (vCardInfo != null)
                                    {
                                        // Charges are chosen by the patient's pay type together
                                        // with the plan's register type. If the card info lookup
                                        // returns null, the fee stays 0 while IsAllowed is still
                                        // "1".
                                        clsRegisterPay[] regMonys = ctlDr.m_lngGetRegCharge(vCardInfo.m_strPAYTYPEID_CHR, v.m_objRegisterType.m_strRegisterTypeID);
                                        if (regMonys != null && regMonys.Length > 0)
                                        {
                                            for (int o = 0; o < regMonys.Length; o++)
                                            {
                                                if (regMonys[o].m_strCHARGENAME_CHR != "工本费")
                                                {
                                                    regMoney += regMonys[o].m_dblPAYMENT_MNY * regMonys[o].m_fltDISCOUNT_DEC;
                                                    wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                                                    wxcommon.WriteLog("Register() [regMoney2] Request : " + (regMonys[o].m_dblPAYMENT_MNY * regMonys[o].m_fltDISCOUNT_DEC), "PayTest");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no charge items, the page shows an error and
                                            // IsAllowed is reset. The loop still stops at the
                                            // break below.
                                            ViewBag.HasErr = "1";
                                            ViewBag.error_info = "缺少费用明细！可能原因：该病人身份已被停用！";
                                            ViewBag.IsAllowed = "0";
                                        }
                                    }

                                    // The first allowed patient ends the search, so the fee covers
                                    // exactly one patient.
                                    break;
                                }
                                else
                                {
                                    nAbleToConsulationCount++;
                                }
                            }
                            else
                            {
                                // Without a card number, the fee comes from the department and
                                // doctor plan with an empty pay type. This branch also ends the
                                // loop after one patient.
                                clsRegisterPay[] regMonys = ctlDr.m_lngGetRegChargeByDept_NoPayTypeId(dParam["hsid"], "", v.m_strOPDrPlanID, v.m_objOPDoctor.strEmpID, v.m_objOPDept.strDeptID);
                                if (regMonys != null && regMonys.Length > 0)
                                {
                                    for (int o = 0; o < regMonys.Length; o++)
                                    {
                                        if (regMonys[o].m_strCHARGENAME_CHR != "工本费")
                                        {
                                            regMoney += regMonys[o].m_dblPAYMENT_MNY * regMonys[o].m_fltDISCOUNT_DEC;
                                            wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                                            wxcommon.WriteLog("Register() [regMoney2] Request : " + (regMonys[o].m_dblPAYMENT_MNY * regMonys[o].m_fltDISCOUNT_DEC), "PayTest");
                                        }
                                    }
                                }
                                else
                                {
                                    ViewBag.HasTypeErr = true;
                                    ViewBag.TypeErrInfo = "缺少费用明细！可能原因：该病人身份已被停用！";
                                    TempData["IsAllowed"] = "0";
                                }

                                break;
                            }
                        }
                    }
                }
                else
                {
                    // When no patient id is known at all, the fee is taken from the same
                    // department-level charge lookup as the no-card case.
                    clsRegisterPay[] regMonys = ctlDr.m_lngGetRegChargeByDept_NoPayTypeId(dParam["hsid"], "", v.m_strOPDrPlanID, v.m_objOPDoctor.strEmpID, v.m_objOPDept.strDeptID);
                    if (regMonys != null && regMonys.Length > 0)
                    {
                        for (int o = 0; o < regMonys.Length; o++)
                        {
                            if (regMonys[o].m_strCHARGENAME_CHR != "工本费")
                            {
                                regMoney += regMonys[o].m_dblPAYMENT_MNY * regMonys[o].m_fltDISCOUNT_DEC;
                                wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                                wxcommon.WriteLog("Register() [regMoney2] Request : " + (regMonys[o].m_dblPAYMENT_MNY * regMonys[o].m_fltDISCOUNT_DEC), "PayTest");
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

                // The failures in this block are logged and then ignored, so the page still
                // renders with the fee and order data when authorization fails.
                try
                {
                    //此处获取openid 会导致直跳问题
                    JsApiPay jsApiPay = new JsApiPay(dParam["hsid"].ToString(), HttpContext);
                    wxcommon.m_mthWriteLog(string.Format("[RegisterPay][customhjalririaid]{0}", sCustomhjalririaid), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[RegisterPay][hsid]{0}", dParam["hsid"].ToString()), "", "");
                    // The query is rebuilt from the raw params, the id and the page mode, so the
                    // authorization return carries the same inputs back to this action.
                    jsApiPay.GetOpenidAndAccessToken(String.Format("params={0}&customhjalririaid={1}&curPageMode={2}", sParam, sCustomhjalririaid, curPageMode));//此处回掉页面 比如/FeeIndex/Pay?params=111&cus.....
                    //获取收货地址js函数入口参数,此参数会影响 openid 值 某些情况下设置为无值
                    jsApiPay.GetEditAddressParameters();
                    //获取openid
                    string openId = jsApiPay.openid;
                    wxcommon.m_mthWriteLog(string.Format("[RegisterPay][openid]{0}", openId), "", "");
                    ViewBag.ordername = "挂号费";
                    ViewBag.openid = openId;

                    //添加OpenId到数据库相关
                    try
                    {
                        // Errors while storing the openid are swallowed by the empty catch below.
                        // The payment page is unaffected by them.
                        if (!string.IsNullOrWhiteSpace(sCustomhjalririaid) || sCustomhjalririaid != "0")
                        {
                            clsCtl_HjalririaConfig _ctrl = new clsCtl_HjalririaConfig();
                            clsWechatConfigVO _vc = null;
                            var _lret = _ctrl.m_lngGetWechatConfigByHjalririaID(out _vc, dParam["hsid"].ToString());

                            #region 获取APPID
                            // The app id defaults to the APPID setting and is replaced by the
                            // hospital's own WeChat configuration when one is found. Stored
                            // openids are therefore keyed per app.
                            string _sCorpId = System.Configuration.ConfigurationManager.AppSettings["APPID"];
                            if (_lret > 0 && _vc != null)
                            {
                                _sCorpId = _vc.m_strAppID;
                            }
                            #endregion
                            System.Data.DataTable dtUserOpenId = new DataTable();
                            new clsCtl_Personal(sAccountID).m_lngGetOpenId(sAccountID, _sCorpId, out dtUserOpenId);
                            // A record is saved only when none exists yet for this account and app
                            // id, and only when authorization produced an openid. Existing records
                            // are never updated.
                            if (dtUserOpenId.Rows.Count == 0 && !string.IsNullOrWhiteSpace(openId))
                            {
                                DataTable dt = new DataTable();
                                dt.Columns.Add("accountid");
                                dt.Columns.Add("customhjalririaid");
                                dt.Columns.Add("appid");
                                dt.Columns.Add("openid");
                                DataRow dr = dt.NewRow();
                                dr["accountid"] = sAccountID;
                                dr["customhjalririaid"] = sCustomhjalririaid;
                                dr["appid"] = _sCorpId;
                                dr["openid"] = openId;
                                // The row is added through its ItemArray because dr was created by
                                // NewRow but never attached to the table.
                                dt.Rows.Add(dr.ItemArray);
                                new clsCtl_Personal(sAccountID).m_lngSaveUserOpenId(dt);
                            }
                        }

                    }
                    catch (Exception)
                    { }

                }
                catch (Exception)
                {
                    WxPayAPI.Log.Error("PayController", "调用【网页授权获取用户信息】接口获取用户的openid和access_token 失败");
                    wxcommon.m_mthWriteLog(string.Format("[RegisterPay][调用【网页授权获取用户信息】接口获取用户的openid和access_token 失败]"), "", "");
                }
                // "F" formats with the current culture's default decimal digits, so 14.0 typically
                // becomes "14.00". The same string is sent to the view.
                wxcommon.WriteLog("Register() [regMoney3] Request : " + regMoney.ToString("F"), "PayTest");
                ViewBag.orderno = orderNo;
                // Set again here so the view has the order name even when the authorization block
                // failed before setting it.
                ViewBag.ordername = "挂号费";
                ViewBag.regMoney = regMoney.ToString("F");
                ViewBag.deptname = v.m_objOPDept.strDeptName;
                ViewBag.doctorname = v.m_objOPDoctor.strLastName;
                // DateTime.Parse throws on a malformed date, and that exception goes to the outer
                // catch.
                ViewBag.week = Common.DateHelper.DateToWeek(DateTime.Parse(dParam["date"]));
                // A count of zero means the default patient was accepted or never refused, so the
                // view gets the default patient. After a refusal, VPId keeps the value of the
                // allowed patient, or the earlier vpid or empty string.
                if (nAbleToConsulationCount == 0)
                {
                    ViewBag.VPId = tId;
                    ViewBag.VPName = pName;
                }
                ViewBag.hsid = dParam["hsid"];
                ViewBag.hsname = hsname;
                ViewBag.drid = dParam["drid"];
                ViewBag.date = dParam["date"];
                ViewBag.period = dParam["period"];
                ViewBag.no = dParam["no"];
                ViewBag.spantime = dParam["spantime"];
                // The view receives the current URL, including the encrypted params.
                ViewBag.rel = Request.Url.ToString();
                ViewBag.customhjalririaid = sCustomhjalririaid;
                ViewBag.deptid = dParam["deptid"];
                ViewBag.curPageMode = curPageMode;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the default log and the stack trace goes to the
                // "Error" log file.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterPay]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterPay]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开RegisterPay", "", "");
            }
            // Every path that is not an early return ends here, including exceptions. A failure
            // part-way renders whatever ViewBag already held.
            return View();
        }
        #endregion
    }
}
