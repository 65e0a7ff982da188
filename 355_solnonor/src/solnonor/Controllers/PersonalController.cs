/*
 * Serves the personal-centre pages and AJAX endpoints of the site: the home view, a patient QR
 * code image, a mini-program QR code, account balance and money-card records, pay-password setup,
 * coupons and points. Every action reads the account id from the "accountId" cookie and passes it
 * to a clsCtl_Personal (or related WcfBiz class) that does the data access. Several endpoints
 * share one fallback: when no "vpid" is supplied they look up the account's default patient, store
 * it in the "defaultpatient" response cookie, or reply with status 2 and a PatientManager URL when
 * none is set. JSON replies use status 1 for success, 0 for failure and 2 for a special case the
 * page handles separately.
 */
using Common.WeChat;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WcfBiz;
using solnonor.Attributes;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using com.google.zxing;
using com.google.zxing.qrcode;
using com.google.zxing.qrcode.decoder;

namespace solnonor.Controllers
{
    /// <summary>
    /// All public actions carry [Authentication]. Most JSON actions also carry [HttpPost], but
    /// AjaxLoadMyCoupon does not, so it accepts GET requests as well.
    /// </summary>
    public class PersonalController : Controller
    {
        // GET: Personal
        // 个人主页
        [Authentication]
        [ValidateInput(false)]
        public ActionResult Index()
        {
            wxcommon.m_mthWriteLog("进入PersonalIndex ", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][PersonalIndex][URL]{0} ", Request.Url.ToString()), "", "");
            // Any exception in the body is logged and swallowed, so the view is still rendered,
            // though with only the ViewBag values set before the failure.
            try
            {
                ViewBag.parent_hjalririaid = "";
                ViewBag.CustomHjalriria = "0";
                var customhjalriria = Request.QueryString["customhjalririaid"];
                ViewBag.customhjalririaid = customhjalriria;
                // A customhjalririaid query value marks a custom entry. With it, the view gets
                // either CustomHjalriria "1" or a parent_hjalririaid, depending on how many rows
                // the id and its children return.
                if (!string.IsNullOrWhiteSpace(customhjalriria))
                {
                    //先设置cookie数据
                    System.Data.DataTable dt = new DataTable();
                    // Fills dt with the given id and its child rows. Only the row count is used
                    // below.
                    new clsCtl_HjalririaConfig().m_lngGetHjalririaAndChild(customhjalriria, out dt);

                    var cooikecustomhjalriria = Request.Cookies["customhjalririaid"];
                    // The cookie is written only when the request has none, so an existing
                    // customhjalririaid cookie is never overwritten here. A new one expires one
                    // day after this request.
                    if (cooikecustomhjalriria == null)
                    {
                        cooikecustomhjalriria = new HttpCookie("customhjalririaid");
                        cooikecustomhjalriria.Value = customhjalriria;
                        cooikecustomhjalriria.Expires = DateTime.Now.AddDays(1);
                        Response.Cookies.Add(cooikecustomhjalriria);
                    }

                    // One row means the id has no children, so the view is flagged as a custom
                    // single entry. More than one row makes the id a parent and passes it on. Zero
                    // rows leaves both defaults ("0" and "").
                    if (dt.Rows.Count == 1)
                    {
                        ViewBag.CustomHjalriria = "1";
                    }
                    else if (dt.Rows.Count > 1)
                    {
                        ViewBag.parent_hjalririaid = customhjalriria;
                    }
                }

                // phoneNo and accountId are read straight from cookies set elsewhere;
                // [Authentication] runs before this code.
                var phoneNo = HttpContext.Request.Cookies["phoneNo"].Value;
                var accountId = HttpContext.Request.Cookies["accountId"].Value;
                ViewBag.PhoneNO = phoneNo;

                var wxname = HttpContext.Request.Cookies["wxname"];
                var wximg = HttpContext.Request.Cookies["wximg"];
                // 从数据库获取WXName和WXImg
                string strdbwxname;
                string strdbwximg;
                // A positive return means stored bind info was found. The stored name is
                // URL-decoded as UTF-8, and backslashes in the image path are turned into forward
                // slashes for use in a URL.
                var lngres = new clsCtl_Account().GetBindInfoByAccountId(accountId, out strdbwxname, out strdbwximg);
                if (lngres > 0)
                {
                    // 把微信名字存取到缓存中
                    ViewBag.WXName = HttpUtility.UrlDecode(strdbwxname, Encoding.UTF8);

                    // 把微信头像存取到缓存中,去掉双反斜杠改为正斜杠
                    ViewBag.WXImg = strdbwximg.Replace(@"\", "/");
                    string strHosId = "";
                    // The "hjalriria" cookie takes precedence over "customhjalririaid". If neither
                    // cookie is present, strHosId stays empty and the default welcome text is
                    // used.
                    if (HttpContext.Request.Cookies["hjalriria"] !=null)
                    {
                         strHosId = HttpContext.Request.Cookies["hjalriria"].Value;
                    }
                    else if (HttpContext.Request.Cookies["customhjalririaid"] != null)
                    {
                        strHosId = HttpContext.Request.Cookies["customhjalririaid"].Value;
                    }
                  
                    if (!string.IsNullOrEmpty(strHosId))
                    {
                        string strHosName = "";
                        new clsCtl_HjalririaConfig().m_lngGetHjalririaNameByHjalririaID(out strHosName, strHosId);
                        ViewBag.curhjalririaname = strHosName;
                        //根据医院名字去欢迎信息
                        string strWelcome = new clsCtl_Account().m_strGetSysParamByHjalririaID("9748", strHosId);
                        if (string.IsNullOrEmpty(strWelcome))
                            strWelcome = "欢迎使用尚医云";
                        ViewBag.welcome = strWelcome;
                    }
                    else
                    {
                        ViewBag.welcome = "欢迎使用尚医云";
                    }

                    wxcommon.m_mthWriteLog(string.Format("[A][Exception][PersonalIndex][ViewBag.WXName]{0}", strdbwxname), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[A][Exception][PersonalIndex][ViewBag.WXName]{0}", strdbwximg.Replace(@"\", "/")), "", "");
                }
                else
                {
                    // Only logged. The view then renders without WXName, WXImg or welcome set.
                    wxcommon.m_mthWriteLog("[Log][PersonalIndex]从数据库回去用户微信名和头像信息失败，应该重新从微信获取 ", "", "");
                }
                ViewBag.page = Request.Params["page"];
                ViewBag.VPId = HttpContext.Request.Params["vpid"];
                ViewBag.Url = Request.Url.ToString();
                // UrlDecode of this literal returns it unchanged, so all three URLs are the same
                // "/personal/index?" path.
                ViewBag.AcouuntUrl = HttpUtility.UrlDecode("/personal/index?");
                ViewBag.CouponUrl = HttpUtility.UrlDecode("/personal/index?", System.Text.Encoding.GetEncoding("UTF-8"));
                ViewBag.PointsUrl = HttpUtility.UrlDecode("/personal/index?", System.Text.Encoding.GetEncoding("UTF-8"));

                // 判断就诊人是否为空
                string straccountName = "";
                string strCardNo = HttpContext.Request.Params["vpid"];
                clsCtl_Personal objCtlPersonal = new clsCtl_Personal(accountId);
                ViewBag.IsSetDefault = true;
                // The default-patient lookup happens only when the request carries no vpid. If
                // nothing comes back, the view is told that no default patient has been set.
                if (string.IsNullOrEmpty(strCardNo))
                {
                    // 1.判断该账户是否存在绑定档案（账户如果存在绑定的就诊卡信息，也一定会指定记录一个默认就诊人[t_vpatient][is_default_int]）
                    objCtlPersonal.m_lngGetDefaultPatient(out straccountName, out strCardNo);
                    // 2.走到这里可知根本没有使用过改功能，没有指定默认的就诊人
                    if (strCardNo == "")
                    {
                        ViewBag.IsSetDefault = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Both the full exception text and the stack trace go to the log. The view is
                // still returned after the finally block.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][PersonalIndex]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][PersonalIndex]{0}", ex.StackTrace), "", "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开PersonalIndex ", "", "");
            }

            // Returns the Index view. The ViewBag values set above drive the page, and whatever
            // was set before an exception is still used.
            return View();
        }

        [Authentication]
        public ActionResult Qrcode()
        {
            //院区ID
            var customhjalriria = Request.QueryString["customhjalririaid"];
            // Same cookie handling as Index: the hjalririaid from the query is stored for one day,
            // and only if no such cookie already exists.
            if (!string.IsNullOrEmpty(customhjalriria))
            {
                var cooikecustomhjalriria = Request.Cookies["customhjalririaid"];
                if (cooikecustomhjalriria == null)
                {
                    cooikecustomhjalriria = new HttpCookie("customhjalririaid");
                    cooikecustomhjalriria.Value = customhjalriria;
                    cooikecustomhjalriria.Expires = DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cooikecustomhjalriria);
                }
            }
            // Passed to the view even when null or empty, so the page can send it back to
            // AjaxQrcode as the form value.
            ViewBag.customhjalririaid = customhjalriria;
            return View();
        }

        // 生成就诊人二维码
        [Authentication]
        [HttpPost]
        public ActionResult AjaxQrcode()
        {
            var customhjalriria = Request.Form["customhjalririaid"];
            // The posted customhjalririaid, when not blank, overrides the "hjalriria" cookie. With
            // neither, strHosId is empty and goes into the card lookup and file name as "".
            string strHosId = HttpContext.Request.Cookies["hjalriria"] != null ? HttpContext.Request.Cookies["hjalriria"].Value : "";
            if (!string.IsNullOrWhiteSpace(customhjalriria))
            {
                strHosId = customhjalriria;
            }
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request["vpid"];
            object result = null;
            string strPatientName = "";
            string strCardId = "";
            clsCtl_Personal objCtlPersonal = new clsCtl_Personal(accountId);
            // With no vpid, the default patient is used and written to the "defaultpatient"
            // response cookie. Without one, the client gets status 2 and a URL to the patient
            // manager.
            if (string.IsNullOrEmpty(strVPId))
            {
                objCtlPersonal.m_lngGetDefaultPatient(out strPatientName, out strVPId);
                if (strVPId != "")
                {
                    Response.Cookies["defaultpatient"].Value = strVPId;
                }
                else
                {
                    result = new { status = 2, msg = "还没设置默认就诊人！", url = "/PatientManager/Index" };
                    return Json(result);
                }
            }
            else
            {
                objCtlPersonal.m_lngGetVPName(strVPId, out strPatientName);
            }
            // Resolves the card id for this patient and hjalriria. That card id is then used both
            // in the QR content and in the cached file name.
            new clsCtl_PatientManager(accountId).m_lngGetMyPatientCardId(strVPId, strHosId, out strCardId);

            string strRootPath = HttpContext.Server.MapPath("/");
            // The file name joins accountId, vpid, card id and hjalriria id with no separator.
            // Together they act as a cache key, so the same values always map to the same JPEG
            // under H_Images.
            string strQrPath = "\\H_Images\\QR" + accountId + strVPId + strCardId + strHosId + ".jpg";
            DataTable dtPatient = null;
            objCtlPersonal.m_lngGetPatient(strCardId, out dtPatient);
            string strLogoPath = "";
            string strName = "";
            if (dtPatient != null && dtPatient.Rows.Count > 0)
            {
                strName = dtPatient.Rows[0]["name_vchr"].ToString();
            }
            string strLogoFullPath = strRootPath + strLogoPath;
            // strLogoPath is still empty at this point, so the check is made on the site root path
            // itself. File.Exists returns false for a directory, so the default logo under
            // H_Images is chosen.
            if (!System.IO.File.Exists(strLogoFullPath))
            {
                strLogoPath = "\\H_Images\\HIDefault.png";
            }
            strLogoFullPath = strRootPath + strLogoPath;

            string strContent = string.Empty;
            // For the hjalriria id "0001069" the QR encodes only the card id. Every other id gets
            // "accountId,cardId,hjalririaId", for example "A1,C9,H2".
            if (strHosId == "0001069")
            {
                strContent = strCardId;
            }
            else
            {
                strContent = accountId + "," + strCardId + "," + strHosId;
            }
            string strQrUrl = strQrPath.Replace("\\", "/");
            // The resolved path must lie under the site's H_Images folder. Request-derived parts
            // such as vpid go into the file name, so something like "..\\" could otherwise point
            // the save outside that folder.
            if (!IsInsideFolder(Path.Combine(strRootPath, "H_Images"), strRootPath + strQrPath))
            {
                result = new { status = 0, msg = "加载二维码失败！" };
                return Json(result);
            }
            // An existing file is reused as is. Only a missing file triggers encoding, drawing and
            // saving.
            if (!System.IO.File.Exists(strRootPath + strQrPath))
            {
                try
                {
                    MultiFormatWriter writer = new MultiFormatWriter();
                    Hashtable hints = new Hashtable();
                    hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
                    // High error correction lets the QR still decode after its centre is covered
                    // by the logo drawn below.
                    hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.H);
                    // Encodes the content into a 300 by 300 QR bitmap, using UTF-8 as set in the
                    // hints.
                    Bitmap qrBitmap = writer.encode(strContent, BarcodeFormat.QR_CODE, 300, 300, hints).ToBitmap();
                    Image logoImage = Image.FromFile(strLogoFullPath);
                    Size qrSize = writer.GetEncodeSize(strContent, BarcodeFormat.QR_CODE, 300, 300);
                    // The logo is capped at the encoded size divided by 3.5 and at its own pixel
                    // size. For a 300-pixel encode that is (int)85.7 = 85, so a 200-pixel logo is
                    // drawn at 85 and a 60-pixel logo stays at 60.
                    int logoWidth = Math.Min((int)(qrSize.Width / 3.5), logoImage.Width);
                    int logoHeight = Math.Min((int)(qrSize.Height / 3.5), logoImage.Height);
                    // Centres the logo. With a 300-pixel bitmap and an 85-pixel logo, left and top
                    // are (300 - 85) / 2 = 107.
                    int logoLeft = (qrBitmap.Width - logoWidth) / 2;
                    int logoTop = (qrBitmap.Height - logoHeight) / 2;

                    // The QR is copied onto a new 32-bit ARGB bitmap with high-quality settings,
                    // and the logo is drawn on this copy.
                    Bitmap finalBitmap = new Bitmap(qrBitmap.Width, qrBitmap.Height, PixelFormat.Format32bppArgb);
                    using (Graphics g = Graphics.FromImage(finalBitmap))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.DrawImage(qrBitmap, 0, 0);
                    }
                    // 在二维码中间画上logo
                    Graphics logoGraphics = Graphics.FromImage(finalBitmap);
                    // A white box is filled first, so QR modules do not show through transparent
                    // or partly transparent logo pixels.
                    logoGraphics.FillRectangle(Brushes.White, logoLeft, logoTop, logoWidth, logoHeight);
                    logoGraphics.DrawImage(logoImage, logoLeft, logoTop, logoWidth, logoHeight);
                    // Saves as JPEG to the path built above. The H_Images folder must already
                    // exist and be writable, or the catch below returns status 0.
                    finalBitmap.Save(strRootPath + strQrPath, ImageFormat.Jpeg);

                    // The client gets web paths with forward slashes for both the logo and the QR
                    // image, plus the patient name and card number.
                    result = new { status = 1, logo = strLogoPath.Replace("\\", "/"), qrcode = strQrUrl, name = strName, cardno = strCardId };
                }
                catch (Exception)
                {
                    // Any failure in encoding, loading the logo or saving ends as status 0 with a
                    // generic message. No partial result is returned.
                    result = new { status = 0, msg = "加载二维码失败！" };
                }
            }
            else
            {
                // Cached case. This reply has the same shape as a freshly generated one.
                result = new { status = 1, logo = strLogoPath.Replace("\\", "/"), qrcode = strQrUrl, name = strName, cardno = strCardId };
            }
            return Json(result);
        }

        // 获取小程序二维码
        [Authentication]
        [HttpPost]
        public ActionResult AjaxMiniProgramQrcode()
        {
            // Reads the "hjalriria" cookie directly, with no null check.
            string strHosId = HttpContext.Request.Cookies["hjalriria"].Value;
            clsCtl_Personal objCtlPersonal = new clsCtl_Personal(HttpContext.Request.Cookies["accountId"].Value);
            string strMiniUrl = Request["strMiniUrl"];
            object result = null;
            try
            {
                // strMiniUrl is expected as "page|param|date|time". The third part is cut to its
                // date, then joined with the fourth part, for example "2024-05-01 09:30".
                string strPage = strMiniUrl.Split('|')[0];
                string strParam = strMiniUrl.Split('|')[1];
                DateTime dtReserve = DateTime.Parse(DateTime.Parse(strMiniUrl.Split('|')[2]).ToString("yyyy-MM-dd") + " " + strMiniUrl.Split('|')[3]);
                DateTime dtNow = DateTime.Now;
                // The code is issued only from 5 minutes before to 20 minutes after the reserved
                // time. For 09:30 that is 09:25 through 09:50; outside it the client is told to
                // come at the reserved time.
                if (dtNow < dtReserve.AddMinutes(-5) || dtNow > dtReserve.AddMinutes(20))
                {
                    result = new { status = 0, msg = "您好,目前未到您预约的时间,请于" + dtReserve.ToString("yyyy年MM月dd日 HH时mm分") + "前来就诊" };
                }
                else
                {
                    strMiniUrl = strPage + strParam;
                    // The page and param are joined with no separator to request the mini-program
                    // image. An empty result is reported as a failure.
                    string strImage = WxGetMiniProgram.s_strGetMiniProgramImage(strMiniUrl);
                    if (!string.IsNullOrEmpty(strImage))
                    {
                        result = new { status = 1, msg = "", img = strImage };
                        // The message is sent to the PC side only after an image was obtained.
                        objCtlPersonal.m_mthSendToPcMessage(strMiniUrl, strHosId, strParam);
                    }
                    else
                    {
                        result = new { status = 0, msg = "获取二维码失败！" };
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers a malformed strMiniUrl (too few parts or an unparsable date) as well as
                // service errors. The exception message is appended to the reply.
                result = new { status = 0, msg = "加载二维码失败！" + ex.Message };
            }
            return Json(result);
        }

        // 加载账户余额信息
        [Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxLoadAccount()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Params["vpid"];
            string strPatientName = "";
            object result = null;
            clsCtl_Personal objCtlPersonal = new clsCtl_Personal(accountId);
            // Same default-patient fallback as AjaxQrcode. Here the status 2 URL also carries
            // page=myaccountcontent and rel, so the client can come back to this section.
            if (string.IsNullOrEmpty(strVPId))
            {
                objCtlPersonal.m_lngGetDefaultPatient(out strPatientName, out strVPId);
                if (strVPId != "")
                {
                    Response.Cookies["defaultpatient"].Value = strVPId;
                }
                else
                {
                    result = new { status = 2, msg = "还没设置默认就诊人！", url = "/PatientManager/Index?page=myaccountcontent&rel=" + HttpUtility.UrlDecode("/personal/index?", System.Text.Encoding.GetEncoding("UTF-8")) };
                    return Json(result);
                }
            }
            decimal totalmny = 0;
            string strPatientName2 = "";
            wxcommon.WriteLog("AjaxLoadAccount() Test [strVPId] Request" + strVPId, "PersonalTest");
            // Fetches the balance and a patient name in one call. The log lines below record the
            // vpid and both results.
            objCtlPersonal.m_lngGetVPatientDenominationAndName(strVPId, out totalmny, out strPatientName2);
            wxcommon.WriteLog("AjaxLoadAccount() Test [totalmny] select" + totalmny, "PersonalTest");
            wxcommon.WriteLog("AjaxLoadAccount() Test [strPatientName2] select" + strPatientName2, "PersonalTest");
            // The name from the balance lookup wins when present. Otherwise the name from the
            // default-patient lookup is kept, and if that is empty too, m_lngGetVPName is tried
            // last.
            if (!string.IsNullOrEmpty(strPatientName2))
            {
                strPatientName = strPatientName2;
            }
            if (strPatientName == "")
            {
                objCtlPersonal.m_lngGetVPName(strVPId, out strPatientName);
            }
            object accountInfo = null;
            // The status depends only on m_lngLoadAccountInfo, so a failed balance lookup still
            // gives status 1 with totalmny as zero.
            if (objCtlPersonal.m_lngLoadAccountInfo(strVPId, out accountInfo) > 0)
            {
                // totalmny is formatted with "C", the current culture's currency format.
                result = new { status = 1, vpid = strVPId, data = accountInfo, name = strPatientName, totalmny = totalmny.ToString("C") };
            }
            else
            {
                result = new { status = 0, msg = "读取信息失败！" };
            }
            return Json(result);
        }

        // 账户记录分页
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadAccountRecordNextPage()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Params["vpid"];
            // hsid and pindex are required; a missing value throws on Trim, and a non-numeric
            // pindex throws in int.Parse.
            string strHosId = Request.Params["hsid"].Trim();
            int pageIndex = int.Parse(Request.Params["pindex"].Trim());
            object result = null;
            DataTable dtRecord = null;
            // Pages are fixed at 10 records. A non-positive return is a failure (status 0), while
            // a successful empty page is "no more" (status 2).
            if (new clsCtl_Personal(accountId).m_lngGetVPMoneyCardRecordNextPage(strVPId, strHosId, pageIndex, 10, out dtRecord) <= 0)
            {
                result = new { status = 0, msg = "获取更多失败" };
                return Json(result);
            }
            if (dtRecord == null || dtRecord.Rows.Count == 0)
            {
                result = new { status = 2, msg = "没有更多了" };
                return Json(result);
            }
            // Each row becomes title, type, time and a signed amount. A type_int above zero gives
            // "+", anything else "-", so type 1 and amount 20 gives "+20" and type -1 gives "-20".
            // An empty record_dat gives an empty time.
            object list = dtRecord.AsEnumerable().Select(x => new
            {
                title = x.Field<string>("title_vchr"),
                type = x.Field<int>("type_int"),
                time = string.IsNullOrEmpty(x["record_dat"].ToString()) ? "" : Convert.ToDateTime(x.Field<DateTime>("record_dat")).ToString("yyy-MM-dd HH:mm:ss"),
                amount = x.Field<int>("type_int") > 0 ? "+" + x.Field<double>("amount_dec") : "-" + x.Field<double>("amount_dec")
            });
            // The client is handed the next page index to send back, for example pindex 2 after
            // page 1.
            result = new { status = 1, pindex = pageIndex + 1, data = list };
            return Json(result);
        }

        // 设置支付密码
        [Authentication]
        [HttpPost]
        public ActionResult AjaxSetPayPwd()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strPayPwd = Request.Form["paypwd"].Trim();
            string strRePayPwd = Request.Form["repaypwd"].Trim();
            string strVPId = Request.Form["vpid"].Trim();
            string strHosId = Request.Form["hjalririaid"].Trim();
            object result = null;
            // Rejects an empty password or a mismatch with the confirmation before anything is
            // hashed or stored.
            if (string.IsNullOrEmpty(strPayPwd) || strPayPwd != strRePayPwd)
            {
                result = new { status = 0, msg = "输入密码为空或密码不一致！" };
                return Json(result);
            }
            // The MD5 digest is written as each byte's decimal value with no padding or separator;
            // bytes 7 and 200 give "7200". This string is what gets stored, so the format must
            // stay the same for stored values to keep matching.
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(strPayPwd));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                sb.Append(b);
            }
            strPayPwd = sb.ToString();
            clsCtl_Personal objCtlPersonal = new clsCtl_Personal(accountId);
            bool blnIsSet;
            // If the check succeeds and reports a password already set, the call stops with status
            // 2 and never overwrites it. A failed check falls through to the set attempt.
            if (objCtlPersonal.m_lngCheckSetPayPwd(strVPId, strHosId, out blnIsSet) > 0 && blnIsSet)
            {
                result = new { status = 2, info = "已经设置支付密码！" };
                return Json(result);
            }
            // Note the argument order here is hjalriria id then vpid, unlike the check call above.
            if (objCtlPersonal.m_lngSetPayPwd(strHosId, strVPId, strPayPwd) > 0)
            {
                result = new { status = 1, info = "设置支付密码成功！" };
            }
            else
            {
                result = new { status = 0, msg = "设置支付密码失败！" };
            }
            return Json(result);
        }

