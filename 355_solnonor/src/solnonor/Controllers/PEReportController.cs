/*
 * Serves a patient's physical-examination reports to MVC views. Two list actions, one a page and
 * one an AJAX call, turn registration rows fetched by phone number and the "hjalriria" cookie into
 * PatientInfo objects. The detail action builds ReportDetail entries from three sources: grouped
 * lab item results, imaging or ultrasound rows, and per-department forms stored as compressed
 * XAML. From those entries it derives review rows, and it takes suggestions from a gzip-and-Base64
 * case XML, falling back to a result table when the XML yields none. Recursive XML walkers gather
 * named nodes and text runs, and a separate action returns report images as Base64 strings.
 */
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor;
using jalmeDor.Pe.ValueObject;
using solnonor.Attributes;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Xml;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;

namespace solnonor.Controllers
{
    /// <summary>
    /// 体检报告
    /// </summary>
    public class PEReportController : Controller
    {
        /// <summary>
        /// 体检报告列表
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult PESelectCheckListView()
        {
            string strPhoneNumber = "";
            string strHjalririaId = "";
            // A missing cookie makes Request.Cookies[...] return null, so .Value throws; the catch
            // then resets both values to empty strings and the query still runs with them.
            try
            {
                strPhoneNumber = HttpContext.Request.Cookies["phoneNo"].Value;
                strHjalririaId = HttpContext.Request.Cookies["hjalriria"].Value;
            }
            catch
            {
                strPhoneNumber = "";
                strHjalririaId = "";
            }

            // The two p_ properties are the only input to m_lngGetPatientReprotRecordByPhone, so
            // they must be set before the call, which hands its rows back through the out table.
            WcfBiz.clsCtl_PEReport _BIZ = new WcfBiz.clsCtl_PEReport();
            _BIZ.p_strHjalririaId = strHjalririaId;
            _BIZ.p_strPatientPhoneNumber = strPhoneNumber;
            DataTable dt = null;
            _BIZ.m_lngGetPatientReprotRecordByPhone(out dt);
            // The view always receives a DataTable here: an empty one unless the query returned a
            // table.
            ViewBag.dtResult = new DataTable();
            if (dt != null)
            {
                ViewBag.dtResult = dt;
            }
            // Each registration row becomes one PatientInfo. The institution name is a fixed
            // literal, not a row value, and the date is reformatted as a four-digit year, 年,
            // two-digit month, 月, two-digit day, 日.
            List<PatientInfo> infos = new List<PatientInfo>();
            foreach (DataRow dr in dt.Rows)
            {
                PatientInfo info = new PatientInfo()
                {
                    strHjalririaName = "测试医院",
                    strPatientName = dr["lastname_vchr"].ToString(),
                    strPatientAge = dr["age"].ToString(),
                    strSex = dr["sex_chr"].ToString(),
                    strHospPhone = dr["phone_number_chr"].ToString(),
                    strPatientPhone = strPhoneNumber,
                    strDate = Convert.ToDateTime(dr["regdate_dat"]).ToString("yyyy年MM月dd日"),
                    RegNo = dr["regno_chr"].ToString()
                };
                infos.Add(info);
            }
            // The accountId cookie is read outside any try, and it is needed to build
            // clsCtl_Personal, whose default patient name and id feed ViewBag.VPName and
            // ViewBag.VPID.
            WcfBiz.clsCtl_Personal ctl_Personal = new WcfBiz.clsCtl_Personal(HttpContext.Request.Cookies["accountId"].Value);
            string strDefaultpatientid = "";
            string strDefaultpatientname = "";
            ctl_Personal.m_lngGetDefaultPatient(out strDefaultpatientname, out strDefaultpatientid);
            ViewBag.VPID = strDefaultpatientid;
            ViewBag.VPName = strDefaultpatientname;
            ViewBag.PatientInfos = infos;
            return View();
        }

