/*
 * Runs the referral-reward pages: a signed-in user gets a share link or a QR-code image that
 * carries an encrypted query string, and a visitor who opens that link claims points under a phone
 * number. Index fills the main page from cookies and the query string. AjaxLoadMyAwardImage and
 * AjaxGetShareLink build the same DES-encrypted link, and ReceivePoints decrypts it back into
 * key/value pairs. AjaxReceivePoints runs the duplicate-claim checks before m_lngReceiveAwards and
 * points the client to ReceiveResult, while AjaxLoadMyPoints groups the user's referral rows into
 * totals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using Common;
using Common.WeChat;
using WcfBiz;
using com.google.zxing;
using com.google.zxing.qrcode.decoder;
using solnonor.Attributes;
using jalmeDor.Opd.ValueObject;

namespace solnonor.Controllers
{
    /// <summary>
    /// The controller has no fields; each action reads cookies, query string or form values and
    /// creates its own clsCtl_* objects, so nothing is shared between requests here.
    /// </summary>
    public class AwardsController : Controller
    {

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult Index()
        {
            // The view gets the string "0" or "1", not a bool; it becomes "1" only when a
            // customhjalririaid query value is present.
            ViewBag.blBindingHjalriria = "0";
            string customhjalririaid = Request.QueryString["customhjalririaid"];
            // Both the hjalriria cookie here and the accountId cookie below must exist; reading
            // .Value on a missing cookie throws NullReferenceException.
            string strHjalririaId = Request.Cookies["hjalriria"].Value;

            if (!string.IsNullOrEmpty(customhjalririaid))
            {
                ViewBag.blBindingHjalriria = "1";
                // The cookie is written only when the request has none, so an older cookie keeps
                // its value and its one-day expiry even if the query names another id; this
                // request still uses the query value.
                HttpCookie hjalririaCookie = Request.Cookies["customhjalririaid"];
                if (hjalririaCookie == null)
                {
                    hjalririaCookie = new HttpCookie("customhjalririaid");
                    hjalririaCookie.Value = customhjalririaid;
                    hjalririaCookie.Expires = DateTime.Now.AddDays(1d);
                    Response.Cookies.Add(hjalririaCookie);
                }

                // The query value replaces the cookie's hjalriria id for every lookup that follows
                // in this action.
                ViewBag.customhjalririaid = strHjalririaId = customhjalririaid;
            }

            string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
            clsCtl_Personal objPersonalBLL = new clsCtl_Personal(strAccountId);
            string strPatientId = string.Empty;
            ViewBag.IsSetDefualt = true;
            string defpatients = string.Empty;
            // An empty patient id leaves the defaultpatient cookie untouched and sets IsSetDefualt
            // to false.
            objPersonalBLL.m_lngGetDefaultPatient(out defpatients, out strPatientId);

            if (strPatientId!="")
            {
                Response.Cookies["defaultpatient"].Value = strPatientId;
            }
            else
            {
                ViewBag.IsSetDefualt = false;
            }

            //医院基础配置信息
            clsCtl_Awards awards = new clsCtl_Awards();
            string strHjalririaName = null;
            string registered = null;
            string wxreg = null;
            string register_task_info = null;
            string wxreg_task_info = null;
            string tips_dec_info = null;
            string tips_incode_info = null;
            string inpoint_type_int = null;
            awards.m_lngLoadDefualtHjalririaBaseTask(strHjalririaId, out strHjalririaName, out register_task_info, out registered, out wxreg, out wxreg_task_info, out tips_dec_info, out tips_incode_info, out inpoint_type_int);
            clsCtl_HjalririaConfig objHjalririaConfigBLL = new clsCtl_HjalririaConfig();
            // This call overwrites the name returned by m_lngLoadDefualtHjalririaBaseTask, so the
            // view shows the name from clsCtl_HjalririaConfig.
            objHjalririaConfigBLL.m_lngGetHjalririaNameByHjalririaID(out strHjalririaName, strHjalririaId);

            string strUserPoints = null;
            awards.m_lngGetPointsFromAwards(strAccountId, strPatientId, out strUserPoints);

            //加载医院名称列表
            DataTable dtHjalririaList = null;
            awards.m_lngLoadAwardsHjalririaList(out dtHjalririaList);

            ViewBag.dtHjalririaList = dtHjalririaList;
            ViewBag.strHjalririaId = strHjalririaId;
            ViewBag.strHjalririaImage = register_task_info;
            ViewBag.strHjalririaName = strHjalririaName;
            // A null or empty value becomes 0, and "20" becomes 20; a non-numeric string makes
            // int.Parse throw FormatException.
            ViewBag.strRegisterPoints = string.IsNullOrEmpty(registered) ? 0 : int.Parse(registered);
            ViewBag.strWxRegPoints = string.IsNullOrEmpty(wxreg) ? 0 : int.Parse(wxreg);
            ViewBag.strAwardsPoints = strUserPoints;
            ViewBag.strDeduction = wxreg_task_info;
            ViewBag.strCanusepoint = tips_dec_info;
            ViewBag.Url = Request.Url.ToString();
            ViewBag.deptid = Request.QueryString["deptid"];

            string drid = Request.QueryString["drid"];
            if (!string.IsNullOrEmpty(drid))
            {
                ViewBag.drid = drid;
                // ViewBag.drid is dynamic, so this call is bound at run time and its result is
                // cast to clsEmployeeVO; drname is set only when a doctor comes back.
                clsEmployeeVO empVO = (clsEmployeeVO)new clsCtl_Registration(strHjalririaId).m_lngGetDoctorByEmpId(ViewBag.drid);
                if (null != empVO)
                {
                    ViewBag.drname = empVO.strLastName;
                }
            }

            return View();
        }

        /// <summary>
        /// 查询我的二维码
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadMyAwardImage()
        {
            string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
            string strHjalririaId = HttpContext.Request.Form["hsid"];
            string strDeptId = HttpContext.Request.Form["deptid"];
            string strDoctorId = HttpContext.Request.Form["doctorid"];

            // The three form values become part of a file name below, so any character that is
            // invalid in a file name, or a backslash, rejects the request before a path is built.
            if ((strHjalririaId + strDeptId + strDoctorId).IndexOfAny(Path.GetInvalidFileNameChars().Concat(new[] { '\\' }).ToArray()) >= 0)
            {
                return Json(new { code = 0, msg = "加载二维码失败！" });
            }

            wxcommon.WriteLog("AjaxLoadMyAwardImage() Test [strAccountId] Request" + strAccountId, "AwardsTest");
            wxcommon.WriteLog("AjaxLoadMyAwardImage() Test [strHjalririaId] Request" + strHjalririaId, "AwardsTest");
            wxcommon.WriteLog("AjaxLoadMyAwardImage() Test [strDeptId] Request" + strDeptId, "AwardsTest");
            wxcommon.WriteLog("AjaxLoadMyAwardImage() Test [strDoctorId] Request" + strDoctorId, "AwardsTest");

            object objAjaxReturn = null;
            //服务器根目录下路径
            string serverRoot = HttpContext.Server.MapPath("/");
            // For account A1 and hsid H2 this is \H_Images\ASA1H2.jpg; with dept D3 and doctor E4
            // it becomes \H_Images\ASA1H2D3E4.jpg, so each combination gets its own cached image.
            string strFilePath = @"\H_Images\AS" + strAccountId + strHjalririaId + ".jpg";

            //如果是ExBD_推荐有奖,推荐页面地址传入医生Id则按照  AS账户Id医院Id科室Id医生ID   生成图片，否则 AS账户Id医院Id
            if (!string.IsNullOrEmpty(strDoctorId))
            {
                strFilePath = @"\H_Images\AS" + strAccountId + strHjalririaId + strDeptId + strDoctorId + ".jpg";
            }

            string strImageFileName = "";

            clsCtl_Awards objAwardsBLL = new clsCtl_Awards();
            // m_lngGetMyImage returns a path relative to the site root, used as the logo drawn in
            // the centre of the code.
            objAwardsBLL.m_lngGetMyImage(strAccountId, out strImageFileName);

            wxcommon.WriteLog("AjaxLoadMyAwardImage() Test [strImageFileName] select" + strImageFileName, "AwardsTest");

            string filePath = serverRoot + strImageFileName;
            // If that logo file is missing, the default HIDefault.png is used, so a logo image
            // always exists for drawing.
            if (!System.IO.File.Exists(filePath))
            {
                strImageFileName = @"\H_Images\HIDefault.png";
            }

            filePath = serverRoot + strImageFileName;
            string link = "";

            //如果是ExBD_推荐有奖,推荐页面地址传入医生Id则按照  AS账户Id医院Id科室Id医生ID   生成图片，否则 AS账户Id医院Id
            if (!string.IsNullOrEmpty(strDoctorId))
            {
                // The doctor link carries hsid, deptid, doctor and accountid; the no-doctor link
                // carries only hsid and accountid, and ReceivePoints uses the presence of the
                // doctor key to tell the two apart.
                link = string.Format("http://{0}/awards/receivepoints?uid={1}", Request.Url.Host, DES.DESEncrypt(string.Format("hsid={0}&deptid={1}&doctor={2}&accountid={3}", strHjalririaId, strDeptId, strDoctorId, strAccountId)));
            }
            else
            {
                link = string.Format("http://{0}/awards/receivepoints?uid={1}", Request.Url.Host, DES.DESEncrypt(string.Format("hsid={0}&accountid={1}", strHjalririaId, strAccountId)));
            }

            wxcommon.WriteLog("AjaxLoadMyAwardImage() Test [link] 推荐链接" + link, "AwardsTest");

            //生成图片地址返回前端            
            string imageurl = strFilePath.Replace(@"\", "/");

            // An image that already exists is returned as is, so a later change to the logo or
            // link shows only after that file is removed.
            if (!System.IO.File.Exists(serverRoot + strFilePath))
            {
                try
                {
                    //创建二维码
                    MultiFormatWriter mw = new MultiFormatWriter();
                    Hashtable hashtable = new Hashtable();
                    hashtable.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
                    // Level H is the highest QR error-correction level, which lets the code still
                    // scan with its centre covered by the logo.
                    hashtable.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.H);
                    System.Drawing.Bitmap qrbitmap = mw.encode(link, BarcodeFormat.QR_CODE, 300, 300, hashtable).ToBitmap();
                    //logo  
                    System.Drawing.Image qrimg = System.Drawing.Image.FromFile(filePath);
                    System.Drawing.Size qrsize = mw.GetEncodeSize(link, BarcodeFormat.QR_CODE, 300, 300);
                    //定义logo最大值  
                    int qrlogoRealSize_width = Math.Min((int)(qrsize.Width / 3.5), qrimg.Width);
                    int qrlogoRealSize_height = Math.Min((int)(qrsize.Height / 3.5), qrimg.Height);
                    //要绘制的logo位置  
                    int qrx = (qrbitmap.Width - qrlogoRealSize_width) / 2;
                    int qry = (qrbitmap.Height - qrlogoRealSize_height) / 2;

                    System.Drawing.Bitmap template = new System.Drawing.Bitmap(qrbitmap.Width, qrbitmap.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(template))
                    {
                        //设置高质量插值法  
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        //设置高质量,低速度呈现平滑程度  
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        //消除锯齿  
                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        //绘制模版  
                        g.DrawImage(qrbitmap, 0, 0);

                        // The white rectangle is filled first so the logo's transparent areas show
                        // white rather than QR modules.
                        System.Drawing.Graphics g_Other = System.Drawing.Graphics.FromImage(template);
                        //绘制底色为白色的区域  
                        g_Other.FillRectangle(System.Drawing.Brushes.White, qrx, qry, qrlogoRealSize_width, qrlogoRealSize_height);
                        //绘制logo  
                        g_Other.DrawImage(qrimg, qrx, qry, qrlogoRealSize_width, qrlogoRealSize_height);
                    }

                    System.Drawing.Bitmap bmpOutput = new System.Drawing.Bitmap(qrbitmap.Width, qrbitmap.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bmpOutput);
                    // The source rectangle skips 25 pixels on every side and stretches the rest to
                    // the full size: for 300 pixels, the 250-pixel middle is scaled by 1.2, which
                    // trims the quiet margin of the encoded bitmap.
                    graphics.DrawImage(template, new System.Drawing.Rectangle(0, 0, bmpOutput.Width, bmpOutput.Height), new System.Drawing.Rectangle(25, 25, bmpOutput.Width - 50, bmpOutput.Height - 50), System.Drawing.GraphicsUnit.Pixel);

                    // The JPEG is written under the server root at the same relative path the
                    // client receives, so the next request finds it and skips generation.
                    bmpOutput.Save(serverRoot + strFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);

                    objAjaxReturn = new { code = 1, msg = imageurl };
                }
                catch (Exception)
                {
                    // Any exception while encoding, loading the logo, drawing or saving ends in
                    // this code 0 reply, not an error page.
                    objAjaxReturn = new { code = 0, msg = "加载二维码失败！" };
                }
            }
            else
            {
                objAjaxReturn = new { code = 1, msg = imageurl };
            }
            return Json(objAjaxReturn);
        }

        /// <summary>
        /// 查询所有医生
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadDoctorList()
        {
            // Trim is called directly on the form values, so a request without hsid or deptid
            // throws NullReferenceException.
            string strHjalririaId = Request.Form["hsid"].Trim();
            string strDeptId = Request.Form["deptid"].Trim();

            object objAjaxReturn = null;
            clsCtl_Awards objAwardsBLL = new clsCtl_Awards();
            object objDoctorData = null;
            // A result above 0 counts as success; zero or a negative value gives the code 0 "load
            // failed" reply.
            if (objAwardsBLL.m_lngLoadDoctorList(strHjalririaId, strDeptId, out objDoctorData) > 0)
            {
                objAjaxReturn = new { code = 1, doctor = objDoctorData };
            }
            else
            {
                objAjaxReturn = new { code = 0, msg = "加载失败" };
            }
            return Json(objAjaxReturn);
        }

        /// <summary>
        /// 查询所有科室
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadDepartmentList()
        {
            string strHjalririaId = Request.Form["hsid"].Trim();

            object objAjaxReturn = null;
            clsCtl_Awards objAwardsBLL = new clsCtl_Awards();
            object objDeptData = null;
            if (objAwardsBLL.m_lngLoadDepartmentList(strHjalririaId, out objDeptData) > 0)
            {
                objAjaxReturn = new { code = 1, dept = objDeptData };
            }
            else
            {
                objAjaxReturn = new { code = 0, msg = "加载失败" };
            }
            return Json(objAjaxReturn);
        }

        /// <summary>
        /// 查询分享链接
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxGetShareLink()
        {
            string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
            // All four values are trimmed here, unlike AjaxLoadMyAwardImage, so surrounding spaces
            // do not end up inside the encrypted link.
            string strHjalririaId = Request.Form["hsid"].Trim();
            string strDeptId = Request.Form["deptid"].Trim();
            string strDoctorId = Request.Form["doctorid"].Trim();

            wxcommon.WriteLog("AjaxGetShareLink() Test [strAccountId] Request" + strAccountId, "AwardsTest");
            wxcommon.WriteLog("AjaxGetShareLink() Test [strHjalririaId] Request" + strHjalririaId, "AwardsTest");
            wxcommon.WriteLog("AjaxGetShareLink() Test [strDeptId] Request" + strDeptId, "AwardsTest");
            wxcommon.WriteLog("AjaxGetShareLink() Test [strDoctorId] Request" + strDoctorId, "AwardsTest");

            object objAjaxReturn = null;

            string link = "";

            if (!string.IsNullOrEmpty(strDoctorId))
            {
                // The key order differs from the image link (accountid before doctor), which does
                // not matter because ReceivePoints reads the pairs into a dictionary.
                link = string.Format("http://{0}/awards/receivepoints?uid={1}", Request.Url.Host, DES.DESEncrypt(string.Format("hsid={0}&deptid={1}&accountid={2}&doctor={3}", strHjalririaId, strDeptId, strAccountId, strDoctorId)));
            }
            else
            {
                link = string.Format("http://{0}/awards/receivepoints?uid={1}", Request.Url.Host, DES.DESEncrypt(string.Format("hsid={0}&accountid={1}", strHjalririaId, strAccountId)));
            }

            wxcommon.WriteLog("AjaxGetShareLink() Test [link] 推荐链接" + link, "AwardsTest");

            objAjaxReturn = new { code = 1, link = link };

            return Json(objAjaxReturn);
        }

        /// <summary>
        /// 领取中转页
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult ReceivePoints()
        {
            string strAccountId = "";
            // Request.Params searches the query string, form, cookies and server variables, so uid
            // can arrive from any of these.
            string uid = Request.Params["uid"];
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "A"), "AwardTest");
            uid = DES.DESDecrypt(uid);
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "B"), "AwardTest");
            // After decryption, "hsid=H2&accountid=A1" splits into two pairs and gives dic["hsid"]
            // = "H2" and dic["accountid"] = "A1".
            string[] parms = uid.Split('&');
            Dictionary<string, string> dic = new Dictionary<string, string>();
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "C"), "AwardTest");
            foreach (string parm in parms)
            {
                string[] keyvalue = parm.Split('=');
                // A part with no '=' is skipped, and only the text between the first and second
                // '=' is kept as the value; a repeated key makes Dictionary.Add throw.
                if (keyvalue.Length > 1)
                {
                    dic.Add(keyvalue[0], keyvalue[1]);
                    wxcommon.WriteLog(string.Format("[推荐有奖]{0}/{1}", keyvalue[0], keyvalue[1]), "AwardTest");
                }
            }

            wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "D"), "AwardTest");
            //ExBD_推荐有奖，分享给医生的链接添加是分享给医生的标志
            if (dic.ContainsKey("doctor"))
            {
                wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "E"), "AwardTest");
                // Both branches read accountid and hsid with the indexer, so a link without either
                // key throws KeyNotFoundException; the doctor branch also needs deptid.
                strAccountId = dic["accountid"];
                ViewBag.IsShareDoctor = true;
                ViewBag.Phone = dic["accountid"];
                ViewBag.HjalririaId = dic["hsid"];
                ViewBag.DeptId = dic["deptid"];
                ViewBag.DoctorId = dic["doctor"];
                ViewBag.Url = string.Format("http://wgw.referral-portal.example/zjdetail.aspx?yyid={0}&iid={1}&zjid={2}", dic["hsid"], dic["deptid"], dic["doctor"]);
            }
            else
            {
                wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "F"), "AwardTest");
                strAccountId = dic["accountid"];
                ViewBag.IsShareDoctor = false;
                ViewBag.Phone = dic["accountid"];
                ViewBag.HjalririaId = dic["hsid"];
                ViewBag.Url = string.Format("http://wgw.referral-portal.example/about.aspx?yyid={0}", dic["hsid"]);
            }
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "G"), "AwardTest");
            clsCtl_Awards objAwardsBLL = new clsCtl_Awards();
            string strHjalririaName = null;
            string registered = null;
            string wxreg = null;
            string register_task_info = null;
            string wxreg_task_info = null;
            string tips_dec_info = null;
            string tips_incode_info = null;
            string inpoint_type_int = null;
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "H"), "AwardTest");
            // The outputs are passed in a different order from the call in Index, so
            // strRegisterPoints takes the seventh out argument (named tips_dec_info here) and
            // strWxRegPoints the ninth (wxreg).
            long lngRes = objAwardsBLL.m_lngLoadDefualtHjalririaBaseTask(dic["hsid"], out strHjalririaName, out wxreg_task_info, out register_task_info, out registered, out tips_incode_info, out inpoint_type_int, out tips_dec_info, out wxreg);
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}/{1}", "strRegisterPointsTo", tips_dec_info), "AwardTest");
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}/{1}", "strWxRegPointsTo", wxreg), "AwardTest");
            ViewBag.strRegisterPoints = tips_dec_info;
            ViewBag.strWxRegPoints = wxreg;

            //微信名称和昵称
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "I"), "AwardTest");
            lngRes = 0;
            string WXName = "";
            string WXImg = "";
            clsCtl_Account accountBLL = new clsCtl_Account();
            // Looks up the name and image bound to the sharing account, so the landing page can
            // show who sent the link.
            lngRes = accountBLL.GetBindInfoByAccountId(strAccountId, out WXName, out WXImg);
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}/{1}", "lngRes", lngRes), "AwardTest");
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}/{1}", "WXName", WXName), "AwardTest");
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}/{1}", "WXImg", WXImg), "AwardTest");
            // WXName and WXImg are set only when the lookup returns a positive result and the
            // value is not blank; otherwise those ViewBag entries stay unset.
            if (lngRes > 0)
            {
                // The name is stored URL-encoded; it is decoded before the blank check and then
                // decoded as UTF-8 for display.
                if (!string.IsNullOrWhiteSpace(HttpUtility.UrlDecode(WXName)))
                {
                    ViewBag.WXName = HttpUtility.UrlDecode(WXName, System.Text.Encoding.UTF8);
                }
                if (!string.IsNullOrWhiteSpace(WXImg))
                {
                    ViewBag.WXImg = WXImg.Replace(@"\", "/");
                }
            }
            wxcommon.WriteLog(string.Format("[推荐有奖]{0}", "J"), "AwardTest");
            return View();
        }

        /// <summary>
        /// 确认领取
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxReceivePoints()
        {
            // tophone, fromphone and hsid are trimmed and must be present; doctorid and deptid
            // pass through untrimmed and may be null.
            string toPhone = Request.Form["tophone"].Trim();
            string fromPhone = Request.Form["fromphone"].Trim();
            string strDoctorId = Request.Form["doctorid"];
            string strDeptId = Request.Form["deptid"];
            string strHjalririaId = Request.Form["hsid"].Trim();

            clsCtl_Account accountBLL = new clsCtl_Account();

            object objAjaxReturn = null;
            //判断手机号是否已经领取过积分
            string WXName = "";
            string WXImg = "";
            // The first duplicate check: a phone already known to clsCtl_Account with a non-blank
            // image counts as claimed and gets code 2 with a ReceiveResult URL using status=1.
            if(accountBLL.CheckPhone(toPhone,out WXName,out WXImg)>0 && !string.IsNullOrWhiteSpace(WXImg))
            {
                objAjaxReturn = new { code = 2, msg = "已经领取过，不能重复领取！", status = "" + "/Awards/ReceiveResult?status=1&hsid=" + strHjalririaId };
                return Json(objAjaxReturn);
            }
            clsCtl_Awards objBll = new clsCtl_Awards();
            //判断手机号是否已经领取过积分
            DataTable dtPoints = null;
            // Only a negative result is an error here; zero still goes on to the row check, unlike
            // the base-task load below, which needs at least 1.
            if (objBll.m_lngGetReceiveAwardsRecords(toPhone, out dtPoints) < 0)
            {
                objAjaxReturn = new { code = 0, msg = "操作异常" };
                return Json(objAjaxReturn);
            }
            // The second duplicate check: any existing receive record for this phone blocks a new
            // claim.
            if (dtPoints != null && dtPoints.Rows.Count > 0)
            {
                objAjaxReturn = new { code = 2, msg = "已经领取过，不能重复领取！", status = "" + "/Awards/ReceiveResult?status=1&hsid=" + strHjalririaId };
                return Json(objAjaxReturn);
            }

            DataTable dtHjalririaSet = null;
            if (objBll.m_lngLoadHjalririaBaseTask(strHjalririaId, out dtHjalririaSet) < 1)
            {
                objAjaxReturn = new { code = 0, msg = "操作异常" };
                return Json(objAjaxReturn);
            }
            // With no base-task row the share feature counts as not opened for this hsid, and no
            // points are written.
            if (dtHjalririaSet == null || dtHjalririaSet.Rows.Count < 1)
            {
                objAjaxReturn = new { code = 0, msg = "此医院还没有开通分享功能或已经关闭" };
                return Json(objAjaxReturn);
            }
            DataRow drHjalririaSeting = dtHjalririaSet.Rows[0];

            // The four point values come from the first base-task row; a null or non-numeric
            // column makes int.Parse throw before m_lngReceiveAwards runs.
            if (objBll.m_lngReceiveAwards(toPhone, fromPhone, strHjalririaId,strDeptId,strDoctorId, int.Parse(drHjalririaSeting["registered_dec"].ToString()), int.Parse(drHjalririaSeting["recommender_dec"].ToString()), int.Parse(drHjalririaSeting["weixinreg_dec"].ToString()), int.Parse(drHjalririaSeting["recommendreg_dec"].ToString())) < 1)
            {
                wxcommon.WriteLog("AjaxReceivePoints() Test [m_lngReceiveAwards] 领取失败-C", "CouponTest");
                objAjaxReturn = new { code = 0, msg = "领取失败" };
                return Json(objAjaxReturn);
            }
            // status=0 tells ReceiveResult to show the success text; both duplicate paths send
            // status=1.
            objAjaxReturn = new { code = 1, msg = "领取成功", status = "" + "/Awards/ReceiveResult?status=0&hsid=" + strHjalririaId };
            return Json(objAjaxReturn); ;
        }

        /// <summary>
        /// 按科室推荐医生列表页
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult AwardsResult()
        {
            return View();
        }

        /// <summary>
        /// 领取成功页面
        /// </summary>
        /// <returns></returns>
        public ActionResult ReceiveResult()
        {
            string customhjalririaid = Request.QueryString["customhjalririaid"];
            string status = Request.QueryString["status"];
            string hjalririaId = Request.QueryString["hsid"];

            ViewBag.status = status;
            string info = "康华健康";


            ViewBag.info = string.Format("恭喜！关注{0}公众号，注册完成后就能使用积分啦！", info);
            // Only the exact string "0" counts as success; any other value, including none, shows
            // the already-received message.
            if (status == "0")
            {
                // Without a customhjalririaid, the hsid is used both for the name lookup and,
                // below, for the QR image path.
                customhjalririaid = !string.IsNullOrWhiteSpace(customhjalririaid) ? customhjalririaid : hjalririaId;
                if (!string.IsNullOrWhiteSpace(customhjalririaid))
                {
                    DataTable dt = new DataTable();
                    clsCtl_HjalririaConfig objConfigBll = new clsCtl_HjalririaConfig();
                    objConfigBll.m_lngGetWechatBaseConfigByHjalririaID(out dt, customhjalririaid);
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // The default name stays in the message unless the config lookup
                            // returns at least one row.
                            info = dt.Rows[0]["gzh_name_chr"].ToString();
                            ViewBag.info = string.Format("恭喜！关注{0}公众号，注册完成后就能使用积分啦！", info);
                        }
                    }
                }

            }
            else
            {
                ViewBag.info = string.Format("您已领取过积分，关注公众号，注册完成后就能使用积分啦！");
            }

            // The return value is ignored; if the table is null or empty, both point values stay
            // at the integer 0, and otherwise they are column strings.
            DataTable dtHjalririaSet = null;
            clsCtl_Awards objBll = new clsCtl_Awards();
            objBll.m_lngLoadHjalririaBaseTask(hjalririaId, out dtHjalririaSet);
            ViewBag.WxRegPoints = 0;
            ViewBag.RecommenderPoints = 0;
            if (dtHjalririaSet != null && dtHjalririaSet.Rows.Count > 0)
            {
                ViewBag.WxRegPoints = dtHjalririaSet.Rows[0]["weixinreg_dec"].ToString();
                ViewBag.RecommenderPoints = dtHjalririaSet.Rows[0]["recommender_dec"].ToString();
            }

            // The check is only for whether a phoneNo cookie exists, not for its value.
            ViewBag.IsLogin = Request.Cookies["phoneNo"] != null;
            // With status 0 and hsid H2 and no custom id this gives /Images/H2_qrcode.jpg; with
            // status 1 the hsid fallback is skipped, so the default image is shown.
            if (string.IsNullOrWhiteSpace(customhjalririaid))
            {
                ViewBag.qrcode = "/Images/ixdelio_qrcode.png";
            }
            else
            {
                ViewBag.qrcode = string.Format("/Images/{0}_qrcode.jpg", customhjalririaid);
            }
            return View();
        }

        /// <summary>
        /// 查询积分榜数据
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadMyPoints()
        {
            string strAccountId = Request.Cookies["accountId"].Value;

            wxcommon.WriteLog("AjaxLoadMyPoints() Test [strAccountId] Request" + strAccountId, "AwardsTest");

            object objAjaxReturn = null;
            clsCtl_Awards objAwardsBLL = new clsCtl_Awards();

            DataTable dtData = null;
            // A result below 1 is a query error (code 0); a successful query with no rows is
            // answered separately with code 2.
            if (objAwardsBLL.m_lngLoadMyPoints(strAccountId, out dtData) < 1)
            {
                objAjaxReturn = new { code = 0, msg = "查询出错" };
                return Json(objAjaxReturn);
            }

            if (dtData == null || dtData.Rows.Count < 1)
            {
                objAjaxReturn = new { code = 2, msg = "没有找到数据" };
                return Json(objAjaxReturn);
            }

            DataTable dtTemp = dtData.Copy();
            // Rows with wxregstatus_int=1 are grouped by id and name; two rows for H2 worth 5 and
            // 3 give totalpoins 8 and a merchants list of two entries. Merchants are selected
            // again from the copy by id alone, so each group lists every matching row with that
            // id.
            object wechatInfo = dtData.Select("wxregstatus_int=1").GroupBy(k => new { hsid = k.Field<string>("hjalririaid_chr"), hsname = k.Field<string>("hjalriria_name_chr") })
                .Select(l => new { hsid = l.Key.hsid, hsname = l.Key.hsname, totalpoins = l.Sum(x => int.Parse(x["sharepersonwxregpoints_int"].ToString())), merchants = dtTemp.Select("wxregstatus_int=1 and hjalririaid_chr='" + l.Key.hsid + "'").Select(m => new { name = m.Field<string>("weixinname_vchr"), points = int.Parse(m["sharepersonwxregpoints_int"].ToString()) }) });
            // Same grouping for registerstatus_int=1 rows using the register points column; only
            // here is weixinname_vchr URL-decoded as UTF-8.
            object registerationInfo = dtData.Select("registerstatus_int=1").GroupBy(k => new { hsid = k.Field<string>("hjalririaid_chr"), hsname = k.Field<string>("hjalriria_name_chr") })
                .Select(l => new { hsid = l.Key.hsid, hsname = l.Key.hsname, totalpoins = l.Sum(x => int.Parse(x["sharepersonregisterpoints_int"].ToString())), merchants = dtTemp.Select("registerstatus_int=1 and hjalririaid_chr='" + l.Key.hsid + "'").Select(m => new { name = HttpUtility.UrlDecode(m.Field<string>("weixinname_vchr"), System.Text.Encoding.UTF8), points = int.Parse(m["sharepersonregisterpoints_int"].ToString()) }) });
            // Both queries are deferred LINQ and run only when the JsonResult serializes them, so
            // a bad points value throws at that point rather than inside this method.
            objAjaxReturn = new { code = 1, wechatInfo = wechatInfo, registerationInfo = registerationInfo };
            return Json(objAjaxReturn);
        }
    }
}
