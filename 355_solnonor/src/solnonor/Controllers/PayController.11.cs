/*
 * Calculates a registration fee quote for the signed-in account and returns it as JSON. The
 * request's fields are checked, and the hjalriria's point and coupon settings can override the
 * form. The patient card is then looked up for this account's vpid, followed by the patient, the
 * doctor plan and the registration charges. The charges are summed and passed with the coupons and
 * points to m_lngCalPayMoneyReg. Each failure returns an object with code 0 or 4 and a message;
 * success returns code 1 with FeeQuote.
 */
using System;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using jalmeDor.Opd.ValueObject;
using WcfBiz;
using solnonor.Attributes;
using jalmeDor.Pub.FileProcessingLib;
using Newtonsoft.Json.Linq;
using Common.WeChat;


namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {
        #region AjaxCalRegisterFee
        /// <summary>
        /// AjaxCalRegisterFee
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
       public ActionResult AjaxCalRegisterFee()
        {
            string v_UserID = HttpContext.Request.Cookies["accountId"].Value;
            string v_csvcouponids = Request.Form["couponlist"];
            bool v_blnUsePoints = Request.Form["usepoints"] == "1";
            string v_paymoney = Request.Form["paymoney"];

            string vp_jalmeDor_HJALRIRIA_HSID = Request.Form["hsid"];
            string vp_DOCTORID = Request.Form["drid"];
            string vp_REGTIME_CHR = Request.Form["date"];
            string vp_TIMESLICE_CHR = Request.Form["period"];
            string vp_vpid = Request.Form["vpid"];
            //++20180320,挂号检查点数据和优惠券信息完整性
            string vp_PATIENTID = Request.Form["no"];
            // 预约挂号科室号源
            string vp_DEPT_HSID = Request.Form["deptid"];

            //-----------页面传值检查----------------------
            object v_rec = null;
            // Only vpid, hsid, no and paymoney are required here; drid, date, period and deptid
            // can be empty and still reach the doctor plan lookup.
            if (string.IsNullOrEmpty(vp_vpid) || string.IsNullOrEmpty(vp_jalmeDor_HJALRIRIA_HSID) || string.IsNullOrEmpty(vp_PATIENTID) || string.IsNullOrEmpty(v_paymoney))
            {
                v_rec = new { code = 0, msg = "页面传参出错！" };
                return Json(v_rec);

            }
            decimal v_dcmPaymoney = decimal.Parse(v_paymoney);
            //--------------------------------------------------

            long v_returnValue = 0;
            WcfBiz.clsCtl_Pay v_longCtl_Pay = new WcfBiz.clsCtl_Pay();
            bool v_blnPointEnabled, v_blnCouponEnabled;
            // A hjalriria's settings override the form, so points and coupons the hjalriria
            // disallows are never passed to the calculation.
            v_longCtl_Pay.m_intCheckHjalririaPointAndCouponStatus(vp_jalmeDor_HJALRIRIA_HSID, out v_blnPointEnabled, out v_blnCouponEnabled);
            if (!v_blnPointEnabled)
            {
                v_blnUsePoints = false;
            }
            if (!v_blnCouponEnabled)
            {
                v_csvcouponids = "";
            }

            long v_lngCardID = 0;
            //context_变更：通过从模型中拿的患者ID 隔离跨用户
            string v_CardNo = "";
            // The card lookup is scoped to v_UserID, so a vpid that belongs to another account
            // should yield no card number and the code 4 reply.
            v_lngCardID = new WcfBiz.clsCtl_PatientManager(v_UserID).m_lngGetMyPatientCardId(vp_vpid, vp_jalmeDor_HJALRIRIA_HSID, out v_CardNo);
            if (string.IsNullOrEmpty(v_CardNo))
            {
                v_rec = new { code = 4, msg = "查找诊疗卡号失败！" };
                return Json(v_rec);
            }

            clsPatient_VO v_objPatient = (new WcfBiz.clsCtl_Common(vp_jalmeDor_HJALRIRIA_HSID)).GetPatientInfoByCardID(v_CardNo);

            //0015794: 微信预约挂号界面提示"缺少挂号费用明细！可能原因：该病人身份已被停用！"
            if (v_objPatient == null)
            {
                wxcommon.WriteLog("AjaxCalRegisterFee() Test [GetPatientInfoByCardID] 找不到病人信息-E", "PatientTest");
                v_rec = new { code = 0, msg = "找不到病人信息！" };
                return Json(v_rec);
            }

            clsOPDoctorPlan_VO v_objDocPlanInfo = null;
            WcfBiz.clsCtl_Registration v_ctlReg = new WcfBiz.clsCtl_Registration(vp_jalmeDor_HJALRIRIA_HSID);
            // v_lngCardID is reused here to hold the doctor plan lookup's status; any value below
            // 1 is treated as failure, and v_objDocPlanInfo is filled by ref.
            v_lngCardID = v_ctlReg.m_lngGetDoctorPlan(vp_REGTIME_CHR, vp_TIMESLICE_CHR, vp_DOCTORID, ref v_objDocPlanInfo, vp_DEPT_HSID);
            if (v_lngCardID < 1)
            {
                v_rec = new { code = 0, msg = "查找医生失败！" };
                return Json(v_rec);
            }

           // Charge rows are chosen by the patient's pay type together with the register type of
           // the doctor plan just loaded.
           clsRegisterPay[] v_objPay =  v_ctlReg.m_lngGetRegCharge(v_objPatient.m_strPAYTYPEID_CHR, v_objDocPlanInfo.m_objRegisterType.m_strRegisterTypeID);

            decimal v_dcmPayTotal = 0;
            if (v_objPay != null && v_objPay.Length > 0)
            {
                double v_dblPay = 0;
                for (int i = 0; i < v_objPay.Length; i++)
                {
                    // Rows named 工本费 are left out of the quote; each other row adds payment times
                    // discount, so a row of 10 with discount 0.8 adds 8.
                    if (v_objPay[i].m_strCHARGENAME_CHR != "工本费")
                    {
                        v_dblPay += v_objPay[i].m_dblPAYMENT_MNY * v_objPay[i].m_fltDISCOUNT_DEC;
                    }
                }
                // Rounds to cents with Math.Round's default half-to-even rule, so 8.125 becomes
                // 812.5, then 812, then 8.12.
                v_dcmPayTotal = System.Convert.ToDecimal(Math.Round(v_dblPay * 100) / 100);
            }
            else
            {
                v_rec = new { code = 0, msg = "缺少挂号费用明细！可能原因：该病人身份已被停用！" };
                return Json(v_rec);
            }

            decimal v_dcmPay = 0;
            decimal v_dcmCardPay = 0;
            decimal v_dcmCardBalance = 0;
            int v_ivtclCntCouponUsed = 0;
            decimal v_dcmCounponUsedToal = 0;

            // The rounded total is the amount passed to the calculation, not the form's paymoney;
            // coupons and points reduce it, and the outputs split it into coupon use, card balance
            // and card pay.
            v_returnValue = new WcfBiz.clsCtl_VirtualPatient(v_UserID).m_lngCalPayMoneyReg(vp_vpid, vp_jalmeDor_HJALRIRIA_HSID, v_dcmPayTotal, v_csvcouponids, v_blnUsePoints, out v_ivtclCntCouponUsed, out v_dcmCounponUsedToal, out v_dcmCardBalance, out v_dcmCardPay, out v_dcmPay);
            if (v_returnValue < 1)
            {
                
                // -3 is reported as expired information; every other value below 1 gets the
                // generic network message.
                if (v_returnValue == -3)
                {
                    //会话过期
                    v_rec = new { code = 0, msg = "信息已过期！" };
                }
                else
                {
                    v_rec = new { code = 0, msg = "网络异常！" };
                }
            
                return Json(v_rec);
            }
            // Only the card-paid portion is sent back; the coupon count, coupon total and card
            // balance outputs are not returned.
            v_rec = new { code = 1,FeeQuote=v_dcmCardPay };
            return Json(v_rec);
        }


        #endregion
    }
}
