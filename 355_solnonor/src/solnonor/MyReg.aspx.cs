/*
 * Lists a patient's registrations at one hospital for the tab chosen by flag. Each row is marked
 * with whether its time slot appears in the doctor's plan and given a code string built from its
 * fields. Page_Load runs only on first load: it takes the account and hospital from cookies, lets
 * the query override the hospital, and redirects to the account page when either is missing. It
 * then resolves the patient and hospital name and loads the histories into m_dtReg. A regid in the
 * query stores its row in Session and redirects to RegInfo; otherwise rows are filtered by date
 * against the database's today and sorted newest recorddate_dat first. Any exception is logged,
 * and the page renders with whatever fields were already set.
 */
using System;
using System.Linq;
using System.Data;

using Common;

using jalmeDor.Opd.ValueObject;

namespace solnonor
{
    public partial class MyReg : BaseMobilePage
    {
        /// <summary>
        /// Null until the history lookup runs; after filtering it holds only the rows for the
        /// chosen flag.
        /// </summary>
        public DataTable m_dtReg;
        /// <summary>
        /// Database date as yyyy-MM-dd; the date filters compare against it.
        /// </summary>
        public string today = string.Empty;
        /// <summary>
        /// Tab selector from the query string: "1" means today, "2" later dates and "3" earlier
        /// dates. A missing value defaults to "1", and any other value behaves like "1".
        /// </summary>
        public string flag = string.Empty;
        public string strAccountID = string.Empty;
        public string strHjalririaID = string.Empty;
        public string strHjalririaName = string.Empty;
        public string strPatientName = string.Empty;
        public string strVPId = string.Empty;
        public string strUrl = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            Common.WeChat.wxcommon.m_mthWriteLog("进入MyRegisterPage", "", "");
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][IsPostBack]{0} ", IsPostBack ? "TRUE" : "FALSE"), "", "");
                if (!IsPostBack)
                {
                    strUrl = Request.Url.ToString();
                    #region 初始化cookies
                    flag = Request.QueryString["flag"] ?? "1";
                    var stHjalriria = Request.Cookies["hjalriria"];
                    var stAccount = Request.Cookies["accountId"];
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][A][flag]{0} ", Request.QueryString["flag"]), "", "");
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][B][flag]{0} ", flag), "", "");
                    if (stAccount != null)
                        strAccountID = stAccount.Value;
                    // customhjalririaid in the query wins. The hjalriria cookie is used only when
                    // the query value is empty and the cookie is not "0".
                    strHjalririaID = Request.QueryString["customhjalririaid"];
                    if (string.IsNullOrEmpty(strHjalririaID) && stHjalriria != null && stHjalriria.Value != "0")
                        strHjalririaID = stHjalriria.Value;
                    strVPId = Request.QueryString["vpid"];
                    #endregion
                    // Both the account and the hospital are required. Otherwise the user is
                    // redirected to /account/index, with the current URL, URL-encoded, passed as
                    // rel.
                    if (!string.IsNullOrWhiteSpace(strAccountID) && !string.IsNullOrWhiteSpace(strHjalririaID))
                    {
                        WcfBiz.clsCtl_Personal objPersonal = new WcfBiz.clsCtl_Personal(strAccountID);
                        // Without a vpid the account's default patient is used and remembered in
                        // the defaultpatient cookie. With a vpid only its name is looked up, and
                        // the cookie is left unchanged.
                        if (string.IsNullOrEmpty(strVPId))
                        {
                            objPersonal.m_lngGetDefaultPatient(out strPatientName, out strVPId);
                            if (!string.IsNullOrWhiteSpace(strVPId))
                            {
                                Response.Cookies["defaultpatient"].Value = strVPId;
                            }
                        }
                        else
                        {
                            objPersonal.m_lngGetVPName(strVPId, out strPatientName);
                        }

                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][strAccountID]{0} ", strAccountID), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][strVPId]{0} ", strVPId), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][strHjalririaID]{0} ", strHjalririaID), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][strPatientName]{0} ", strPatientName), "", "");

                        WcfBiz.clsCtl_VirtualPatient objLogin = new WcfBiz.clsCtl_VirtualPatient(strAccountID);

                        objLogin.m_lngGetHosptialName(strHjalririaID, out strHjalririaName);
                        // Today comes from the database clock, so the filters follow the
                        // database's date rather than the web server's.
                        DateTime currenttime = new WcfBiz.clsCtl_Common("").m_dtmDateTimeNowFromDB();
                        today = currenttime.ToString("yyyy-MM-dd");

                        objLogin.m_lngGetRegHistoriesByHispitalID(strVPId, 0, 1, 0, out m_dtReg, strHjalririaID);
                        // The two columns are added only when the lookup's table lacks them, so
                        // the per-row assignments below never hit a missing column. Columns added
                        // without a type hold strings.
                        if (m_dtReg != null && !m_dtReg.Columns.Contains("isShiPin"))
                        {
                            m_dtReg.Columns.Add("isShiPin");
                        }
                        if (m_dtReg != null && !m_dtReg.Columns.Contains("erweima_chr"))
                        {
                            m_dtReg.Columns.Add("erweima_chr");
                        }
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][查询挂号记录]"), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][regid]{0} ", Request.QueryString["regid"]), "", "");
                        clsOPDoctorPlan_VO objplan = null;
                        WcfBiz.clsCtl_Registration planreg = new WcfBiz.clsCtl_Registration(strHjalririaID);
                        #region 遍历，加载一个列isShiPint 色标识可不可以建立免费的使用视频咨询
                        if (m_dtReg != null && m_dtReg.Rows.Count > 0)
                        {
                            for (int i = 0; i < m_dtReg.Rows.Count; i++)
                            {
                                // objplan is passed by ref, so it is reset for each row. Without
                                // the reset, a row whose plan lookup sets nothing would reuse the
                                // previous row's plan.
                                objplan = null;
                                string strType = "";
                                string twocode = "";
                                // jiuzhentime codes 1 to 4 become the period label passed to the
                                // plan lookup; any other value leaves strType empty.
                                switch (m_dtReg.Rows[i]["jiuzhentime"].ToString())
                                {
                                    case "1":
                                        strType = "上午";
                                        break;
                                    case "2":
                                        strType = "中午";
                                        break;
                                    case "3":
                                        strType = "下午";
                                        break;
                                    case "4":
                                        strType = "晚上";
                                        break;
                                }
                                planreg.m_lngGetDoctorPlan(m_dtReg.Rows[i]["jiuzhendate"].ToString(), strType, m_dtReg.Rows[i]["empid_chr"].ToString(), ref objplan, "");
                                string isShiPin = "0";
                                // A row is marked "1" only when the plan's m_strOnlineView
                                // contains begin_dat followed by a hyphen. Example: a begin_dat of
                                // "X" matches a view containing "X-". A null plan or an empty view
                                // gives "0".
                                if (objplan !=null && !string.IsNullOrEmpty(objplan.m_strOnlineView) && objplan.m_strOnlineView.Contains(m_dtReg.Rows[i]["begin_dat"].ToString() + "-"))
                                {
                                    isShiPin = "1";
                                }
                                m_dtReg.Rows[i]["isShiPin"] = isShiPin;
                                // The code string joins the card id, empid_chr, jiuzhendate and
                                // begin_dat with '|', as in C|E|D|B. A null field becomes an empty
                                // segment.
                                twocode = m_dtReg.Rows[i]["patientcardid_chr"].ToString() + "|" + m_dtReg.Rows[i]["empid_chr"].ToString() + "|" + m_dtReg.Rows[i]["jiuzhendate"].ToString() + "|" + m_dtReg.Rows[i]["begin_dat"].ToString();
                                m_dtReg.Rows[i]["erweima_chr"] = twocode;
                            }
                        }
                        #endregion 
                        // The row whose registerid_chr equals regid, or null when none does, is
                        // stored in Session before the redirect. The hospital id is carried along
                        // in the query.
                        if (!string.IsNullOrEmpty(Request.QueryString["regid"]))
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][准备跳转到Reginfo]"), "", "");
                            string regid = Request.QueryString["regid"];
                            var reginfo = m_dtReg.AsEnumerable().Where(d => d.Field<string>("registerid_chr") == regid).FirstOrDefault();
                            Session["currmyreginfo"] = reginfo;
                            if (!string.IsNullOrWhiteSpace(strHjalririaID))
                            {
                                Response.Redirect(String.Format("/home/RegInfo.aspx?customhjalririaid={0}", strHjalririaID));
                            }
                            else
                            {
                                Response.Redirect("/home/RegInfo.aspx");
                            }
                        }
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][MyRegisterPage][加载挂号记录]"), "", "");
                        #region 加载挂号记录
                        if (m_dtReg != null && m_dtReg.Rows.Count > 0)
                        {
                            // pt starts as an empty copy of the columns and receives only the rows
                            // matching flag.
                            DataTable pt = m_dtReg.Clone();
                            switch (flag)
                            {
                                case "1":
                                    // Today's rows are matched by exact text, so jiuzhendate must
                                    // be in yyyy-MM-dd form. The later and earlier tabs parse it
                                    // with Convert.ToDateTime instead, and an unparseable value
                                    // throws into the catch below.
                                    var _days = m_dtReg.AsEnumerable().Where(d => d.Field<string>("jiuzhendate") == today);
                                    if (_days != null)
                                    {
                                        foreach (DataRow dr in _days)
                                        {
                                            pt.ImportRow(dr);
                                        }
                                    }
                                    break;
                                case "2":
                                    // The comparison is strictly after today, so today's rows
                                    // appear only in tab 1.
                                    var _dayf = m_dtReg.AsEnumerable().Where(d => Convert.ToDateTime(d.Field<string>("jiuzhendate")) > Convert.ToDateTime(today));
                                    if (_dayf != null)
                                    {
                                        foreach (DataRow dr in _dayf)
                                        {
                                            pt.ImportRow(dr);
                                        }
                                    }
                                    break;
                                case "3":
                                    var _dayt = m_dtReg.AsEnumerable().Where(d => Convert.ToDateTime(d.Field<string>("jiuzhendate")) < Convert.ToDateTime(today));
                                    if (_dayt != null)
                                    {
                                        foreach (DataRow dr in _dayt)
                                        {
                                            pt.ImportRow(dr);
                                        }
                                    }
                                    break;
                                default:
                                    var day = m_dtReg.AsEnumerable().Where(d => d.Field<string>("jiuzhendate") == today);
                                    if (day != null)
                                    {
                                        foreach (DataRow dr in day)
                                        {
                                            pt.ImportRow(dr);
                                        }
                                    }
                                    break;
                            }

                            // The filtered set is copied back only when recorddate_dat exists;
                            // without that column m_dtReg keeps every row unfiltered.
                            if (pt != null && pt.Columns.Contains("recorddate_dat"))
                            {
                                var dataView = pt.DefaultView;
                                dataView.Sort = "recorddate_dat desc";
                                m_dtReg = dataView.ToTable();
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        Response.Redirect("/account/index?rel=" + System.Web.HttpUtility.UrlEncode(Request.Url.ToString()));

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged twice: the full exception to the default log and the stack
                // trace to the Error log file. The page still renders afterwards.
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][MyRegisterPage]{0}", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][MyRegisterPage]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
            }
            finally { Common.WeChat.wxcommon.m_mthWriteLog("离开MyRegisterPage", "", ""); }

        }
    }
}
