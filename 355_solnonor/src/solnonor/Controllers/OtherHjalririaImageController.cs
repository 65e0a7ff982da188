/*
 * Serves pages and JSON for browsing a patient's report images grouped by hjalriria, by report
 * type and date, and by report, and accepts image uploads that are rotated, re-encoded and
 * recorded through clsCtl_OtherHjalririaImage. Each action reads who is calling from cookies
 * (customhjalririaid, accountId, phoneNo, accountRole) and the patient from request parameters;
 * when no vpid is given, clsCtl_Personal supplies a default patient and name. The view chain is
 * Index or HjalririaList, then TypeAndDateList, then ViewImage. Save writes files under
 * uploadFiles/{phone}/{yyyyMMdd} and stores all their absolute URLs comma-joined in one row, which
 * ViewImage later splits back apart. No state is kept between requests; every action creates its
 * own service objects.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using Common.WeChat;
using Newtonsoft.Json;
using Common;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing;
using WcfBiz;
using System.Linq;
using System.Web.Security;
using System.Security.Cryptography;
using System.Text;
using solnonor.Attributes;

#endregion

namespace solnonor.Controllers
{
    /// <summary>
    /// Every public action carries the Authentication attribute; the customhjalririaid and
    /// accountId cookies are read without a null check wherever they are used, so they must be
    /// present on each request.
    /// </summary>
    public class OtherHjalririaImageController : Controller
    {
        [Authentication]
        [ValidateInput(false)]
        public ActionResult Index()
        {
            // hjalririaId is read here but not passed on; only the role and the user id feed the
            // lookups below.
            string hjalririaId = Request.Cookies["customhjalririaid"].Value;
            string strUserId = Request.Cookies["accountId"].Value;
            string accountRole = "common";
            // Only accountRole is checked for presence; without it the role stays "common".
            if (Request.Cookies["accountRole"] != null) {
                accountRole = HttpContext.Request.Cookies["accountRole"].Value;
            }
            clsCtl_Common commonService = new clsCtl_Common("");
            // The role selects which hjalriria rows are listed. The JSON copy is set only when
            // rows exist, while dtHjalriria below is set even when the table is null or empty, so
            // the view must handle both.
            var dt = commonService.GetHjalririaInfoList(accountRole);
            if (dt!=null&& dt.Rows.Count>0) {
                var hos= JsonConvert.SerializeObject(dt);
                ViewBag.jsonDtHjalriria = hos;
            }
            string vpid = Request.Params["vpid"];
            string patientName = "";
            clsCtl_Personal personal = new clsCtl_Personal(strUserId);
            // With no vpid, the default patient fills in both the name and the vpid; otherwise
            // only the name is looked up for the given vpid.
            if (string.IsNullOrEmpty(vpid))
            {
                personal.m_lngGetDefaultPatient(out patientName, out vpid);   //若不授权判断
            }
            else
            {
                personal.m_lngGetVPName(vpid, out patientName);
            }
            
            ViewBag.strVPId = vpid;
            ViewBag.VPName = patientName;
            ViewBag.dtHjalriria= dt;
            return View();
        }

        [Authentication]
        [ValidateInput(false)]
        public ActionResult HjalririaList()
        {
            // Same patient resolution as Index, but the list is filtered by the customhjalririaid
            // cookie and the resolved patient id.
            string hjalririaId = Request.Cookies["customhjalririaid"].Value;
            string strUserId = Request.Cookies["accountId"].Value;
            string strVPId = Request.Params["vpid"];
            string patientName = "";
            clsCtl_Personal personal = new clsCtl_Personal(strUserId);
            if (string.IsNullOrEmpty(strVPId))
            {
                personal.m_lngGetDefaultPatient(out patientName, out strVPId);   //若不授权判断
                // Records which default patient was picked for this cookie's hjalriria id, since
                // the caller did not name one.
                Common.WeChat.wxcommon.m_mthWriteLog(
                    string.Format("[Log][OtherHjalririaImage.HjalririaList][strVPId]{0},[customhjalririaid]{1} ", strVPId,hjalririaId), "", "");
            }
            else {
                personal.m_lngGetVPName(strVPId, out patientName);
            }
            DataTable dt = null;
            clsCtl_OtherHjalririaImage other = new clsCtl_OtherHjalririaImage();
            other.GetHjalririaList(strVPId, hjalririaId, out dt);
            // dtResult stays unset when nothing matches, so the view sees null rather than an
            // empty table.
            if (dt != null && dt.Rows.Count > 0)
            {
                ViewBag.dtResult = dt;
            }
            ViewBag.VPName = patientName;
            ViewBag.patientid = strVPId;
            return View();
        }

        /// <summary>
        /// 所有医院列表
        /// </summary>
        [Authentication]
        [ValidateInput(false)]
        public string AjaxHjalririaList()
        {
            // Unlike HjalririaList, the patient id comes from the posted form with no default
            // fallback.
            string hjalririaId = Request.Cookies["customhjalririaid"].Value;
            string patientid = Request.Form["patientid"];
            DataTable dt = null;
            clsCtl_OtherHjalririaImage other = new clsCtl_OtherHjalririaImage();
            other.GetHjalririaList(patientid, hjalririaId, out dt);
            // A null table serializes to the JSON text null, so the client must accept that as
            // well as an array.
            return JsonConvert.SerializeObject(dt);
        }

        /// <summary>
        /// 所有医院检查或检验的影像类型以及日期
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult TypeAndDateList()
        {
            //选择医院的id
            string hjalririaid_chr = Request.QueryString["hjalririaid_chr"];

            // strUserId is read here but the query is filtered only by patient, cookie hjalriria
            // id and the chosen hjalririaid_chr.
            string hjalririaId = Request.Cookies["customhjalririaid"].Value;
            string strUserId = Request.Cookies["accountId"].Value;
            string patientid = Request.QueryString["patientid"];//患者id
            DataTable dt = null;
            new clsCtl_OtherHjalririaImage().GetDateAndTypeList(patientid, hjalririaId, hjalririaid_chr, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                // ToTable with distinct set keeps one row per distinct (reporttype_int,
                // reporttype) pair; rows (1,CT,d1), (1,CT,d2), (2,MR,d1) yield two rows, while
                // dtResult keeps all three with their dates.
                DataTable dt2 = dt.DefaultView.ToTable(true,
                    new string[] { "reporttype_int", "reporttype" });
                ViewBag.dtResult = dt;
                ViewBag.dtDate = dt2;
                ViewBag.other_hjalririaid_chr = hjalririaid_chr;
            }
            // patientid is passed to the view even when no rows exist, so its links can still
            // carry it.
            ViewBag.patientid = patientid;
            return View();
        }

        /// <summary>
        /// 获取单据详细信息
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult ViewImage()
        {
            string reporttype = Request.QueryString["reporttype"];
            string reporttype_int = Request.QueryString["reporttype_int"];
            string reportdate_dat = Request.QueryString["reportdate_dat"];
            string patientid = Request.QueryString["patientid"];
            ViewBag.reporttype = reporttype;
            ViewBag.reporttype_int = reporttype_int;
            ViewBag.reportdate_dat = reportdate_dat;

            string other_hjalririaid_chr = Request.QueryString["other_hjalririaid_chr"];
            string hjalririaId = Request.Cookies["customhjalririaid"].Value;
            string strUserId = Request.Cookies["accountId"].Value;

            //查询出对应日期与类型的数据
            DataTable dt = null;
            // Rows are selected by patient, cookie hjalriria id, the chosen other hjalriria id,
            // report type and report date taken straight from the query string.
            new clsCtl_OtherHjalririaImage().GetReportImage(patientid, hjalririaId,
                other_hjalririaid_chr, reporttype_int, reportdate_dat, out dt);
            
            // Each row's path column holds the comma-joined URLs written by Save; splitting and
            // skipping repeats keeps first-seen order, so rows "a,b" and "b,c" give [a, b, c].
            List<string> listUrl = new List<string>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string img = row["fileserverrelativepath_vchr"].ToString();
                    string[] arrWord = img.Split(new char[] { ',' });
                    if (arrWord.Length > 0)
                    {
                        foreach (string word in arrWord)
                        {
                            if (!listUrl.Contains(word))
                            {
                                listUrl.Add(word); //确保不重复
                            }
                        }
                    }
                    else
                    {
                        if (!listUrl.Contains(img))
                        {
                            listUrl.Add(img); //确保不重复
                        }
                    }
                }
                // listUrl and listUrlJson are set only when rows exist; count is always set and is
                // 0 in that case.
                ViewBag.listUrl = listUrl;
                ViewBag.listUrlJson = JsonConvert.SerializeObject(listUrl);
            }
            ViewBag.count = listUrl.Count;
            return View();
        }

        /// <summary>
        /// Shape of the JSON Save returns; Msg carries either the generic failure text or an
        /// exception message.
        /// </summary>
        private class ReturnData
        {
            public bool Success { get; set; }
            public string Msg { get; set; }
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult Save()
        {
            // Stays -1 when no files arrive, which makes the final check report failure without
            // touching the database.
            long nReturn = -1;
            try
            {
                HttpFileCollectionBase files = Request.Files;
                if (files != null && files.Count > 0)
                {
                    string customHjalririaId = Request.Cookies["customhjalririaid"].Value;
                    string accountId = Request.Cookies["accountId"].Value;
                    string phone = Request.Cookies["phoneNo"].Value;
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("收到文件:{0}", files.Count), "", "");
                    List<string> listfilePath = new List<string>();
                    int i = 0;
                    // i advances for every key, including ones whose file is null, and goes into
                    // the saved name so files stored within the same second stay distinct.
                    foreach (string key in files.Keys)
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("收到文件key:{0}", key), "", "");
                        HttpPostedFileBase file = files[key];
                        var index = key.ToLower().IndexOf("file");
                        if (file != null)
                        {
                            // Sets UTF-8 on request and response while handling each file.
                            HttpContext.Request.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
                            HttpContext.Response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
                            HttpContext.Response.Charset = "UTF-8";
                            string fileEx = Path.GetExtension(Path.GetFileName(file.FileName));
                            // A name with no extension passes this check; any other extension
                            // outside the list ends the whole request with failure, even if
                            // earlier files were already written.
                            string[] allowedEx = { ".jpg", ".jpeg", ".jpe", ".jfif", ".png", ".gif", ".bmp", ".tif", ".tiff" };
                            if (!string.IsNullOrEmpty(fileEx) && !allowedEx.Contains(fileEx.ToLowerInvariant()))
                            {
                                return Json(new ReturnData() { Success = false, Msg = "上传失败" });
                            }
                            string physicsPath = HttpRuntime.AppDomainAppPath;
                            // The path is
                            // uploadFiles/{phone}/{yyyyMMdd}/{accountId}_{phone}_{yyyyMMddHHmmss}_{i}_{original
                            // name}, relative to the application root.
                            string folderPath = "uploadFiles/" + phone + "/" + DateTime.Now.ToString("yyyyMMdd");
                            string savePath = folderPath + "/" +accountId + "_" + phone +"_" +
                                              DateTime.Now.ToString("yyyyMMddHHmmss")+
                                              "_" + i + "_" + Path.GetFileName(file.FileName);
                            var fullName = physicsPath + savePath;
                            // phone comes from a cookie and the name from the upload, so both
                            // checks confirm the dated folder resolves inside uploadFiles and the
                            // final file resolves inside that folder before anything is written.
                            if (!IsUnderFolder(physicsPath + "uploadFiles", physicsPath + folderPath) ||
                                !IsUnderFolder(physicsPath + folderPath, fullName))
                            {
                                return Json(new ReturnData() { Success = false, Msg = "上传失败" });
                            }
                            if (!Directory.Exists(physicsPath + folderPath))
                            {
                                Directory.CreateDirectory(physicsPath + folderPath);
                            }
                            // SaveImg throws IOException when encoding fails; the catch below
                            // turns that into a failure result with its message.
                            SaveImg(file, fullName);
                            //拼接在线绝对路径
                            string url = Request.Url.GetLeftPart(UriPartial.Authority).ToString();
                            string filePath = url + "/" + savePath;
                            listfilePath.Add(filePath);
                        }
                        
                        i++;
                    }
                    clsCtl_OtherHjalririaImage dal = new clsCtl_OtherHjalririaImage();
                    string patientid = Request.Form["patientid"];
                    string hjalririaName = Request.Form["hjalririaName"];
                    string hjalririaId = Request.Form["hjalririaValue"];
                    // A form date such as Y年M月D日 becomes Y-M-D; a missing dateValue throws and is
                    // reported through the catch.
                    string reportdate =
                        Request.Form["dateValue"].Replace("年", "-").Replace("月", "-").Replace("日", "");
                    string reporttype = Request.Form["typeValue"];

                    // With no chosen id, a non-blank name is looked up and the first match's id is
                    // taken; if none matches, a new record is created and its id used. If both id
                    // and name are blank, the id stays blank.
                    if (string.IsNullOrWhiteSpace(hjalririaId))
                    {
                        if (!string.IsNullOrWhiteSpace(hjalririaName))
                        {
                                DataTable dt1 = new DataTable();
                                dal.GetHjalririaByName(hjalririaName, out dt1);
                                if (dt1 != null && dt1.Rows.Count > 0)
                                {
                                    hjalririaId = dt1.Rows[0]["hjalririaid_chr"].ToString();
                                }
                                else
                                {
                                     //保存医院
                                     if (dal.SaveHjalriria(hjalririaName, out hjalririaId) == -1)
                                     {
                                         return Json(new ReturnData() { Success = false, Msg = "上传失败" });
                                     }
                                }
                        }
                    }
                    //入库sp_save_cis_report_image_t
                    DataTable data = new DataTable();
                    // These column names form the table SaveReportImage receives, one row per
                    // upload request.
                    data.Columns.Add("reportid_vchr");
                    data.Columns.Add("reporttype_int");
                    data.Columns.Add("reportdate_dat");
                    data.Columns.Add("imageid_vchr");
                    data.Columns.Add("capturetype_int");
                    data.Columns.Add("imageupload_vchr");
                    data.Columns.Add("filename_vchr");
                    data.Columns.Add("fileserverrelativepath_vchr");
                    data.Columns.Add("status_int");
                    data.Columns.Add("uploadstatus_int");
                    data.Columns.Add("create_dat");
                    data.Columns.Add("update_dat");
                    data.Columns.Add("modify_dat");
                    data.Columns.Add("patientid_chr");
                    data.Columns.Add("otherhjalririaid_chr");
                    data.Columns.Add("hjalririaid_chr");
                    DataRow row = data.NewRow();
                    // A millisecond timestamp serves as report id, image id and upload id alike.
                    string reportid_vchr = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    row["reportid_vchr"] = reportid_vchr;
                    row["reporttype_int"] = reporttype;
                    row["reportdate_dat"] = reportdate;
                    row["imageid_vchr"] = reportid_vchr;
                    row["capturetype_int"]= DBNull.Value;
                    row["imageupload_vchr"]= reportid_vchr;
                    row["filename_vchr"] = DBNull.Value;
                    // All URLs from this request go into one row, comma-separated; ViewImage
                    // relies on this separator to split them again.
                    string str = string.Join(",", listfilePath);
                    row["fileserverrelativepath_vchr"] = str;
                    row["status_int"] = 1;
                    row["uploadstatus_int"] = 1;
                    row["create_dat"] = "";
                    row["update_dat"] = "";
                    row["modify_dat"] = DBNull.Value;
                    row["patientid_chr"] = patientid;
                    // otherhjalririaid_chr holds the chosen or created id from the form, while
                    // hjalririaid_chr holds the cookie id used to filter the list pages.
                    row["otherhjalririaid_chr"] = hjalririaId;
                    row["hjalririaid_chr"] = customHjalririaId;
                    // Adding ItemArray inserts a new row built from these values rather than the
                    // NewRow instance itself.
                    data.Rows.Add(row.ItemArray);
                    // Success below requires a positive value from this call.
                    nReturn = dal.SaveReportImage(data);

                }

            }
            catch (Exception e)
            {
                // Any failure, including missing cookies or form fields and image errors, returns
                // its exception message instead of the generic text.
                return Json(new ReturnData() { Success = false, Msg = e.Message });
            }
            if (nReturn > 0)
            {
                return Json(new ReturnData() { Success = true, });
            }
            else
            {
                return Json(new ReturnData() { Success = false, Msg = "上传失败" });
            }
            
        }

        /// <summary>
        /// 获取列数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dtSource"></param>
        /// <param name="filedName"></param>
        /// <returns></returns>
        public static List<T> GetColumnValues<T>(DataTable dtSource, string filedName)
        {
            // Field<T> reads each row's value as T; a DBNull gives null for reference or nullable
            // types and throws for plain value types.
            return dtSource.AsEnumerable().Select(dr => dr.Field<T>(filedName)).ToList();
        }



        private static bool IsUnderFolder(string baseFolder, string path)
        {
            // Normalizing both paths and adding one trailing separator makes "uploadFiles2\x" fail
            // a check against "uploadFiles", while "uploadFiles\x" passes; comparison ignores
            // case.
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                          + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #region//压缩图片 存储
        /// <summary>
        /// 保存时顺便压缩图片
        /// </summary>
        /// <param name="file"></param>
        /// <param name="fullName"></param>
        private void SaveImg(HttpPostedFileBase file, string fullName)
        {
            string ex = Path.GetExtension(file.FileName);

            // The image is decoded from the upload stream, turned upright if needed, then written
            // at quality 20; ReduceImage disposes it, so it must not be used after that call.
            System.Drawing.Image image = System.Drawing.Image.FromStream(file.InputStream);
            Rotate(image);
            if (!ReduceImage(image, fullName, 20))
            {
                throw new IOException("保存图片失败");
            }
        }

        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="iSource"></param>
        /// <param name="outPath"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private bool ReduceImage(System.Drawing.Image iSource, string outPath, int flag)
        {

            System.Drawing.Imaging.ImageFormat tFormat = iSource.RawFormat;
            System.Drawing.Imaging.EncoderParameters ep = new System.Drawing.Imaging.EncoderParameters();
            long[] qy = new long[1];
            qy[0] = flag;//设置压缩的比例1-100
            System.Drawing.Imaging.EncoderParameter eParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
            ep.Param[0] = eParam;
            try
            {
                // The first codec whose description is "JPEG" is used, so PNG, GIF and other
                // uploads are also written as JPEG data at the given quality; only if none is
                // found is the original format kept.
                System.Drawing.Imaging.ImageCodecInfo[] arrayICI = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
                System.Drawing.Imaging.ImageCodecInfo jpegICIinfo = null;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }
                if (jpegICIinfo != null)
                {
                    iSource.Save(outPath, jpegICIinfo, ep);//outPath是压缩后的新路径
                }
                else
                {
                    iSource.Save(outPath, tFormat);
                }
                return true;
            }
            catch
            {
                // Any save error is reduced to false, which SaveImg turns into an IOException.
                return false;
            }
            finally
            {
                // Disposal happens here whether saving succeeds or fails, so the caller gives up
                // ownership of the image.
                iSource.Dispose();
            }
        }
        #endregion

        #region//安卓图片旋转
        /// <summary>
        /// 图片旋转
        /// </summary>
        /// <param name="image"></param>
        private void Rotate(System.Drawing.Image image)
        {
            byte Orientation = 0;

            // Property id 274 is the EXIF Orientation tag; when absent, Orientation stays 0 and
            // nothing changes.
            List<System.Drawing.Imaging.PropertyItem> lstPropItem = image.PropertyItems.Where(o => o.Id == 274).ToList();
            if (lstPropItem != null && lstPropItem.Count() > 0)
            {
                Orientation = lstPropItem[0].Value[0];
            }
            // Only EXIF value 6, which calls for a 90-degree clockwise turn, is handled; every
            // other orientation value leaves the image as decoded.
            if (Orientation == 6)//右旋90
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipNone); 
            }
        }
        #endregion
    }

}
