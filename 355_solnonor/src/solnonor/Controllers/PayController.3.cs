/*
 * Builds the prescription fee payment page for WeChat JSAPI payment. It reads the visit
 * identifiers, recipe list, coupons and points flag from the request, gets the payer's openid
 * through JsApiPay, then gets an order number and the amounts through clsCtl_VirtualPatient.
 * Failures are reported through ViewBag.err, and the request values are passed back to the view on
 * both branches.
 */
using System;
using System.Web.Mvc;
using solnonor.Attributes;
using WcfBiz;
using WxPayAPI;

namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {

        #region 阿拉预约号资费支付界面

        [Authentication]
        [ValidateInput(false)]
        public ActionResult Payment()
        {
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strvpid = Request.Params["vpid"].Trim();
            string strhjalririaid = Request.Params["hjalririaid"].Trim();
            string recipelist = Request.Params["recipelist"];
            string couponlist = Request.Params["couponlist"];
            bool usepoints = Request.Params["usepoints"] == "1" ? true : false;
            string customhjalririaid = Request.Params["pCustomHjalririaid"];

            ViewBag.customhjalririaid = customhjalririaid;
            if (string.IsNullOrEmpty(strvpid) || string.IsNullOrEmpty(strhjalririaid) || string.IsNullOrEmpty(recipelist))
            {
                ViewBag.err = "页面传参错误!";
            }
            else
            {
                JsApiPay jsApiPay = new JsApiPay(strhjalririaid, this.HttpContext);
                // The parameters are joined back into one query string for
                // GetOpenidAndAccessToken; usepoints is passed as the raw request value, not the
                // parsed flag.
                string strparams = "vpid=" + strvpid + "&hjalririaid=" + strhjalririaid + "&recipelist=" + recipelist + "&couponlist=" + couponlist + "&usepoints=" + Request.Params["usepoints"] + "&pCustomHjalririaid=" + customhjalririaid;
                jsApiPay.GetOpenidAndAccessToken(strparams);
                jsApiPay.GetEditAddressParameters();
                string openid = jsApiPay.openid;
                ViewBag.ordername = "处方费";
                ViewBag.openid = openid;
                decimal cashcost = 0, totalcost = 0, Hi1Cost = 0, HiCost = 0, Remainder = 0;
                int iallowmore = 0;
                decimal deisountMoney = 0;
                int netWorkID = 0;
                string ordersn = null;
                clsCtl_VirtualPatient virtualPatient = new clsCtl_VirtualPatient(accountId);
                virtualPatient.m_lngGetOrderNo(out ordersn);
                // An empty order number only sets the error; the money calculation still runs, and
                // a failed calculation sets the same message.
                if (string.IsNullOrEmpty(ordersn))
                {
                    ViewBag.err = "获取订单号失败!";
                }
                // A positive return counts as success; netWorkID from this call is reused in the
                // unpaid-total lookup below.
                if (virtualPatient.m_lngCalPayMoneyMergeRecipe(strvpid, strhjalririaid, recipelist, couponlist, usepoints, out iallowmore, out HiCost, out Remainder, out cashcost, out totalcost, out Hi1Cost, out deisountMoney, out netWorkID) > 0)
                {
                    ViewBag.paymoney = cashcost.ToString("F");
                    ViewBag.totalmoney = totalcost.ToString("F");
                    ViewBag.orderno = ordersn;


                    // A non-blank unpaid total replaces both amounts, so "12.5" shows as "12.50"
                    // for pay and total alike; a non-numeric string makes Convert.ToDecimal throw.
                    string noPaydMoney = new clsDcl_Register().GetTotalMoney(strhjalririaid, recipelist, netWorkID);
                    if (!string.IsNullOrWhiteSpace(noPaydMoney))
                    {
                        ViewBag.paymoney = Convert.ToDecimal(noPaydMoney).ToString("F");
                        ViewBag.totalmoney = Convert.ToDecimal(noPaydMoney).ToString("F");
                    }
                }
                else
                {
                    ViewBag.err = "获取订单号失败!";
                }
            }
            ViewBag.vpid = strvpid;
            ViewBag.hjalririaid = strhjalririaid;
            ViewBag.recipelist = recipelist;
            ViewBag.couponlist = couponlist;
            // Any usepoints value other than "1" is sent back as 0.
            ViewBag.usepoints = usepoints ? 1 : 0;
            return View();
        }
        #endregion;


    }
}