        /// <summary>
        /// 获取报告单信息
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxGetRpNo()
        {
            string strPhoneNumber = "";
            string hjalririaId = "";
            try
            {
                // The posted "phone" value is passed as a card id. If a patient row comes back,
                // its cellphone_chr replaces it; otherwise the posted value itself is used as the
                // phone number below.
                strPhoneNumber = Request.Form["phone"];
                hjalririaId = HttpContext.Request.Cookies["hjalriria"].Value;
                DataTable dt = null;
                WcfBiz.clsCtl_Patient _Biz = new WcfBiz.clsCtl_Patient(hjalririaId);
                _Biz.m_lngGetPatientByPatientCardID(strPhoneNumber, hjalririaId, out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    strPhoneNumber = dt.Rows[0]["cellphone_chr"].ToString();
                }

            }
            catch
            {
                // Any failure in the lookup, such as a missing hjalriria cookie, makes the action
                // return null instead of JSON.
                return null;
            }

            WcfBiz.clsCtl_PEReport _BIZ = new WcfBiz.clsCtl_PEReport();
            _BIZ.p_strHjalririaId = hjalririaId;
            _BIZ.p_strPatientPhoneNumber = strPhoneNumber;
            DataTable dt1 = null;
            _BIZ.m_lngGetPatientReprotRecordByPhone(out dt1);
            List<PatientInfo> infos = new List<PatientInfo>();
            foreach (DataRow dr in dt1.Rows)
            {
                // Same row mapping as the list page, except for the literal institution name.
                PatientInfo info = new PatientInfo()
                {
                    strHjalririaName = "测试机构",
                    strPatientName = dr["lastname_vchr"].ToString(),
                    strPatientAge = dr["age"].ToString(),
                    strSex = dr["sex_chr"].ToString(),
                    strHospPhone = dr["phone_number_chr"].ToString(),
                    strPatientPhone = strPhoneNumber,
                    strDate = Convert.ToDateTime(dr["regdate_dat"]).ToString("yyyy年MM月dd日"),
                    RegNo = dr["regno_chr"].ToString()
                };
                infos.Add(info);
            }
            // Json() defaults to denying GET requests, which matches the HttpPost attribute on
            // this action.
            return Json(infos);
        }
        /// <summary>
        /// 体检报告单详细
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult PEReport()
        {
            string strPhoneNumber = "";
            string strHjalririaId = "";
            try
            {
                // A non-blank "phone" query value takes priority over the phoneNo cookie. The
                // empty catch keeps whatever had been assigned before the failure.
                strPhoneNumber = Request.QueryString["phone"];
                strPhoneNumber = string.IsNullOrWhiteSpace(strPhoneNumber) ? HttpContext.Request.Cookies["phoneNo"].Value : strPhoneNumber;
                strHjalririaId = HttpContext.Request.Cookies["hjalriria"].Value;
            }
            catch
            {
            }
            WcfBiz.clsCtl_PEReport _BIZ = new WcfBiz.clsCtl_PEReport();
            _BIZ.p_strHjalririaId = strHjalririaId;
            _BIZ.p_strPatientPhoneNumber = strPhoneNumber;
            List<clsPEItemResult_VO> itemResultList = null;
            DataTable dt = null;
            DataTable dtResult = null;
            DataTable dt3 = null;
            // RegNo from the query string selects the report. One call fills the lab item list
            // plus three tables: imaging/ultrasound rows (dt), fallback suggestions (dtResult) and
            // department form rows (dt3).
            string reportNo = Request.QueryString["RegNo"];
            _BIZ.m_lngGetResultByRegNo(reportNo, out itemResultList, out dt, out dtResult, out dt3);
            string strCaseId = string.Empty;
            _BIZ.m_lngGetPatientCaseId(reportNo, out strCaseId);

            string strXML = string.Empty;
            // The case XML is fetched only when a case id exists; it arrives as Base64 of gzip
            // data and is restored to text by DecompressString.
            if (!string.IsNullOrEmpty(strCaseId))
            {
                _BIZ.m_lngGetPatientCaseXml(strCaseId, reportNo, out strXML);
                strXML = DecompressString(strXML.Trim());
            }
            DataTable dt1 = null;
            // The phone-based list is fetched again only to find the registration matching RegNo.
            // If several rows match, the last one becomes tempInfo.
            _BIZ.m_lngGetPatientReprotRecordByPhone(out dt1);
            ViewBag.dtResult = new DataTable();
            if (dt1 != null)
            {
                ViewBag.dtResult = dt1;
            }
            List<PatientInfo> infos = new List<PatientInfo>();
            PatientInfo tempInfo = null;
            foreach (DataRow dr in dt1.Rows)
            {

                PatientInfo info = new PatientInfo()
                {
                    strEntName = dr["entname_vchr"].ToString(),
                    strHjalririaName = "测试医院",
                    strPatientName = dr["lastname_vchr"].ToString(),
                    strPatientAge = dr["age"].ToString(),
                    strHospPhone = dr["phone_number_chr"].ToString(),
                    strPatientPhone = strPhoneNumber,
                    strSex = dr["sex_chr"].ToString()
                };
                info.strDate = Convert.ToDateTime(dr["regdate_dat"]).ToString("yyyy年MM月dd日");
                info.RegNo = dr["regno_chr"].ToString();
                infos.Add(info);

                if (reportNo == dr["regno_chr"].ToString())
                {
                    tempInfo = info;
                }
            }
            List<ReportDetail> reportDetails = new List<ReportDetail>();


            // Groups lab items by GroupCode. The first pass creates one empty list per distinct
            // code and the second fills each list, so every list holds at least one item.
            Dictionary<string, List<clsPEItemResult_VO>> dir = new Dictionary<string, List<clsPEItemResult_VO>>();
            if (itemResultList != null)
            {
                foreach (clsPEItemResult_VO itemResult in itemResultList)
                {
                    if (!dir.Keys.Contains(itemResult.GroupCode))
                    {
                        dir.Add(itemResult.GroupCode, new List<clsPEItemResult_VO>());
                    }
                }
                foreach (KeyValuePair<string, List<clsPEItemResult_VO>> kVp in dir)
                {
                    foreach (clsPEItemResult_VO itemResult in itemResultList)
                    {
                        if (itemResult.GroupCode == kVp.Key)
                        {
                            kVp.Value.Add(itemResult);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<clsPEItemResult_VO>> kVp in dir)
            {
                // Each lab item becomes a four-string row: CheckDate, Result, RefRelult,
                // strPERecord. The header fields come from the group's first item, which always
                // exists.
                string[][] childDetails = new string[kVp.Value.Count][];
                for (int i = 0; i < childDetails.Length; i++)
                {
                    childDetails[i] = new string[] { kVp.Value[i].CheckDate, kVp.Value[i].Result, kVp.Value[i].RefRelult, kVp.Value[i].strPERecord };
                }
                ReportDetail reportDetail = new ReportDetail()
                {
                    CheckTpye = 1,
                    DeptName = "检验科",
                    ReportDocter = kVp.Value[0].ReceiveFlag,
                    CheckName = kVp.Value[0].Checker,
                    Columns = new List<string>() { "", "" },
                    ChildItemDetail = childDetails,
                    DeptReview = kVp.Value[0].AbnormalFlag
                };

                reportDetails.Add(reportDetail);
            }
            foreach (DataRow dr in dt.Rows)
            {
                string[][] childDetails = new string[1][];
                // A non-zero m_intdatetype selects the imaging labels and code YX, and zero
                // selects the ultrasound labels and code BC.
                childDetails[0] = new string[] { Convert.ToInt16(dr["m_intdatetype"].ToString()) != 0 ? "影像所示" : "超声所示", dr["m_strexaminedesc"].ToString() };
                ReportDetail reportDetail = new ReportDetail()
                {
                    CheckTpye = 2,
                    DeptName = Convert.ToInt16(dr["m_intdatetype"].ToString()) != 0 ? "DR影像" : "B超科",
                    DeptCode = Convert.ToInt16(dr["m_intdatetype"].ToString()) != 0 ? "YX" : "BC",
                    ReportDocter = dr["m_stroprdoctorname"].ToString(),
                    CheckName = dr["chargedetail_vchr"].ToString().Split(' ')[0],
                    Columns = new List<string>() { "", "" },
                    ChildItemDetail = childDetails,
                    DeptReview = dr["strcheckcontent"].ToString(),
                    reportID = dr["reportid"].ToString()
                };
                reportDetails.Add(reportDetail);
            }
          
            foreach (DataRow dr in dt3.Rows)
            {
                try
                {
                    // Form rows with empty formxaml are skipped. Otherwise the text is
                    // decompressed, parsed as XML and searched by substring of node name.
                    string strXaml = dr["formxaml"].ToString();
                    if (string.IsNullOrEmpty(strXaml))
                        continue;
                    XmlDocument docChild = new XmlDocument();
                    docChild.LoadXml(Compression.DecompressString(strXaml));
                    var TableRowList = FindNodesByNodeName(docChild, "TableRowEx");
                    var TextBlockExts = FindNodesByNodeName(docChild, "TextBlockExt");
                    string SummaryText = "";
                    // Only TextBlockExt nodes whose m_strBlockName contains 小结 supply the summary,
                    // and when several match the last one wins. The Text attribute is preferred,
                    // then the joined Run children, then the whole InnerText.
                    foreach (XmlNode xmlBlock in TextBlockExts)
                    {
                        if (xmlBlock.Attributes["m_strBlockName"] != null && xmlBlock.Attributes["m_strBlockName"].Value.Contains("小结"))
                        {
                            var summarynew = "";
                            if (xmlBlock.Attributes["Text"] != null)
                            {
                                summarynew = xmlBlock.Attributes["Text"].Value;
                            }
                            else
                            {
                                foreach (XmlNode runNode in xmlBlock.ChildNodes)
                                {
                                    if (runNode.Name.Contains("Run"))
                                        summarynew += runNode.InnerText;
                                }
                            }
                            if (string.IsNullOrEmpty(summarynew))
                            {
                                summarynew = xmlBlock.InnerText;
                            }
                            SummaryText = summarynew;
                        }
                    }
                    string[][] arrDetail = new string[TableRowList.Count][];
                    for (int i = 0; i < arrDetail.Length; i++)
                    {
                        // Each TableRowEx becomes a key/value pair from its first two child nodes.
                        // A row with fewer than two children ends in an exception, and the catch
                        // below drops that whole form.
                        string detailKey = GetCellText(TableRowList[i].ChildNodes[0]);
                        string detailValue = GetCellText(TableRowList[i].ChildNodes[1]);
                        arrDetail[i] = new string[] { detailKey, detailValue };
                    }
                    ReportDetail reportDetailNew = new ReportDetail()
                    {
                        CheckTpye = 0,
                        DeptName = dr["deptname_vchr"].ToString(),
                        ReportDocter = dr["doctorname"].ToString(),
                        CheckName = dr["groupname_vchr"].ToString(),
                        Columns = new List<string>() { "", "" },
                        ChildItemDetail = arrDetail,
                        DeptReview = SummaryText
                    };
                    reportDetails.Add(reportDetailNew);
                }
                catch { }
            }
            List<ReportReview> reportReviews = new List<ReportReview>();
            foreach (ReportDetail rd in reportDetails)
            {
                // Both phrases are tested because "未见明显异常" does not contain "未见异常" as a substring.
                // Any entry containing neither phrase becomes a review row.
                if (!rd.DeptReview.Contains("未见异常") && !rd.DeptReview.Contains("未见明显异常"))
                {
                    ReportReview rw = new ReportReview()
                    {
                        CheckName = rd.CheckName,
                        DeptReview = rd.DeptReview,
                        Doctor = rd.ReportDocter
                    };
                    reportReviews.Add(rw);
                }
            }
            List<ReportSuggest> reportSuggests = new List<ReportSuggest>();
            // Suggestions parsed from the case XML come first. When that gives null or an empty
            // list, every dtResult row is used instead, pairing deaname_vchr with
            // deasuggestion_vchr.
            if (strXML != null && strXML != "")
            {
                reportSuggests = GetReportSuggests(strXML);
            }
            if (reportSuggests == null)
            {
                reportSuggests = new List<ReportSuggest>();
            }
            if (reportSuggests.Count < 1)
            {
                foreach (DataRow dr in dtResult.Rows)
                {
                    ReportSuggest rs = new ReportSuggest()
                    {
                        DeptReview = dr["deaname_vchr"].ToString(),
                        Suggest = dr["deasuggestion_vchr"].ToString()
                    };
                    reportSuggests.Add(rs);
                }
            }

            ViewBag.PatientInfo = tempInfo;
            ViewBag.ReportReview = reportReviews;
            ViewBag.ReportSuggest = reportSuggests ?? new List<ReportSuggest>();
            ViewBag.ReportDetail = reportDetails;
            ViewBag.strHjalririaId = strHjalririaId;
            // Only "男" gets 先生; any other sex value, including empty, gets 女士.
            if (tempInfo.strSex == "男")
                ViewBag.sexCall = "先生";
            else
                ViewBag.sexCall = "女士";
            return View();
        }

        //体检报告中的图
        public ActionResult PEReportImage(string type, string reportid, string strHjalririaid)

        {
            // Fetches the images for the given type, report id and hjalriria id, then turns each
            // one into a Base64 JPEG string for the view to embed.
            WcfBiz.clsCtl_PEReport _BIZ = new WcfBiz.clsCtl_PEReport();
            List<Image> fileContentList = new List<Image>();
            _BIZ.m_lngGetReportImage(type, reportid, out fileContentList, strHjalririaid);
            List<string> binaryDataList = new List<string>();
            foreach (Image fileImg in fileContentList)
            {
                binaryDataList.Add(PhotoImageInsert(fileImg));
            }
            ViewBag.binaryDataList = binaryDataList;
            return View();
        }

        /// <summary>
        /// The image is always re-encoded as JPEG, whatever its source format. The position is
        /// reset to 0 because Save leaves it at the end of the stream, and then the whole stream is
        /// read into the array in one Read call.
        /// </summary>
        public string PhotoImageInsert(Image imgPhoto)
        {
            MemoryStream stream0 = new MemoryStream();
            //将Image对象保存到流里
            imgPhoto.Save(stream0, ImageFormat.Jpeg);
            //将流里包含的二进制数据保存到Byte[]数组里
            Byte[] photoByte = new byte[stream0.Length];
            stream0.Position = 0;
            stream0.Read(photoByte, 0, (Int32)(stream0.Length));
            stream0.Close();
            return Convert.ToBase64String(photoByte);
        }
        #region 递归查找节点
        /// <summary>
        /// 生成一个单元格的
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private string GetCellText(XmlNode cell)
        {
            // Uses the walker without a name to collect text-bearing descendants. For each one it
            // appends the Text attribute, or a Run's inner text, then a Paragraph's leading text
            // node and every direct text child of a TextBlockExt.
            string s = "";
            var list = FindNodesByNodeName(cell);
            foreach (XmlNode run in list)
            {
                if (run.Attributes["Text"] != null)
                {
                    s += run.Attributes["Text"].Value;
                }
                else if (run.Name.Contains("Run") && !string.IsNullOrEmpty(run.InnerText))
                {
                    s += run.InnerText;
                }
                if (run.Name.Contains("Paragraph") && run.FirstChild != null
                    && run.FirstChild.Name == "#text")
                {
                    s += run.FirstChild.Value;
                }
                if (run.Name.Contains("TextBlockExt"))
                {
                    foreach (XmlNode item in run.ChildNodes)
                    {
                        if (item.Name == "#text")
                        {
                            s += item.Value;
                        }
                    }
                }
            }
            return s;
        }
        /// <summary>
        /// 根据根节点得到枝节点
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private List<XmlNode> FindNodesByNodeName(XmlDocument doc, string NodeName)
        {
            // Starts from the document's child nodes and matches by substring. For example,
            // "SectionExt" also matches any node whose name contains it.
            List<XmlNode> lst = new List<XmlNode>();
            XmlNodeList xml_nl = doc.ChildNodes;
            FindNodesByNodeName(xml_nl, NodeName, lst);
            return lst;
        }

        /// <summary>
        /// 根据根节点的节点名称得到匹配的节点列表
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        private List<XmlNode> FindNodesByNodeName(XmlNode doc, string NodeName)
        {
            List<XmlNode> lst = new List<XmlNode>();
            XmlNodeList xml_nl = doc.ChildNodes;
            FindNodesByNodeName(xml_nl, NodeName, lst);
            return lst;
        }

        /// <summary>
        /// Overload without a name: it collects text-bearing nodes through the walker below instead
        /// of matching a name.
        /// </summary>
        private List<XmlNode> FindNodesByNodeName(XmlNode doc)
        {
            List<XmlNode> lst = new List<XmlNode>();
            XmlNodeList xml_nl = doc.ChildNodes;
            FindNodesByNodeName(xml_nl, lst);
            return lst;
        }

        /// <summary>
        /// Adds av:Run nodes by exact name, each TextBlockExt once per direct #text child, and
        /// Paragraph nodes whose first child is text. It always recurses into children, so nested
        /// matches are collected too.
        /// </summary>
        private void FindNodesByNodeName(XmlNodeList Nodes, List<XmlNode> lst)
        {
            XmlNodeList xml_nl = Nodes;
            for (int i = 0; i < xml_nl.Count; i++)
            {
                if (xml_nl[i].Name == "av:Run")
                    lst.Add(xml_nl[i]);
                else if (xml_nl[i].Name == "TextBlockExt")
                {

                    foreach (var item in xml_nl[i].ChildNodes)
                    {
                        if ((item as XmlNode).Name == "#text")
                        {
                            lst.Add(xml_nl[i]);
                        }
                    }

                }
                if (xml_nl[i].Name.Contains("Paragraph") && xml_nl[i].FirstChild != null
                                && xml_nl[i].FirstChild.Name == "#text")
                    lst.Add(xml_nl[i]);
                FindNodesByNodeName(xml_nl[i].ChildNodes, lst);
            }
        }

        /// <summary>
        /// Depth-first walk that adds each parent before its descendants, using Contains on the
        /// node name, so a match and its matching descendants are both listed.
        /// </summary>
        private void FindNodesByNodeName(XmlNodeList Nodes, string NodeName, List<XmlNode> lst)
        {
            XmlNodeList xml_nl = Nodes;
            for (int i = 0; i < xml_nl.Count; i++)
            {
                if (xml_nl[i].Name.Contains(NodeName))
                    lst.Add(xml_nl[i]);
                FindNodesByNodeName(xml_nl[i].ChildNodes, NodeName, lst);
            }
        }
        #endregion
        #region 处理小结建议
        /// <summary>
        /// 处理XML
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string DecompressString(string str)
        {
            // Decoding runs in three steps: Base64 to bytes, gzip decompression, then UTF-8 text.
            // Invalid Base64 throws before decompression starts.
            byte[] arrBuffer = System.Convert.FromBase64String(str);
            byte[] arr = Decompress(arrBuffer);
            return Encoding.GetEncoding("UTF-8").GetString(arr);

        }
        /// <summary>
        /// 解压操作
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] data)
        {
            // Reads 4096-byte chunks until Read returns zero. The GZipStream is opened with
            // leaveOpen true, so msData is closed separately. Any exception is rethrown as a plain
            // Exception that keeps only the message.
            try
            {
                MemoryStream msData = new MemoryStream(data);
                GZipStream zipStream = new GZipStream(msData, CompressionMode.Decompress, true);
                MemoryStream msReader = new MemoryStream();
                byte[] buffer = new byte[0x1000];
                while (true)
                {
                    int reader = zipStream.Read(buffer, 0, buffer.Length);
                    if (reader <= 0)
                    {
                        break;
                    }
                    msReader.Write(buffer, 0, reader);
                }
                zipStream.Close();
                msData.Close();
                msReader.Position = 0;
                buffer = msReader.ToArray();
                msReader.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the XML or the extracted suggestion text is blank;
        /// PEReport turns that null into an empty list.
        /// </summary>
        public List<ReportSuggest> GetReportSuggests(string p_strXML)
        {
            List<ReportSuggest> returnValue = null;
            if (string.IsNullOrWhiteSpace(p_strXML))
            {
                return returnValue;
            }
            string suggestion = getSuggestionInnerText(p_strXML);
            if (string.IsNullOrWhiteSpace(suggestion))
            {
                return returnValue;
            }
            string[] arrSuggestion =
                Regex.Split(suggestion, @"\d{1,2}>.");
            returnValue = new List<ReportSuggest>();
            for (int i = 0; i < arrSuggestion.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(arrSuggestion[i]))
                {
                    // A piece is kept only if its first ASCII colon appears after the start. "A:B"
                    // gives DeptReview "A" and Suggest "B"; pieces without a colon, or starting
                    // with one, are dropped.
                    int chindex = arrSuggestion[i].IndexOf(":");
                    if (chindex > 0)
                    {
                        string deptReview = arrSuggestion[i].Substring(0, chindex);
                        string sugg = arrSuggestion[i].Substring(chindex + 1, arrSuggestion[i].Length - chindex - 1);
                        ReportSuggest suggest = new ReportSuggest()
                        {
                            DeptReview = deptReview,
                            Suggest = sugg
                        };
                        returnValue.Add(suggest);
                    }
                }
            }
            return returnValue;
        }
        public string getSuggestionInnerText(string p_strXML)
        {
            string suggestion = string.Empty;
            XmlDocument docNew = new XmlDocument();
            // LoadXml throws on malformed XML, and in PEReport that exception is not caught.
            docNew.LoadXml(p_strXML);
            var sectionList = FindNodesByNodeName(docNew, "SectionExt");
            XmlNode suggeSection = null;
            foreach (XmlNode xmlBlock in sectionList)
            {
                // Among SectionExt nodes, the last one whose trimmed m_trSectionName equals 体检建议
                // wins.
                if (xmlBlock.Attributes["m_trSectionName"] != null
                       && xmlBlock.Attributes["m_trSectionName"].Value.Trim() == "体检建议")
                {
                    suggeSection = xmlBlock;
                }
            }
            if (suggeSection != null)
            {
                XmlNode childSug = null;
                foreach (XmlNode item in suggeSection.ChildNodes)
                {
                    if (item.Name == "SectionExt")
                    {
                        childSug = item;
                        break;
                    }
                }
                if (childSug != null)
                {
                    // The first direct SectionExt child is removed before InnerText is read, so
                    // that nested section's text is left out of the suggestion. Only this local
                    // document is changed.
                    suggeSection.RemoveChild(childSug);
                }
                suggestion = suggeSection.InnerText;
            }
            return suggestion;
        }
        #endregion
        #region 内部类
        /// <summary>
        /// 客户信息
        /// </summary>
        public class PatientInfo
        {
            public string strEntName;
            public string strHjalririaName;
            public string strPatientName;
            public string strPatientAge;
            public string strHospPhone;
            public string strPatientPhone;
            public string strSex;
            public string strDate;
            public string RegNo;
        }
        /// <summary>
        /// 体检科室具体内容
        /// </summary>
        public class ReportDetail
        {
            /// <summary>
            /// Set to 0, 1 or 2 depending on the source of the entry, as assigned in PEReport.
            /// </summary>
            public int CheckTpye;
            public string DeptName;
            /// <summary>
            /// DeptCode and reportID are filled only for imaging and ultrasound entries.
            /// </summary>
            public string DeptCode;
            public string reportID;
            public string ReportDocter;
            public string CheckName;
            public List<string> Columns;
            /// <summary>
            /// Rows hold four strings for lab groups and two for imaging, ultrasound and form
            /// entries.
            /// </summary>
            public string[][] ChildItemDetail;
            public string DeptReview;
        }
        /// <summary>
        /// 检查科室审核
        /// </summary>
        public class ReportReview
        {
            /// <summary>
            /// Copied from a ReportDetail whose review text contains neither "no abnormality"
            /// phrase.
            /// </summary>
            public string CheckName;
            public string DeptReview;
            public string Doctor;
        }
        /// <summary>
        /// 科室建议
        /// </summary>
        public class ReportSuggest
        {
            /// <summary>
            /// Filled either from the numbered case-XML suggestions or from dtResult rows.
            /// </summary>
            public string DeptReview;
            public string Suggest;
        }
        #endregion
    }
}