        // 加载我的优惠券
        [Authentication]
        [ValidateInput(false)]
        public ActionResult AjaxLoadMyCoupon()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Params["vpid"].Trim();
            string strPatientName = "";
            object result = null;
            clsCtl_Personal objCtlPersonal = new clsCtl_Personal(accountId);
            if (string.IsNullOrEmpty(strVPId))
            {
                objCtlPersonal.m_lngGetDefaultPatient(out strPatientName, out strVPId);
                if (strVPId != "")
                {
                    Response.Cookies["defaultpatient"].Value = strVPId;
                }
                else
                {
                    result = new { status = 2, msg = "还没设置默认就诊人！", url = "/PatientManager/Index?page=MyCoupon&rel=" + HttpUtility.UrlDecode("/personal/index?", System.Text.Encoding.GetEncoding("UTF-8")) };
                    return Json(result);
                }
            }
            else
            {
                objCtlPersonal.m_lngGetVPName(strVPId, out strPatientName);
            }
            DataTable dtCoupon = null;
            // Any positive return leads to grouping, even when the table has no rows; then data is
            // an empty array.
            if (objCtlPersonal.m_lngGetPersonalCouponData(strVPId, out dtCoupon) > 0)
            {
                // A copy of the table is searched per group by hjalririaid_vchr. The copy holds
                // the same rows, so each group's coupons are all rows with that id.
                DataTable _tempCoupon = dtCoupon.Copy();
                // Groups coupons by hjalriria id, name and logo, giving one entry per distinct
                // combination. Each entry holds that hjalriria's coupons mapped to clsCoupon.
                List<clsHjalririaCoupon> hjalririaCoupons = dtCoupon.AsEnumerable()
                    .GroupBy(t => new
                    {
                        hsid = t.Field<string>("hjalririaid_vchr"),
                        hsname = t.Field<string>("hjalriria_name_chr"),
                        logoimage = t.Field<string>("logoimage")
                    })
                    .Select(m => new clsHjalririaCoupon
                    {
                        hjalririaid = m.Key.hsid,
                        hjalririaname = m.Key.hsname,
                        imgurl = m.Key.logoimage,
                        list = _tempCoupon.Select("hjalririaid_vchr='" + m.Key.hsid + "'").Select(x =>
                        {
                            // A null or empty cell counts as no bound. The four start/end cases
                            // give the text "no limit", "ends on", "starts on" or "from ... to".
                            bool hasStart = !(x["validitystarttime_dtm"] == null || x["validitystarttime_dtm"].ToString() == "");
                            bool hasEnd = x["validityendtime_dtm"] != null && x["validityendtime_dtm"].ToString() != "";
                            string strStatus = x["status_int"].ToString();
                            string strTime;
                            bool blnInTime = true;
                            // Validity is checked by date only, against the row's currenttime
                            // column, with both bounds inclusive. For a range 2024/05/01 to
                            // 2024/05/10, the 10th is in and the 11th is out; with no bounds the
                            // coupon is always in time.
                            if (!hasStart)
                            {
                                if (hasEnd)
                                {
                                    strTime = Convert.ToDateTime(x["validityendtime_dtm"]).ToString("yyyy/MM/dd") + "结束";
                                    blnInTime = DateTime.Compare(DateTime.Parse(x["currenttime"].ToString()).Date, DateTime.Parse(x["validityendtime_dtm"].ToString()).Date) <= 0;
                                }
                                else
                                {
                                    strTime = "无限制";
                                }
                            }
                            else if (!hasEnd)
                            {
                                strTime = Convert.ToDateTime(x["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "开始";
                                blnInTime = DateTime.Compare(DateTime.Parse(x["currenttime"].ToString()).Date, DateTime.Parse(x["validitystarttime_dtm"].ToString()).Date) >= 0;
                            }
                            else
                            {
                                strTime = Convert.ToDateTime(x["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "到" + Convert.ToDateTime(x["validityendtime_dtm"]).ToString("yyyy/MM/dd");
                                blnInTime = DateTime.Compare(DateTime.Parse(x["currenttime"].ToString()).Date, DateTime.Parse(x["validitystarttime_dtm"].ToString()).Date) >= 0
                                    && !(DateTime.Compare(DateTime.Parse(x["currenttime"].ToString()).Date, DateTime.Parse(x["validityendtime_dtm"].ToString()).Date) > 0);
                            }
                            // usable needs both the date check and a status_int of "1" or "3".
                            // allowdonation needs allowdonation_int "1" and the same statuses, but
                            // ignores dates.
                            return new clsCoupon
                            {
                                id = x["relid_int"].ToString(),
                                title = x.Field<string>("title_vchr"),
                                user = x.Field<string>("userid_vchr"),
                                denomination = decimal.Parse(x["denomination_dec"].ToString()),
                                time = strTime,
                                despt = x.Field<string>("descpt_vchr"),
                                status = x["status_int"],
                                allowdonation = x["allowdonation_int"].ToString() == "1" && (strStatus == "1" || strStatus == "3"),
                                usable = blnInTime && (strStatus == "1" || strStatus == "3")
                            };
                        })
                    }).ToList();
                // 可用的优惠券排在前面
                hjalririaCoupons.ForEach(action =>
                {
                    // OrderBy on !usable sorts false before true, so usable coupons come first.
                    // The sort is stable, so order within each part is kept. ToList runs the
                    // per-row mapping before sorting.
                    action.list = action.list.ToList().OrderBy(k => !k.usable);
                });
                object data = hjalririaCoupons.ToArray();
                result = new { status = 1, vpid = strVPId, name = strPatientName, data = data };
            }
            else
            {
                result = new { status = 0, msg = "查询出错了!" };
            }
            return Json(result);
        }

        // 分享优惠券链接
        [Authentication]
        [HttpPost]
        public ActionResult AjaxShareMyCoupon()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Params["vpid"].Trim();
            string strHosId = Request.Params["hjalririaid"].Trim();
            string strCouponId = Request.Params["couponid"].Trim();
            object result = null;
            string strShareId;
            if (new clsCtl_Personal(accountId).m_lngShareCoupon(strCouponId, strVPId, strHosId, out strShareId) > 0 && !string.IsNullOrEmpty(strShareId))
            {
                // The share URL uses plain http and the host of the current request, with the
                // share id and hjalriria id as query values.
                result = new { status = 1, url = "http://" + Request.Url.Host + "/coupon/getcoupon?id=" + strShareId + "&hsid=" + strHosId };
            }
            else
            {
                result = new { status = 0, msg = "分享失败！" };
            }
            return Json(result);
        }

        // 转赠优惠券给指定用户
        [Authentication]
        [HttpPost]
        public ActionResult AjaxShareMyCouponTo()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Form["vpid"].Trim();
            string strHosId = Request.Form["hjalririaid"].Trim();
            string strCouponId = Request.Form["couponid"].Trim();
            string strPhone = Request.Form["phone"].Trim();
            object result = null;
            // Only the phone is checked for empty here. A missing vpid, hjalririaid or couponid
            // form field throws on Trim.
            if (string.IsNullOrEmpty(strPhone))
            {
                result = new { status = 0, msg = "手机号或诊疗卡号不能为空" };
                return Json(result);
            }
            string strShareId;
            // A random code from Common.clsRandomCode is stored DES-encrypted with the share.
            // AjaxGetCouponShareCode decrypts it for display.
            string strShareCode = Common.DES.DESEncrypt(new Common.clsRandomCode(4, 1).Next());
            clsCtl_Personal objCtlPersonal = new clsCtl_Personal(accountId);
            string strUserId = "";
            // A positive return with an empty user id means the lookup ran but found no such user,
            // which is reported separately from a failed lookup.
            if (objCtlPersonal.m_lngUserId(strPhone, strHosId, out strUserId) > 0)
            {
                if (!string.IsNullOrEmpty(strUserId))
                {
                    if (objCtlPersonal.m_lngShareCoupon(strCouponId, strVPId, strHosId, strUserId, strShareCode, out strShareId) > 0)
                    {
                        int intReserved;
                        objCtlPersonal.m_lngCheckIsReservedAfterDonation(strHosId, out intReserved);
                        // The result of the reserved-after-donation check is passed to the client
                        // as isreserved. The check's own return value is not used.
                        result = new { status = 1, phone = strPhone, couponid = strCouponId, isreserved = intReserved };
                    }
                    else
                    {
                        result = new { status = 0, msg = "分享失败！" };
                    }
                }
                else
                {
                    result = new { status = 0, msg = "手机号或诊疗卡号不存在！" };
                }
            }
            else
            {
                result = new { status = 0, msg = "操作失败！" };
            }
            return Json(result);
        }

        // 获取优惠券分享码
        [Authentication]
        [HttpPost]
        public ActionResult AjaxGetCouponShareCode()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strHosId = Request.Params["hjalririaid"].Trim();
            string strCouponId = Request.Params["couponid"].Trim();
            object result = null;
            string strShareCode;
            new clsCtl_Personal(accountId).m_lngGetCouponShareCode(strCouponId, strHosId, out strShareCode);
            // Success depends only on whether a code came back. The lookup's return value is
            // ignored, and the stored code is DES-decrypted before it is sent.
            if (!string.IsNullOrEmpty(strShareCode))
            {
                result = new { status = 1, code = Common.DES.DESDecrypt(strShareCode) };
            }
            else
            {
                result = new { status = 0, msg = "获取失败" };
            }
            return Json(result);
        }

