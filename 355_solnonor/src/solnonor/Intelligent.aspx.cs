/*
 * Builds, on first load only, the list of a patient's registrations for today, each tagged with
 * its position in its doctor's patient list. Page_Load first resolves the hospital id and the
 * patient, taken from the query string, then the defaultpatient cookie, then the account's
 * default. It then looks up the hospital name and reads the current time from the database to set
 * flag. With a regid in the query it stores the matching history row in Session and redirects.
 * Otherwise it keeps today's rows in m_dtReg, adds a queue column and sorts them by
 * recorddate_dat, newest first.
 */
using System;
using System.Linq;
using System.Data;

namespace solnonor
{
    public partial class Intelligent : BaseMobilePage
    {
        /// <summary>
        /// Null when the history lookup returns no rows; otherwise holds today's rows, which may be
        /// none.
        /// </summary>
        public DataTable m_dtReg;

        /// <summary>
        /// "1" before noon and "2" from noon on, by database time; left empty on postback.
        /// </summary>
        public string flag = string.Empty;
        public string apflag = string.Empty;
        public string strHjalririaName = string.Empty;
        public string strPatientName = string.Empty;
        public string strUrl = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "strHjalririaId", "xx"), "GetMessage");
            if (!IsPostBack)
            {
                strUrl = Request.Url.ToString();
                LoginInfo objLoginInfo = CommonHelper.IsLogin(Request, Response);

                // The hsid query value picks the hospital; when it is absent the logged-in
                // account's own hospital is used. The queue lookup further down always uses the
                // account's hospital, whatever hsid says.
                string strHjalririaId = Request.QueryString["hsid"];
                if (string.IsNullOrEmpty(strHjalririaId))
                {
                    strHjalririaId = objLoginInfo.HjalririaID;
                }
                Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "strHjalririaId", strHjalririaId), "GetMessage");
                string strVPId = Request.QueryString["vpid"];

                WcfBiz.clsCtl_Personal objPersonal = new WcfBiz.clsCtl_Personal(objLoginInfo.AccountId);

                // The patient is chosen in this order: the vpid query value, then the
                // defaultpatient cookie, then the account's default patient. A default found here
                // is written back to the cookie so later requests reuse it.
                if (string.IsNullOrEmpty(strVPId))
                {
                    if (Request.Cookies["defaultpatient"] != null && !string.IsNullOrWhiteSpace(Request.Cookies["defaultpatient"].Value))
                    {
                        strVPId = Request.Cookies["defaultpatient"].Value;
                        objPersonal.m_lngGetVPName(strVPId, out strPatientName);
                        Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "strPatientName", strPatientName), "GetMessage");
                    }
                    else
                    {
                        objPersonal.m_lngGetDefaultPatient(out strPatientName, out strVPId);
                        if (strVPId != "")
                        {
                            Response.Cookies["defaultpatient"].Value = strVPId;
                        }
                    }
                }
                else
                {
                    // An explicit vpid replaces the remembered patient before its name is checked.
                    Response.Cookies["defaultpatient"].Value = strVPId;
                    objPersonal.m_lngGetVPName(strVPId, out strPatientName);
                    Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "strPatientName", strPatientName), "GetMessage");
                    // An empty name means the vpid did not resolve, so the account default
                    // replaces both the id and the name, and the cookie is overwritten again.
                    if (string.IsNullOrWhiteSpace(strPatientName))
                    {
                        objPersonal.m_lngGetDefaultPatient(out strPatientName, out strVPId);
                        if (strVPId != "")
                        {
                            Response.Cookies["defaultpatient"].Value = strVPId;
                        }
                        Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "strPatientName", strPatientName), "GetMessage");
                        Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "strVPId", strVPId), "GetMessage");
                    }
                }
                Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "strVPId", strVPId), "GetMessage");
                Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "strPatientName", strPatientName), "GetMessage");
                WcfBiz.clsCtl_VirtualPatient objLogin = new WcfBiz.clsCtl_VirtualPatient(objLoginInfo.AccountId);

                objLogin.m_lngGetHosptialName(strHjalririaId, out strHjalririaName);

                // The time comes from the database, not the web server clock, so today and flag
                // follow the database's date. Example: a database time of 13:05 gives flag "2",
                // and 11:59 gives "1".
                DateTime currenttime = new WcfBiz.clsCtl_Common("").m_dtmDateTimeNowFromDB();
                string today = currenttime.ToString("yyyy-MM-dd");
                if (currenttime.Hour >= 12) flag = "2";
                else flag = "1";

                DataTable _dtResult = null;
                objLogin.m_lngGetRegHistories(strVPId, 1, 1, 0, out _dtResult);

                Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "regid", strPatientName), "GetMessage");


                // With a regid the page only hands off. The first history row whose registerid_chr
                // equals regid goes to Session, or null when none does. Response.Redirect then
                // ends the response, so the filtering below does not run.
                if (!string.IsNullOrEmpty(Request.QueryString["regid"]))
                {
                    string regid = Request.QueryString["regid"];
                    string queue = Request.QueryString["queue"];
                    var reginfo = _dtResult.AsEnumerable().Where(d => d.Field<string>("registerid_chr") == regid).FirstOrDefault();
                    Session["currInteligent"] = reginfo;
                    Response.Redirect("/home/IntelligentInfo.aspx?queue=" + queue);
                }
                Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "regid", strPatientName), "GetMessage");
                if (_dtResult != null && _dtResult.Rows.Count > 0)
                {
                    Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "_dtResult.Rows.Count", _dtResult.Rows.Count), "GetMessage");
                    // Clone copies only the columns, so rows are imported one by one. The match is
                    // on text, so jiuzhendate must print exactly as yyyy-MM-dd to equal today.
                    m_dtReg = _dtResult.Clone();
                    foreach (DataRow dr in _dtResult.Rows)
                    {
                        if (dr["jiuzhendate"].ToString() == today)
                        {
                            m_dtReg.ImportRow(dr);
                        }
                    }
                    if (m_dtReg != null && m_dtReg.Rows.Count > 0)
                    {
                        var dataView = m_dtReg.DefaultView;
                        dataView.Sort = "jiuzhendate,jiuzhentime ASC";
                        m_dtReg = dataView.ToTable();
                        // queue is added after ToTable, so it exists only on the filtered copy.
                        m_dtReg.Columns.Add("queue", typeof(string));
                        WcfBiz.clsCtl_Patient re = new WcfBiz.clsCtl_Patient(objLoginInfo.HjalririaID);
                        Common.WeChat.wxcommon.WriteLog(string.Format("[就诊记录][{0}]{1}", "m_dtReg.Rows.Count", m_dtReg.Rows.Count), "GetMessage");
                        // For each registration the doctor's patient list is fetched and scanned
                        // in order, and queue becomes the zero-based position of the row whose
                        // patientcardid matches. Example: a match at the third row gives 2; no
                        // match leaves index equal to the list's row count.
                        for (int i = 0; i < m_dtReg.Rows.Count; i++)
                        {
                            DataTable dt = re.m_lngGetPatientList(m_dtReg.Rows[i]["empid_chr"].ToString(), "");
                            int index = 0;
                            foreach (DataRow item in dt.Rows)
                            {
                                if (m_dtReg.Rows[i]["patientcardid_chr"].ToString() == item["patientcardid"].ToString()) break;
                                index++;
                            }
                            m_dtReg.Rows[i]["queue"] = index;
                        }


                        DataTable pt = m_dtReg.Clone();
                        // Keeps rows whose jiuzhentime, read as a decimal and rounded to an int,
                        // is zero or more. The column must hold decimals or Field<decimal> throws.
                        var f = m_dtReg.AsEnumerable().Where(d => Convert.ToInt32(d.Field<decimal>("jiuzhentime")) >= 0);
                        if (f != null)
                        {
                            foreach (DataRow drm in f)
                            {
                                pt.ImportRow(drm);
                            }
                        }
                        // The final order is newest recorddate_dat first, replacing the earlier
                        // date and time sort.
                        var pv = pt.DefaultView;
                        pv.Sort = " recorddate_dat desc";
                        m_dtReg = pv.ToTable();
                    }
                }
            }
        }

    }
}
