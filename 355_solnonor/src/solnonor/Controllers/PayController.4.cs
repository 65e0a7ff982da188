/*
 * Runs the WeChat JSAPI payment flow for buying a recharge card, and receives the payment result
 * notifications. BuyRechargeOrder builds the order page: it resolves the default patient, gets a
 * fresh order number, loads the card details and the payer's openid, and puts them in ViewBag.
 * That page posts back to AjaxWxPayForBuyRecharge, which checks the fields, re-reads the card
 * price, creates or reuses the local order record, places the unified order, marks the record as
 * pre-paid and returns the JSAPI parameters as JSON. The ResultNotify actions hand incoming
 * notifications to the ResultNotify class and always answer with empty content.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WcfBiz;
using Newtonsoft.Json;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using System.Drawing.Imaging;
using Common.WeChat;
using System.Data;
using solnonor.Attributes;
using WxPayAPI;

namespace solnonor.Controllers
{
	public partial class PayController:Controller
	{
		[Authentication]
		[ValidateInput(false)]
		public ActionResult BuyRechargeOrder()
		{
			// The account id from the cookie scopes every business object created in this action.
			string accountId=HttpContext.Request.Cookies["accountId"].Value;
			string hosptialId=HttpContext.Request.Params["hjalririaId"];
			string moneyId=HttpContext.Request.Params["moneyId"];
			string document="";
			string defaultPatientCardId="";

			if (HttpContext.Request.Cookies["defaultpatient"] != null)
			{
				defaultPatientCardId=HttpContext.Request.Cookies["defaultpatient"].Value;
			}
			clsCtl_Personal Obj_clsCtl_Personal=new clsCtl_Personal(accountId);

			// These defaults say a default patient exists and nothing failed; the branches below
			// overwrite them.
			base.ViewBag.NODefaultPatient=1;//¼æÈÝÇ°¶Ë²»Ðè¸ü¸Ä´úÂë
				base.ViewBag.err=false;//¼æÈÝÇ°¶Ë²»Ðè¸ü¸Ä´úÂë
			
			// The default patient is looked up only when the cookie is empty, and a found id is
			// written back to the cookie so later requests skip the lookup.
			if(string.IsNullOrEmpty(defaultPatientCardId))
			{
				Obj_clsCtl_Personal.m_lngGetDefaultPatient(out document,out defaultPatientCardId);
				
				if(defaultPatientCardId != "")
				{
					Response.Cookies["defaultpatient"].Value=defaultPatientCardId;
				}
				else
				{
					base.ViewBag.NODefaultPatient=0;//¼æÈÝÇ°¶Ë²»Ðè¸ü¸Ä´úÂë
					base.ViewBag.info="还没有设置默认就诊人！";
					// The return link goes to /Recharge/BuyRechargeOrder with the same hjalririaId
					// and moneyId, so the buyer comes back here after setting a default patient.
					ViewBag.rel="patientmanager/index?rel="+HttpUtility.UrlEncode("http://"+Request.Url.Host
                     									+"/Recharge/BuyRechargeOrder?hjalririaId="+hosptialId
                                                        +"&moneyId="+moneyId);
				}
			}


			DataTable hjalririas=null;
			string order_no=null;

			clsCtl_Recharge objRechage=new clsCtl_Recharge(accountId);

			//»ñÈ¡¶©µ¥ºÅ
			if(objRechage.m_lngGetMoneyOrderNo(out order_no)>0)
			{
				DataTable buyMoneyCardTable=null;
				if(objRechage.m_lngGetBuyMoneyCardInfo(moneyId,out buyMoneyCardTable)>0)
				{
					JsApiPay jsApiPay=new JsApiPay(hosptialId,HttpContext);
					// The current moneyId and hjalririaId query values are passed along with the
					// openid lookup.
					jsApiPay.GetOpenidAndAccessToken(string.Format("moneyId={0}&hjalririaId={1}",Request.Params["moneyId"],Request.Params["hjalririaId"]));
					jsApiPay.GetEditAddressParameters();
					string openid=jsApiPay.openid;

					//¹ºÂò³äÖµ¿¨Ö§¸¶ËµÃ÷
					if(buyMoneyCardTable !=null
						&& buyMoneyCardTable.Rows.Count >0)
					{
						DataRow drBuyMoneyCardInfo=buyMoneyCardTable.Rows[0];
						ViewBag.moneyid=drBuyMoneyCardInfo["id_vchr"].ToString();
						ViewBag.hjalririaid=hosptialId;
						ViewBag.descpt=drBuyMoneyCardInfo["descpt_vchr"].ToString();
						ViewBag.ordername=drBuyMoneyCardInfo["title_vchr"].ToString();
						// double.Parse throws if price_dec is not numeric.
						ViewBag.price=double.Parse(drBuyMoneyCardInfo["price_dec"].ToString());
						ViewBag.orderno=order_no;
						ViewBag.openid=openid;
						ViewBag.flag=0;
						// Split uses each newline character on its own, so on a "\r\n" platform
						// the text "a\r\nb" gives "a", "" and "b".
						ViewBag.rules=drBuyMoneyCardInfo["ruledescpt_vchr"].ToString().Split(Environment.NewLine.ToCharArray());
					}

					//»¼ÕßÁÐ±í
					clsCtl_PatientManager objPatientManager=new clsCtl_PatientManager(accountId);
					// The bound patient list is loaded only when the card lookup succeeded.
					objPatientManager.m_lngGetBindPatientList(out hjalririas);
					ViewBag.patientList=hjalririas;
				}
				else
				{
					ViewBag.err=true;
					ViewBag.errinfo="获取订单信息，请重试！";
				}
			}
			else
			{
				ViewBag.err=true;
				ViewBag.errinfo="获取订单信息，请重试！";
			}
			return View();
		}


					/// <summary>
		/// ÔÚÏßÖ§¸¶¹ºÂò³äÖµ¿¨
		/// </summary>
		/// <returns></returns>
		[Authentication]
		[HttpPost]
		[ValidateInput(false)]
		public ActionResult AjaxWxPayForBuyRecharge()
		{
			string accountId=HttpContext.Request.Cookies["accountId"].Value;
			string openid=Request.Form["openid"];
			string total_fee=Request.Form["total_fee"];
			string order_no=Request.Form["order_no"];//·þÎñÆ÷¶©µ¥ºÅ
			string order_name=Request.Form["order_name"];//³äÖµ¿¨Ãû³Æ
			string moneyid=Request.Form["moneyid"];//³äÖµ¿¨id
			string hjalririaid=Request.Form["hjalririaid"].Trim();
			string vpid=Request.Form["vpid"].Trim();
			object ret=null;
			// The trade number sent to WeChat joins the local order number and hjalririaid, e.g.
			// "123" and "0000966" give "123-0000966"; local records use order_no alone.
			string out_trade_no=order_no + "-" + hjalririaid;
			string hosptialMark=Request.Form["pCustomHjalririaid"];
			Log.Error(this.GetType().ToString(),"订单id和医院id"+out_trade_no);
			
			decimal payMoney;
			// A failed TryParse leaves payMoney at 0, so a non-numeric total_fee is also rejected
			// by the payMoney<=0 check.
			decimal.TryParse(total_fee,out payMoney);
			if(string.IsNullOrEmpty(vpid)
				||string.IsNullOrEmpty(openid)
				||string.IsNullOrEmpty(total_fee)
				||string.IsNullOrEmpty(order_no)
				||string.IsNullOrEmpty(hjalririaid)
				||payMoney<=0)
			{
				Log.Error(this.GetType().ToString(),"页面传参出错");
				ret=new{
					errCode=0,
					result=false,
					errMsg="页面传参出错,请返回重试"
				};
				return Json(ret);
			}

			Int64 lngrst=0;
			WcfBiz.clsCtl_Recharge objReCharge=new clsCtl_Recharge(accountId);
			DataTable PayResultDT=null;

			DataTable moneyCardTable=null;
			decimal cardPrice;
			// The amount charged always comes from the card record. total_fee from the form is
			// only checked and is replaced at the next step, so a posted 0.01 for a card priced 50
			// still charges 50.
			if(objReCharge.m_lngGetBuyMoneyCardInfo(moneyid,out moneyCardTable)<=0
				||moneyCardTable==null
				||moneyCardTable.Rows.Count<1
				||!decimal.TryParse(moneyCardTable.Rows[0]["price_dec"].ToString(),out cardPrice)
				||cardPrice<=0)
			{
				Log.Error(this.GetType().ToString(),"获取充值卡价格失败：moneyid:"+moneyid);
				ret=new {
					errCode=0,
					result=false,
					errMsg="下单失败，请返回重试"
				};
				return Json(ret);
			}
			payMoney=cardPrice;

			// An empty result means a new order to be saved. A row with paystatus_int "2" means it
			// was already paid. Rows with any other status fall through and are paid again.
			lngrst=objReCharge.m_lngGetBuyMoneyCardOrderInfo(vpid,order_no,moneyid,hjalririaid,out PayResultDT);
			if(lngrst>0)
			{
				if(PayResultDT !=null
					&& PayResultDT.Rows.Count <1)
				{
					clsCtl_PatientManager objPatientManager=new clsCtl_PatientManager(accountId);
					string paientCardID="";
					// Only the presence of the patient card id is checked here; its value is not
					// used further.
					lngrst=objPatientManager.m_lngGetMyPatientCardId(vpid,hjalririaid,out paientCardID);
					if(lngrst<1 || string.IsNullOrEmpty(paientCardID))
					{
						ret=new
						{
							errCode=0,
							errMsg="下单失败，请返回重试！"
						};
						return Json(ret);
					}

					lngrst=objReCharge.m_lngSaveMoneyCardOrder(vpid, moneyid,hjalririaid,order_no);
					if(lngrst<0)
					{
						// -2 gets its own message, saying the card's hospital has no such patient;
						// every other negative result gets the generic failure message.
						if(lngrst==-2)
						{
							ret=new {
                            errCode=0,
                            result=false,
                            errMsg="下单失败，充值卡所属医院没有该就诊人"
                        };
						}
						else{
							ret=new {
							errCode=0,
							result=false,
							errMsg="下单失败，请返回重试"
						};
						}
					    
					    return Json(ret);
					}
				}
				else if(PayResultDT !=null
					&& PayResultDT.Rows.Count >0
					&& PayResultDT.Rows[0]["paystatus_int"].ToString()=="2")
				{
					ret=new {
						errCode=2,
						result=true,
						errMsg="订单已支付，请勿重复支付！"
					};
					return Json(ret);
				}
			}
			else
			{
				ret=new {
					errCode=0,
					result=false,
					errMsg="下单失败，请返回重试"
				};
				return Json(ret);
			}
			// The amount is rounded to two places and sent in hundredths, e.g. 19.999 becomes
			// 20.00 and then 2000.
			payMoney=Math.Round(payMoney,2);
			string wxJsApiParam="";
			JsApiPay jsApiPay=new JsApiPay(hjalririaid,HttpContext);
			jsApiPay.openid=openid;
			jsApiPay.total_fee= (Convert.ToInt32(payMoney*100));
			jsApiPay.order_no=out_trade_no;
			jsApiPay.order_name=order_name+"-"+hosptialMark;
			try
			{
				// The unified order is placed before the JSAPI parameters are requested, and those
				// parameters are what the page needs to open the payment.
				jsApiPay.GetUnifiedOrderResult(hosptialMark);
				wxJsApiParam=jsApiPay.GetJsApiParameters();
				
				Log.Debug(this.GetType().ToString(),"wxJsApiParam : "+wxJsApiParam);

				//¸üÐÂ¹ºÂò³äÖµ¿¨¶©µ¥Ö§¸¶×´Ì¬Îª-Ô¤Ö§¸¶
				lngrst=objReCharge.m_lngUpdateMoneyCardOrder(order_no, vpid, hjalririaid, moneyid, 1, "", "", "0","");
				if(lngrst<0)
				{
					Log.Error(this.GetType().ToString(),string.Format("购买充值卡支付状态修改失败：order_no:{0},phone:{1},moneyid:{2},strvpid:{3},paystatus:{4}",order_no,accountId,moneyid,vpid,"预支付"));
					throw new Exception("购买充值卡支付状态修改失败!");
				}
			}
			catch(Exception ex)
			{
				Log.Error(this.GetType().ToString(),ex.ToString());
				ret=new {
					errCode=0,
					result=false,
					errMsg="下单失败，请返回重试"
				};
				return Json(ret);
			}

			// On success errCode is 1 and errMsg carries the JSAPI parameter string, not an error
			// text.
			ret=new {
				errCode=1,
				result=true,
				errMsg=wxJsApiParam
			};
			return Json(ret);
		}


		/// <summary>
		/// Takes the id that selects the payment setup from the customhjalririaid query value.
		/// Exceptions from ProcessNotify are logged and not rethrown, so every notification gets
		/// the same empty reply.
		/// </summary>
		public ActionResult ResultNotify()
		{
			//¿ÉÊ¹ÓÃÆÕÍ¨ÈÕÖ¾
			wxcommon.m_mthWriteLog("进入ResultNotify","","");
			wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][URL]{0} ",Request.Url.ToString()),"","");
			try
			{
				string customhjalririaid = Request.QueryString["customhjalririaid"];
				wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][customhjalririaid]{0} ",customhjalririaid),"","");
				ResultNotify resultNotify=new ResultNotify(HttpContext,customhjalririaid);
				resultNotify.ProcessNotify();

			}
			catch(Exception ex)
			{
				wxcommon.m_mthWriteLog(string.Format("[A][Exception][ResultNotify]{0}",ex.ToString()),"","");
				wxcommon.m_mthWriteLog(string.Format("[A][Exception][ResultNotify]{0}",ex.StackTrace),wxcommon.m_strLogFileName("Error"),"");
			}
			finally
			{
				wxcommon.m_mthWriteLog("离开ResultNotify","","");
			}
			// The reply body is always empty; whatever answer ProcessNotify writes to the response
			// comes from that class.
			return Content("");
		}

		/// <summary>
		/// 0000966  ÔÚÏßÖ§¸¶³É¹¦½á¹û»ØÔ
		/// </summary>
		/// <returns></returns>
		public ActionResult ResultNotify0000966()
		{
			//¿ÉÊ¹ÓÃÆÕÍ¨ÈÕÖ¾
			wxcommon.m_mthWriteLog("进入ResultNotify0000966","","");
			wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify0000966][URL]{0} ",Request.Url.ToString()),"","");
			try
			{
				Log.Error("","回调开始"+ Request.Url);
				
				// The id is fixed here, so this endpoint serves notifications that arrive without
				// a customhjalririaid query value.
				string customhjalririaid = "0000966";
				wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify0000966][customhjalririaid]{0} ",customhjalririaid),"","");
				ResultNotify resultNotify=new ResultNotify(HttpContext,customhjalririaid);
				resultNotify.ProcessNotify();

			}
			catch(Exception ex)
			{
				wxcommon.m_mthWriteLog(string.Format("[A][Exception][ResultNotify0000966]{0}",ex.ToString()),"","");
				wxcommon.m_mthWriteLog(string.Format("[A][Exception][ResultNotify0000966]{0}",ex.StackTrace),wxcommon.m_strLogFileName("Error"),"");
			}
			finally
			{
				wxcommon.m_mthWriteLog("离开ResultNotify0000966","","");
			}
			return Content("");
		}
		        

	}
}