        // 加载我的积分信息
        [Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxLoadMyPointsInfo()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Params["vpid"].Trim();
            string strPatientName = "";
            object result = null;
            clsCtl_Personal objCtlPersonal = new clsCtl_Personal(accountId);
            if (string.IsNullOrEmpty(strVPId))
            {
                objCtlPersonal.m_lngGetDefaultPatient(out strPatientName, out strVPId);
                if (strVPId != "")
                {
                    Response.Cookies["defaultpatient"].Value = strVPId;
                }
                else
                {
                    result = new { status = 2, msg = "还没设置默认就诊人！", url = "/PatientManager/Index?page=pointscontent&rel=" + HttpUtility.UrlDecode("/personal/index?", System.Text.Encoding.GetEncoding("UTF-8")) };
                    return Json(result);
                }
            }
            DataTable dtRule = null;
            int intPoints = 0;
            // Loads the total points and a patient name. The name is filled in by m_lngGetVPName
            // only when this call leaves it empty.
            objCtlPersonal.m_lngGetVPatentPointsSumAndName(strVPId, out intPoints, out strPatientName, "");
            if (strPatientName == "")
            {
                objCtlPersonal.m_lngGetVPName(strVPId, out strPatientName);
            }
            // Status depends on the rule query. The points records are then loaded without
            // checking their return value.
            if (objCtlPersonal.m_lngGetHjalririaPointsRuleAndPointsSum(strVPId, out dtRule) > 0)
            {
                DataTable _dtPointsRecord = null;
                object data = new object();
                objCtlPersonal.m_lngGetVPPointsRecord(strVPId, out _dtPointsRecord);
                if (dtRule != null && dtRule.Rows.Count > 0)
                {
                    // Groups rule rows by hjalriria id, name, total and rule text. Each group gets
                    // up to its 10 newest records; status "-1" shows points as negative, for
                    // example "-5". With no records table, records is null.
                    data = dtRule.AsEnumerable()
                        .GroupBy(t => new
                        {
                            hsid = t.Field<string>("hjalririaid_chr"),
                            hsname = t.Field<string>("hjalriria_name_chr"),
                            hspoints = t.Field<double>("totalpoints"),
                            rule = t.Field<string>("descpt_vchr")
                        })
                        .Select(m => new
                        {
                            hsid = m.Key.hsid,
                            hsname = m.Key.hsname,
                            hspoints = m.Key.hspoints,
                            rule = m.Key.rule,
                            records = (_dtPointsRecord == null || _dtPointsRecord.Rows.Count < 1) ? null :
                                _dtPointsRecord.Select("hjalririaid_chr='" + m.Key.hsid + "'", "record_dat desc").Take(10).Select(l => new
                                {
                                    title = l.Field<string>("title") + l.Field<string>("info"),
                                    points = (l["status"].ToString() == "-1" ? "-" : "") + l["points"].ToString(),
                                    status = l["status"].ToString(),
                                    time = DateTime.Parse(l["record_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")
                                })
                        });
                }
                // points carries the account-level total from m_lngGetVPatentPointsSumAndName, and
                // each group carries its own hspoints.
                result = new { status = 1, vpid = strVPId, name = strPatientName, points = intPoints, data = data };
            }
            else
            {
                result = new { status = 0, msg = "查询出错了！" };
            }
            return Json(result);
        }

        // 积分记录分页
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadMyPointsInfoNextPage()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Params["vpid"].Trim();
            string strHosId = Request.Params["hsid"].Trim();
            int pageIndex = int.Parse(Request.Params["pindex"].Trim());
            object result = null;
            DataTable dtRecord = null;
            object records = new object();
            // Uses the same 10-record page size as the first load, and hands back pindex + 1 for
            // the next request.
            if (new clsCtl_Personal(accountId).m_lngGetVPPointsRecordNextPage(strVPId, strHosId, pageIndex, 10, out dtRecord) <= 0)
            {
                result = new { status = 0, msg = "拉取更多失败！" };
                return Json(result);
            }
            if (dtRecord != null && dtRecord.Rows.Count > 0)
            {
                // Rows are filtered to the requested hjalriria id, with single quotes doubled for
                // the DataTable filter syntax, and sorted newest first.
                records = (dtRecord == null || dtRecord.Rows.Count < 1) ? null :
                    dtRecord.Select("hjalririaid_chr='" + strHosId.Replace("'", "''") + "'", "record_dat desc").Select(l => new
                    {
                        title = l.Field<string>("title") + l.Field<string>("info"),
                        points = (l["status"].ToString() == "-1" ? "-" : "") + l["points"].ToString(),
                        status = l["status"].ToString(),
                        time = DateTime.Parse(l["record_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")
                    });
                result = new { status = 1, pindex = pageIndex + 1, records = records };
            }
            else
            {
                // A successful call with no rows gives status 2, which is how the client knows
                // there are no more records.
                result = new { status = 2, info = "没有更多记录了！" };
            }
            return Json(result);
        }

        // 清除优惠券记录
        [Authentication]
        [HttpPost]
        public ActionResult AjaxDelCouponRecord()
        {
            var accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Form["vpid"].Trim();
            string strHosId = Request.Form["hsid"].Trim();
            string strCouponId = Request.Form["cpid"].Trim();
            object result = null;
            // Any non-positive return from the delete is reported as failure.
            if (new clsCtl_Personal(accountId).m_lngDelCouponRecord(strVPId, strHosId, strCouponId) <= 0)
            {
                result = new { status = 0, msg = "清除失败！" };
                return Json(result);
            }
            result = new { status = 1, info = "清除成功！" };
            return Json(result);
        }

        /// <summary>
        /// Both paths are resolved with Path.GetFullPath, so ".." parts are removed before
        /// comparing; the comparison ignores case. Any exception from bad path characters returns
        /// false.
        /// </summary>
        private static bool IsInsideFolder(string strFolder, string strPath)
        {
            try
            {
                // The trailing separator stops a sibling like "H_Images2" from matching "H_Images"
                // as a plain prefix.
                string strBase = Path.GetFullPath(strFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                return Path.GetFullPath(strPath).StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// One coupon as serialized to JSON. status keeps the raw status_int cell value rather than
        /// a parsed number.
        /// </summary>
        private class clsCoupon
        {
            public string id { get; set; }
            public string title { get; set; }
            public string user { get; set; }
            public decimal denomination { get; set; }
            public string time { get; set; }
            public string despt { get; set; }
            public object status { get; set; }
            public bool allowdonation { get; set; }
            public bool usable { get; set; }
        }

        /// <summary>
        /// One hjalriria's coupon group as serialized to JSON.
        /// </summary>
        private class clsHjalririaCoupon
        {
            public string hjalririaid { get; set; }
            public string hjalririaname { get; set; }
            public string imgurl { get; set; }
            /// <summary>
            /// Starts as a deferred query. The sort in AjaxLoadMyCoupon replaces it with an ordered
            /// sequence, which is enumerated when the JSON is written.
            /// </summary>
            public IEnumerable<clsCoupon> list { get; set; }
        }
    }
}
