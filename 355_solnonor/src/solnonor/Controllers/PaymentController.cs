/*
 * Serves a payment page and its JSON endpoints for the account whose token is read from the
 * accountId cookie and handed to each WcfBiz helper. Index and AjaxLoadRecipesInfo work out a
 * vpid: either the one in the request, or a default looked up for the account and saved in the
 * defaultpatient cookie. AjaxLoadRecipesInfo then returns unpaid recipes nested by date, by
 * hjalririaid and by recipe. AjaxLoadPayDetail first checks that the chosen recipe ids are still
 * unpaid, then totals them and offers points and coupons; AjaxLoadMyCoupon and
 * AjaxLoadUsableMoneyCard list coupons and cards. PayResult shows an order only when its
 * phone_vchr equals the cookie; each action builds its own helpers, so nothing is shared between
 * requests except cookies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace solnonor.Controllers
{
    public class PaymentController : Controller
    {
        //
        // GET: /Payment/
          [Attributes.Authentication, ValidateInput(false)]
        public ActionResult Index()
        {
            var customhjalririaid = Request.QueryString["customhjalririaid"];
            // An absent or empty customhjalririaid becomes "0", so the view always receives a
            // non-empty string.
            ViewBag.customhjalririaid = string.IsNullOrEmpty(customhjalririaid) ? "0" : customhjalririaid;
            // The account token comes only from the accountId cookie; if that cookie is absent,
            // Request.Cookies returns null and reading .Value throws.
            var clstoken = HttpContext.Request.Cookies["accountId"].Value;
            var Vpid = Request.Params["vpid"];

            var name = "";
            var objPersonal = new WcfBiz.clsCtl_Personal(clstoken);
            ViewBag.IsSetDefault = true;
            // With no vpid in the request, the out parameters overwrite Vpid and name with the
            // account's default entry.
            if (string.IsNullOrEmpty(Vpid)) //没有传入就诊人id  则跳转到自己默认就诊人处
            {
                 objPersonal.m_lngGetDefaultPatient(out name, out Vpid);
                 // An empty Vpid means no default exists; IsSetDefault is set to false so the view
                 // can tell this case apart.
                 if (Vpid != "")
                 {
                     // Response.Cookies creates the cookie if it is missing, so the resolved
                     // default is remembered on the client.
                     HttpContext.Response.Cookies["defaultpatient"].Value = Vpid;
                 }
                 else
                 {
                     ViewBag.IsSetDefault = false;
                 }
            }
            else   //传入就诊人vpid
            {
                 // A vpid from the request is used as given; only its name is fetched, and
                 // IsSetDefault stays true.
                 objPersonal.m_lngGetVPName(Vpid, out name);
            }
          
            ViewBag.strVPId = Vpid;
            ViewBag.strPatientName = name;
            return View();
        }

        [Attributes.Authentication, ValidateInput(false)]
        public ActionResult AjaxLoadRecipesInfo()
        {

            var clstoken = HttpContext.Request.Cookies["accountId"].Value;
            var Vpid = Request.Params["vpid"];

            var name = "";
            object jsondata = null;
            var objPersonal = new WcfBiz.clsCtl_Personal(clstoken);
            // The fallback matches Index, but with no default the action returns state 2 and a url
            // for the client to go to, instead of continuing.
            if(string.IsNullOrEmpty(Vpid))//没有传入就诊人id
            {
                objPersonal.m_lngGetDefaultPatient(out name, out Vpid);
                if (Vpid != "")
                {
                    HttpContext.Response.Cookies["defaultpatient"].Value = Vpid;
                }
                else
                {
                    jsondata = new { state = 2, msg = "还没设置默认就诊人！", url = "/PatientManager/Index" };
                    return Json(jsondata);
                }
            }
         
            DataTable dt = null;
            WcfBiz.clsCtl_VirtualPatient virPatient = new WcfBiz.clsCtl_VirtualPatient(clstoken);
            // A result greater than zero is treated as success; dt can hold several rows for one
            // recipe.
            var result = virPatient.m_lngGetNotPayRecipeList(Vpid, out dt);
            DataTable m_dtCfDetail = null;
            if (result > 0)
            {
                m_dtCfDetail = new DataTable();
                // The dictionary keeps each recipe id once, with the first hjalririaid seen for
                // it, so details are fetched once per recipe; for example, rows R1, R1, R2 give
                // two fetches.
                Dictionary<string, string> m_dic = new Dictionary<string, string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!m_dic.ContainsKey(dt.Rows[i]["outpatrecipeid_chr"].ToString()))
                    {
                        m_dic.Add(dt.Rows[i]["outpatrecipeid_chr"].ToString(), dt.Rows[i]["hjalririaid_chr"].ToString());
                    }
                }
                foreach (var key in m_dic.Keys)
                {
                    DataTable llDt = null;
                    llDt = virPatient.m_mthFillDataByRecipeID(key, m_dic[key]);
                    if (llDt != null && llDt.Rows.Count > 0)
                    {
                        // Merge appends each recipe's detail rows into one table, which the
                        // projection below filters by its id and hjalririaid columns.
                        m_dtCfDetail.Merge(llDt);
                    }
                }

                var dclRegister = new WcfBiz.clsDcl_Register();
                // The nesting is date, then hjalririaid and name, then recipe, then detail items.
                // The query is deferred, so GetTotalMoney runs while Json serializes the result.
                // An empty recipeorgdate_dat gives the empty date key; "yyy" prints a four-digit
                // year such as 2024 in full.
                var jsondatastr = dt.AsEnumerable().GroupBy(t => new
                {
                    datetime = string.IsNullOrEmpty(t["recipeorgdate_dat"].ToString()) ? "" : Convert.ToDateTime(t.Field<DateTime>("recipeorgdate_dat")).ToString("yyy-MM-dd"),
                }).Select(m => new
                {
                    recipeDate = m.Key.datetime,
                    hjalririalist = m.GroupBy(k => new
                    {
                        hjalririaid = k.Field<string>("hjalririaid_chr"),
                        hjalririaname = k.Field<string>("hjalriria_name_chr")
                    }).Select(l => new
                    {
                        hsid = l.Key.hjalririaid,
                        hjalririaname = l.Key.hjalririaname,
                        recipelist = l.Select(r => new
                        {
                            recipeid = r["outpatrecipeid_chr"].ToString(),
                            doctorname = r["doctorname_chr"].ToString(),
                            deptname = r["deptname_vchr"].ToString(),
                            totalsum = dclRegister.GetTotalMoney(l.Key.hjalririaid, r["outpatrecipeid_chr"].ToString(), (m_dtCfDetail == null ? 0 : m_dtCfDetail.AsEnumerable().Where(C => C["id"].ToString() == r["outpatrecipeid_chr"].ToString()).Count())),
                            detailList = (m_dtCfDetail == null || m_dtCfDetail.Rows.Count < 1) ? null : (m_dtCfDetail.AsEnumerable().Where(x => x.Field<string>("hjalririaid") == l.Key.hjalririaid && x.Field<string>("id") == r["outpatrecipeid_chr"].ToString()).Select(y => new
                            {
                                itemname = y.Field<string>("name"), 
                                itemunit = y.Field<string>("unit"),
                                itemprice = y.Field<decimal>("price"),
                                itemnum = y.Field<int>("num"),
                                totalmny = y.Field<decimal>("sum"),
                                discount = y.Field<decimal>("discount")
                            }))
                        })
                    })
                });
                // state 1 carries the resolved vpid and name, so the client learns which default
                // was used.
                jsondata = new { state = 1, personalid = Vpid, personal = name, hjalririalist = jsondatastr };
            }
            else
            {
                jsondata = new { state = 0, msg = "查询出错了！" };
            }
            return Json(jsondata);
        }

        [Attributes.Authentication, ValidateInput(false)]
        public ActionResult AjaxLoadPayDetail()
        {
            object jsondata = null;
            DataTable recipelist = null;
         
            var clstoken = HttpContext.Request.Cookies["accountId"].Value;
            // Each of these parameters is required, because Trim is called on the raw value;
            // params is a comma-separated list of recipe ids.
            var vpid = Request.Params["vpid"].Trim();
            var hsid = Request.Params["hsid"].Trim();
            var ids = Request.Params["params"].Trim().Split(',');
            bool flag, isOpentPayment;
            var clsPay = new WcfBiz.clsCtl_Pay();
            // The two flags are returned unchanged to the client as isZF and pzf.
            clsPay.m_intCheckHjalririaPointAndCouponStatus(hsid, out flag, out isOpentPayment);
            WcfBiz.clsCtl_VirtualPatient virPatient = new WcfBiz.clsCtl_VirtualPatient(clstoken);
            // The unpaid list is fetched again so the ids the client sends are checked against
            // current data, not against the list the page loaded earlier.
            var result = virPatient.m_lngGetNotPayRecipeList(vpid, out recipelist);
            if (result > 0)
            {
                List<string> recipeidlist = new List<string>();
                for (int i = 0; i < recipelist.Rows.Count;i++ )
                {
                    var recipeid = recipelist.Rows[i]["outpatrecipeid_chr"].ToString();
                    recipeidlist.Add(recipeid);
                }
                // If any requested id is no longer unpaid, the action stops with state 0 and asks
                // the client to refresh.
                foreach(var item in ids)
                {
                    if(!recipeidlist.Contains(item))
                    {
                        jsondata = new {state=0,msg="信息已经过期，刷新后重试！"};
                        return Json(jsondata);
                    }
                }


                DataTable m_dtCfDetail = new DataTable();
                var m_dtCoupon = new DataTable();
                decimal seriesSumprice = 0;
                var dclRegister = new WcfBiz.clsDcl_Register();
                // Each recipe adds GetTotalMoney's value to the total when that string is
                // non-blank, and otherwise the sum of its discount column. For example, R1
                // returning "120.50" plus R2 returning blank with discounts 30 and 20 gives
                // 170.50.
                foreach (var id in ids)
                {
                    DataTable recDt = null;
                    recDt = virPatient.m_mthFillDataByRecipeID(id, hsid);
                    if (recDt != null && recDt.Rows.Count > 0)
                    {
                        m_dtCfDetail.Merge(recDt);
                        var totalMoney = dclRegister.GetTotalMoney(hsid, id, recDt.Rows.Count);
                        if(!string.IsNullOrWhiteSpace(totalMoney))
                        {
                            seriesSumprice = seriesSumprice + Convert.ToDecimal(totalMoney);
                        }
                        else
                        {
                            seriesSumprice = seriesSumprice + recDt.AsEnumerable().Sum(s => s.Field<decimal>("discount"));
                        }
                    }
                }
                decimal hosKeepMny, hosonceMaxpointNum, hoschargepoint;
                // A return value below 1 from either lookup aborts with the generic error, because
                // the point figures below depend on both.
                if (virPatient.m_lngGetPointKAndUplimitAndChargePointByHjalririaId(hsid, out hosKeepMny, out hosonceMaxpointNum, out hoschargepoint) < 1)
                {
                    jsondata = new { state = 0, msg = "查询出错了！" };
                    return Json(jsondata);
                }
                int point = 0;
                if (virPatient.m_lngGetPointByVPIdWithHjalririaId(vpid, hsid, out point) < 1)
                {
                    jsondata = new { state = 0, msg = "查询出错了！" };
                    return Json(jsondata);
                }
               //可用积分
                var usable = point >= hosonceMaxpointNum ? hosonceMaxpointNum : point;
                //可用积分够折多少钱
                var usablemny = usable * hosKeepMny;

                DataTable idDt = null;
                // The return value is ignored; a null or empty idDt simply skips coupons, so
                // m_dtCoupon stays empty and mnyJson is null.
                virPatient.m_lngGetCouponData(vpid, hsid, out idDt);
                var isFirstVisit = false;
                if (idDt != null && idDt.Rows.Count > 0)
                {
                    virPatient.m_lngIsFirstVisit(vpid,hsid,out isFirstVisit);
                    // This sum covers the discount column of every merged recipe, and it is what
                    // type 1 coupons compare against upperlimit_dec.
                    var decTotalMny = m_dtCfDetail.AsEnumerable().Sum(s => s.Field<decimal>("discount"));
                    var isReservedAfterDonation = 0;

                    new WcfBiz.clsCtl_Personal(clstoken).m_lngCheckIsReservedAfterDonation(hsid, out isReservedAfterDonation);
                    // When m_lngCheckIsReservedAfterDonation reports 0, only coupons with
                    // status_int "3" remain candidates.
                    if (isReservedAfterDonation == 0)
                    {
                        idDt = idDt.AsEnumerable().Where(x => x["status_int"].ToString() == "3").AsDataView().ToTable();
                    }

                    // A coupon is kept only if its validity window contains the currenttime date,
                    // compared by day. A blank start checks only the end, a blank end checks only
                    // the start, and both blank means no date limit. Inside the window, type 3 is
                    // always kept and type 1 is kept when the total is at least upperlimit_dec.
                    // Type 2 is kept only on a first visit, and any other type is kept. For
                    // example, a total of 80 against a limit of 100 drops a type 1 coupon.
                    idDt = idDt.AsEnumerable().Where(x => (!(x["validitystarttime_dtm"] == null || x["validitystarttime_dtm"].ToString() == "" ? (x["validityendtime_dtm"] != null && x["validityendtime_dtm"].ToString() != "" ? (DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")), DateTime.Parse(DateTime.Parse(x["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"))) <=0):true): (x["validityendtime_dtm"] == null || x["validityendtime_dtm"].ToString() == "" ? (DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")), DateTime.Parse(DateTime.Parse(x["validitystarttime_dtm"].ToString()).ToString("yyyy-MM-dd"))) >=0) : (DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")),DateTime.Parse(DateTime.Parse(x["validitystarttime_dtm"].ToString()).ToString("yyyy-MM-dd"))) >= 0 && DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")), DateTime.Parse(DateTime.Parse(x["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"))) <= 0))) ? 0 : (x["typeid_int"].ToString() == "3" ? 1 : (x["typeid_int"].ToString() == "1" ? (decTotalMny < decimal.Parse(x["upperlimit_dec"].ToString()) ? 0 : 1) : (x["typeid_int"].ToString() == "2" ? (isFirstVisit == true ? 1 : 0):1)))) == 1).AsDataView().ToTable();
                    
                    m_dtCoupon.Merge(idDt);
                }
                // Details are grouped by hjalririaid. The name is looked up in recipelist through
                // a DataTable filter expression, and [0] needs a matching row to exist. totalmny,
                // point, usable, usablemny and the coupon list are the same values for every
                // group.
                var lst = m_dtCfDetail.AsEnumerable().GroupBy(t => new
                 {
                     hjalririaid=t.Field<string>("hjalririaid")
                 }).Select(m => new
                 {
                     hjalririaid = m.Key.hjalririaid,
                     hjalririaname = recipelist.Select("hjalririaid_chr='"+m.Key.hjalririaid+"'")[0]["hjalriria_name_chr"].ToString(),
                     sum = m.Sum(x=>x.Field<decimal>("sum")),
                     discount = m.Sum(x => x.Field<decimal>("discount")),
                     totalmny=seriesSumprice,
                     recipelist=m.GroupBy(k=>new{
                     id=k.Field<string>("id")
                     
                     }).Select(x=>new{
                        recipeid = x.Key.id,
                     }),
                     point,
                     usable,
                     usablemny,
                     mnyJson = m_dtCoupon.Rows.Count<1?null:m_dtCoupon.AsEnumerable().Select(x => new { relid = x["relid_int"].ToString(), title = x.Field<string>("title_vchr"), denomination = decimal.Parse(x["denomination_dec"].ToString()) })
                     
                 });
              
                // Clients must read the list under the key hjalririaist exactly as it is spelled
                // here.
                jsondata = new { state = 1, isZF = flag, pzf = isOpentPayment, hjalririaist = lst };
            }
            else
            {
                jsondata =new{state=0,msg="查询出错！"};
            }
            return Json(jsondata);
        }

        [Attributes.Authentication, ValidateInput(false)]
        public ActionResult AjaxLoadMyCoupon()
        {
            object jsondata = null;
            var clstoken = HttpContext.Request.Cookies["accountId"].Value;
            var Vpid = Request.Form["vpid"].Trim();
            var hjalririaid = Request.Form["hjalririaid"].Trim();
            // totalmny is later parsed with decimal.Parse, so a non-numeric value throws instead
            // of returning state 0.
            var totalmny = Request.Form["totalmny"].Trim();

            WcfBiz.clsCtl_VirtualPatient virPatient = new WcfBiz.clsCtl_VirtualPatient(clstoken);
            DataTable dt = null;
            if (virPatient.m_lngGetCouponData(Vpid, hjalririaid, out dt) > 0)
            {
                var isFirstVisit = false;
                virPatient.m_lngIsFirstVisit(Vpid, hjalririaid, out isFirstVisit);
                decimal decTotalMny = decimal.Parse(totalmny);
                // Single quotes are doubled because the id is placed inside a quoted literal of
                // the DataTable filter expression. The projection applies the same date window and
                // type rules as AjaxLoadPayDetail, but reports them as type 1 or 0 instead of
                // dropping coupons, so unusable ones are still listed. validityDesc builds an end
                // text, an unlimited text, a start text or a start-to-end range, depending on
                // which dates are present.
                var data = dt.Select("hjalririaid_vchr='"+hjalririaid.Replace("'", "''")+"'").Select(x => new
                {
                    relid = x["relid_int"].ToString(),
                    title = x.Field<string>("title_vchr"),
                    denomination = decimal.Parse(x["denomination_dec"].ToString()),
                    validityDesc = (x["validitystarttime_dtm"] == null || x["validitystarttime_dtm"].ToString() == "" ? (x["validityendtime_dtm"] != null && x["validityendtime_dtm"].ToString() != "") ? Convert.ToDateTime(x["validityendtime_dtm"]).ToString("yyyy/MM/dd") + "结束" : "无限制" : (x["validityendtime_dtm"] == null || x["validityendtime_dtm"].ToString() == "") ? Convert.ToDateTime(x["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "开始" : Convert.ToDateTime(x["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "到" + Convert.ToDateTime(x["validityendtime_dtm"]).ToString("yyyy/MM/dd")),
                    type = !((x["validitystarttime_dtm"] == null || x["validitystarttime_dtm"].ToString() == "") ? (x["validityendtime_dtm"] != null && x["validityendtime_dtm"].ToString() != "")  ? (DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")), DateTime.Parse(DateTime.Parse(x["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"))) <= 0 ? true : false) : true : (x["validityendtime_dtm"] == null || x["validityendtime_dtm"].ToString() == "") ? (DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")), DateTime.Parse(DateTime.Parse(x["validitystarttime_dtm"].ToString()).ToString("yyyy-MM-dd"))) >= 0 ? true : false) : (DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")),DateTime.Parse(DateTime.Parse(x["validitystarttime_dtm"].ToString()).ToString("yyyy-MM-dd"))) >= 0 && DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")), DateTime.Parse(DateTime.Parse(x["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"))) <= 0)) ? 0 : (x["typeid_int"].ToString()=="3" ? 1 : ( x["typeid_int"].ToString()=="1"?(decTotalMny<decimal.Parse(x["upperlimit_dec"].ToString())?0:1):(x["typeid_int"].ToString()=="2"? ( isFirstVisit== true ? 1 : 0):1) )),
                    remark=x.Field<string>("descpt_vchr")
                });
                // isFirstVisit is sent as 1 or 0 rather than as a boolean.
                jsondata = new { state = 1, mnyData = data, isFirstVisit=isFirstVisit==true?1:0 };
            }
            else
            {
                jsondata = new { state = 0, msg = "查询出错了!" };
            }
            return Json(jsondata);
        }
        [Attributes.Authentication, ValidateInput(false)]
        public ActionResult AjaxCheckCardMoney()
        {
            object jsondata = null;
            var clstoken = HttpContext.Request.Cookies["accountId"].Value;
            var Vpid = Request.Form["vpid"].Trim();
            var hjalririaid = Request.Form["hjalririaid"].Trim();
            var cardlist = Request.Form["cardlist"].Trim();
            // An empty card list is answered with result 0 without calling any helper.
            if (string.IsNullOrEmpty(cardlist))
            {
                jsondata = new { state = 1, result = 0 };
                return Json(jsondata);
            }
            var cardarray = cardlist.Split(',');
            if(cardarray.Length<1)
            {
                jsondata = new { state = 1, result = 0 };
                return Json(jsondata);
            }
            var virPatient = new WcfBiz.clsCtl_VirtualPatient(clstoken);
            foreach (var card in cardarray)
            {
                var paras = card.Split('-');
               
            }
            jsondata = new { state = 1, result = 1 };
            return Json(jsondata);
        }


        [Attributes.Authentication, ValidateInput(false)]
        public ActionResult AjaxLoadUsableMoneyCard() 
        {
            object jsondata = null;
            var clstoken = HttpContext.Request.Cookies["accountId"].Value;
            var Vpid = Request.Form["vpid"].Trim();
            var hjalririaid = Request.Form["hjalririaid"].Trim();

            WcfBiz.clsCtl_VirtualPatient virPatient = new WcfBiz.clsCtl_VirtualPatient(clstoken);
            DataTable dt = null;
            // state 1 returns the grouped cards, state 2 means the lookup succeeded but found no
            // rows, and state 0 means the lookup failed.
            if (virPatient.m_lngGetUsableMoneyCard(Vpid, hjalririaid, out dt) > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    // The top-level key includes denomination_dec, so cards of different amounts
                    // for the same person end up in separate groups. Inside each group, cards are
                    // split by type_vchr. The columns must be double for Field<double>, and each
                    // item's amount is rounded to two decimals.
                    var query=dt.AsEnumerable().GroupBy(t => new
                    {
                        vpid = t.Field<string>("virtualpersonalid_vchr"),
                        vpname = t.Field<string>("name_vchr"),
                        denomination_dec=t.Field<double>("denomination_dec")
                    }).Select(m => new
                    {
                        vpid = m.Key.vpid,
                        vpname = m.Key.vpname,
                        denomination_dec=m.Key.denomination_dec,
                        datalist = m.GroupBy(y => new {
                            cardtype = y.Field<string>("type_vchr")
                        }).Select(x => new {
                            cardtype = x.Key.cardtype,
                            datalist = x.Select(l => new {
                                id = l.Field<string>("id_vchr"),
                                title = l.Field<string>("title_vchr"),
                                denomination = Math.Round(l.Field<double>("denomination_dec"),2)
                                
                            })
                        })
                    });
                    jsondata = new { state = 1, data = query };

                }
                else 
                { 
                    jsondata = new { state = 2 ,msg="没有可用充值卡！"};
                }
            }
            else
            {
                jsondata = new { state = 0, msg = "获取充值卡失败!" };
            }
            return Json(jsondata);
        }

        [Attributes.Authentication, ValidateInput(false)]
        public ActionResult PayResult()
        {
            var recipeorderno = Request.Params["orderno"];
            var hsp = Request.Params["hjalririaid"];
            // Unlike the other actions, this helper is built from the hjalririaid parameter rather
            // than from the account token.
            var cmn = new WcfBiz.clsCtl_Common(hsp);
            DataTable dt = null;
            //订单的 phone_vchr 存下单账户ID，只显示本账户的订单
            if (cmn.m_lngGetRecipeOrderPayResult(recipeorderno, hsp, ref dt) > 0 && dt != null && dt.Rows.Count > 0 && dt.Rows[0]["phone_vchr"].ToString() == HttpContext.Request.Cookies["accountId"].Value)
            {
                ViewBag.status = true;
                DataRow dr = dt.Rows[0];
                string recipelist = dr["outpatientrecipelist_vchr"].ToString();
                System.Collections.Generic.List<string> doctornameList = null;
                // The doctor names are joined with commas; TrimEnd removes the trailing separator,
                // so two names give "A,B".
                cmn.m_lngGetRecipeDoctorNameList(recipelist, hsp, ref doctornameList);
                string doctorlist = "";
                foreach (var item in doctornameList)
                {
                    doctorlist += item + ",";
                }
                doctorlist = doctorlist.TrimEnd(',');
                ViewBag.type = dr["title_vchr"].ToString();
                ViewBag.doctorlist = doctorlist;
                ViewBag.date = DateTime.Parse(dr["buytime_dat"].ToString()).ToString("yyyy-MM-dd");
                // The amount shown is paymoney_dec plus usermoneymny_dec, formatted as currency
                // for the current culture; for example, 80 plus 20 shows as 100.00 in that
                // currency.
                ViewBag.paymoney = (decimal.Parse(dr["paymoney_dec"].ToString()) + decimal.Parse(dr["usermoneymny_dec"].ToString())).ToString("C");
                // Point and coupon amounts get a leading "-" so the view shows them as deductions.
                ViewBag.pointmny = "-" + decimal.Parse(dr["pointmoney_dec"].ToString()).ToString("C");
                ViewBag.couponmny = "-" + decimal.Parse(dr["couponmoney_dec"].ToString()).ToString("C");
                ViewBag.discountmoney = decimal.Parse(dr["discountmoney_dec"].ToString()).ToString("C");
                ViewBag.invoiceno = dr["invoiceno_vchr"].ToString();
            }
            else
            {
                // false covers a failed lookup, an empty result and an order placed by another
                // account alike, so the view cannot tell these apart.
                ViewBag.status = false;
            }

            return View();
        }

    }
}
