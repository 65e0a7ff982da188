/*
 * Builds the hospital picker data and the reset-password page for a signed-in patient account. The
 * list action reads the account id from cookies and gets the role from the service layer. It
 * splits the role's hospital table into visited and not-visited rows and drops the custom channel
 * hospital from the not-visited rows. It can also narrow both lists to a parent hospital and its
 * children, then returns them as JSON. The reset-password action fills ViewBag from cookies and
 * from the account's bound profile before it renders its view.
 */
using Common;
using Common.WeChat;
using solnonor.Attributes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace solnonor.Controllers
{
    public partial class AccountController : Controller
    {
        /// <summary>
        /// 加载医院下拉框
        /// 凡成功登录的患者可在其登录的医院就诊，此处兼容hub.js 需剥出分中心数据行 
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxLoadHjalririaList()
        {
            object ao = null;
            string strAccountId = string.Empty;

            //账户号须与登录时写入的加密凭据相符，否则按未登录处理
            if (Attributes.AuthenticationAttribute.m_blnIsTicketAccount(System.Web.HttpContext.Current.Request.Cookies))
            {
                // Runs only when the cookie ticket check passes; otherwise the account id stays
                // empty and the service calls below get an empty id.
                strAccountId = System.Web.HttpContext.Current.Request.Cookies["accountId"].Value;
            }

            // An empty form value becomes "0", which means "no custom channel" in the removal loop
            // below.
            string strCustomChannelID = System.Web.HttpContext.Current.Request.Form["pCustomChannelID"] == "" ? "0" : System.Web.HttpContext.Current.Request.Form["pCustomChannelID"];

            string strRole = string.Empty;
            var userCenter = new WcfBiz.clsCtl_Common("");
            //用户的角色按账户从服务端取，不用客户端可改的 accountRole Cookie 值
            if (string.IsNullOrEmpty(strRole))
            {
                // strRole is always empty at this point, so the role is always fetched from the
                // service for the account id.
                userCenter.m_lngGetAccountRole(strAccountId, ref strRole);
            }
            Common.WeChat.wxcommon.WriteLog("AjaxLoadHjalririaList() 加载医院列表1 查询就诊过的医院", "AccountTest");
            DataTable dtVisitedHjalriria = userCenter.GetVisitedHjalririaInfoList(strAccountId);
            Common.WeChat.wxcommon.WriteLog("AjaxLoadHjalririaList() 查询全部医院（本角色可见）", "AccountTest");
            DataTable dt = userCenter.GetHjalririaInfoList(strRole);
            Common.WeChat.wxcommon.WriteLog("AjaxLoadHjalririaList() 查询结束", "AjaxTest");
            // Clone copies only the schema, so dtOther starts empty but can hold rows copied from
            // dt.
            DataTable dtOther = dt.Clone();
            //dt = 全部医院表
            //dtVisitedHjalriria = 已就诊医院表
            //dtOther = 从全部医院表中取出的已就诊医院
            //将已就诊的医院从主表取出 并放在dtOther内
            //操作主DT，从主表里面去掉已就诊的医院信息
            if (dtVisitedHjalriria != null && dtVisitedHjalriria.Rows.Count > 0)
            {
                foreach (DataRow item in dtVisitedHjalriria.Rows)
                {
                    // Only the first match is moved. Because it is then removed from dt, a
                    // hospital listed twice among visited rows is moved once.
                    DataRow[] rows = dt.AsEnumerable().Where(x => x.Field<string>("hjalririaid_chr") == item["hjalririaid_chr"].ToString()).ToArray();
                    if (rows.Any())
                    {
                        // The values are copied into dtOther before the row is removed from dt.
                        // Removing first would detach the row and lose its data.
                        dtOther.Rows.Add(rows[0].ItemArray.ToArray());
                        dt.Rows.Remove(rows[0]);
                    }
                }
                Common.WeChat.wxcommon.WriteLog("AjaxLoadHjalririaList() 已就诊医院列表", "AccountTest");
            }
            else
            {
                Common.WeChat.wxcommon.WriteLog("AjaxLoadHjalririaList() 已就诊医院列表为空", "AccountTest");
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // The loop runs backwards so RemoveAt does not shift rows that have not been
                // checked yet. Only the not-visited table loses the custom channel hospital; a
                // visited one stays in dtOther.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    string hjalriria_code = dt.Rows[i]["hjalririaid_chr"].ToString();
                    if (strCustomChannelID != "0" && hjalriria_code == strCustomChannelID)
                    {
                        dt.Rows.RemoveAt(i);
                    }
                }
                Common.WeChat.wxcommon.WriteLog("AjaxLoadHjalririaList() 未就诊医院列表", "AccountTest");
            }
            else
            {
                Common.WeChat.wxcommon.WriteLog("AjaxLoadHjalririaList() 未就诊医院列表为空", "AccountTest");
            }
            //加入分中心医院
            DataTable result_dt = new DataTable();
            // When parent_hjalririaid is blank, result_dt stays an empty table and no narrowing
            // happens below.
            string hsid = Request.Form["parent_hjalririaid"];
            if (!string.IsNullOrWhiteSpace(hsid))
            {

                var hosCfg = new WcfBiz.clsCtl_HjalririaConfig();
                hosCfg.m_lngGetHjalririaAndChild(hsid, out result_dt);
            }

            List<HjalririaClass> returnObj = new List<HjalririaClass>();

            foreach (DataRow row in dtOther.Rows)
            {
                string cityname = row["address_vchr"].ToString();
                // The city is taken from a comma-separated address only when it has more than
                // three parts. For example, "A,B,C,D" gives "B", while "A,B,C" keeps the whole
                // string.
                if (row["address_vchr"].ToString().IndexOf(",") > 0)
                {
                    string[] addresslist = cityname.Split(',');
                    if (addresslist.Length > 3)
                        cityname = addresslist[1];
                }
                string hjalririaid = row["hjalririaid_chr"].ToString();
                // Narrowing applies only when the parent lookup returned more than one row. With a
                // single row, every visited hospital is kept.
                if (result_dt != null && result_dt.Rows.Count > 1)
                {
                    // The parent table is round-tripped through JSON for every row so that
                    // List.Find can match by hjalririaid_chr.
                    string jsondata = Newtonsoft.Json.JsonConvert.SerializeObject(result_dt);
                    List<HjalririaJTClass> addlist = Newtonsoft.Json.JsonConvert.DeserializeObject<List<HjalririaJTClass>>(jsondata);
                    var result = addlist.Find(x => x.hjalririaid_chr == hjalririaid);
                    if (result != null)
                        returnObj.Add(new HjalririaClass { cityname = cityname, hsid = hjalririaid, hsname = row["hjalriria_name_chr"].ToString() });
                }
                else
                {
                    returnObj.Add(new HjalririaClass { cityname = cityname, hsid = hjalririaid, hsname = row["hjalriria_name_chr"].ToString() });
                }
            }

            List<HjalririaClass> returnOtherObj = new List<HjalririaClass>();

            foreach (DataRow dtHjalriria in dt.Rows)
            {
                string cityname = dtHjalriria["address_vchr"].ToString();
                if (dtHjalriria["address_vchr"].ToString().IndexOf(",") > 0)
                {
                    string[] addresslist = cityname.Split(',');
                    if (addresslist.Length > 3)
                        cityname = addresslist[1];
                }
                Common.WeChat.wxcommon.WriteLog("AjaxLoadHjalririaList() 未就诊医院列表 dtHjalriria=" + dtHjalriria["hjalriria_name_chr"].ToString(), "AccountTest");
                string hjalririaid = dtHjalriria["hjalririaid_chr"].ToString();
                // The same narrowing rule applies to the not-visited list, so both lists are
                // filtered the same way.
                if (result_dt != null && result_dt.Rows.Count > 1)
                {
                    string jsondata = Newtonsoft.Json.JsonConvert.SerializeObject(result_dt);
                    List<HjalririaJTClass> addlist = Newtonsoft.Json.JsonConvert.DeserializeObject<List<HjalririaJTClass>>(jsondata);
                    var result = addlist.Find(x => x.hjalririaid_chr == hjalririaid);
                    if (result != null)
                        returnOtherObj.Add(new HjalririaClass { cityname = cityname, hsid = hjalririaid, hsname = dtHjalriria["hjalriria_name_chr"].ToString() });
                }
                else
                {
                    returnOtherObj.Add(new HjalririaClass { cityname = cityname, hsid = hjalririaid, hsname = dtHjalriria["hjalriria_name_chr"].ToString() });
                }
            };


            // Only the visited list is sorted by hospital id; the other list keeps the order the
            // service returned.
            returnObj = returnObj.OrderBy(x => x.hsid).ToList();

            // success is always 1. A failed service call shows up as empty lists, or as an
            // exception, and not as a success flag of 0.
            ao = new { success = 1, value = returnObj, other = returnOtherObj };

            return Json(ao);
        }

        /// <summary>
        /// 重置密码
        /// </summary>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult ReSetPwd()
        {
            // The accountId and phoneNo cookies must be present. The Authentication attribute is
            // expected to have checked the login before this runs.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;

            ViewBag.phone = HttpContext.Request.Cookies["phoneNo"].Value;

            var wxname = HttpContext.Request.Cookies["wxname"];
            var wximg = HttpContext.Request.Cookies["wximg"];

            //customhjalririaid
            string customhjalririaid = "";

            // The hjalriria cookie takes precedence over customhjalririaid. With neither present,
            // the id stays empty and the default welcome text is used.
            if (HttpContext.Request.Cookies["hjalriria"] != null)
            {
                ViewBag.customhjalririaid = customhjalririaid = HttpContext.Request.Cookies["hjalriria"].Value;
            }
            else if (HttpContext.Request.Cookies["customhjalririaid"] != null)
            {
                ViewBag.customhjalririaid = customhjalririaid = HttpContext.Request.Cookies["customhjalririaid"].Value;
            }

            string strWXName = "";
            string strWXImg = "";
            // ViewBag.WXName, WXImg and welcome are set only when the account has bind info.
            // Otherwise the view gets none of them.
            if (new WcfBiz.clsCtl_Account().GetBindInfoByAccountId(accountId, out strWXName, out strWXImg) > 0)
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AccountIndex][ViewBag.WXName]{0}", strWXName), "", "");
                // The stored name is URL-encoded, so it is decoded as UTF-8 before display.
                ViewBag.WXName = System.Web.HttpUtility.UrlDecode(strWXName, System.Text.Encoding.UTF8);
                // Backslashes become forward slashes so the stored image path can be used as a
                // URL.
                ViewBag.WXImg = strWXImg.Replace("\\", "/");

                if (!string.IsNullOrEmpty(customhjalririaid))
                {
                    // The welcome text is a per-hospital system parameter looked up by code, with
                    // a fixed default when it is missing or empty.
                    string welcome = new WcfBiz.clsCtl_Account().m_strGetSysParamByHjalririaID("9748", customhjalririaid);
                    if (string.IsNullOrEmpty(welcome))
                    {
                        welcome = "欢迎使用尚医云";
                    }
                    ViewBag.welcome = welcome;
                }
                else
                {
                    ViewBag.welcome = "欢迎使用尚医云";
                }
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AccountIndex][ViewBag.WXName]{0}", ViewBag.WXName));
            }

            return View();
        }
    }
}
