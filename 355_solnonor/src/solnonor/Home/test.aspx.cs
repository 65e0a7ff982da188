/*
 * Shows a patient's test report and also accepts a form-style POST that sends a WeChat notice. On
 * POST, m_mthGetParam reads the raw body through PostInput and picks out yyid, pacard, yydocid and
 * toshow. When the first three are present, the page writes "ok", looks up the WeChat id through
 * clsCtl_Common and sends the notice; otherwise it writes "error". On a non-postback request, the
 * report is shown only if a patient bound to the signed-in account has a test that matches the
 * query's tid and hosid. In that case it fills m_dtTestInfo and m_dtTestResult; otherwise both are
 * left as empty tables.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using WcfBiz;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace solnonor.home
{
    public class TestInfo : BaseMobilePage
    {
        /// <summary>
        /// Public so the markup can read them; each is an empty table when the test is not found
        /// for the account.
        /// </summary>
        public DataTable m_dtTestInfo;
        public DataTable m_dtTestResult;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The request type is upper-cased first, so the comparison ignores case.
            if (Request.RequestType.ToUpper() == "POST")
            {
                string strYYId = "";
                string strPacard = "";

                string strYyDocId = "";
                string strToShow = "";
                m_mthGetParam(out strYYId, out strPacard, out strYyDocId, out strToShow);

                // toshow may be empty; only the other three values are required.
                if (!string.IsNullOrEmpty(strYYId) && !string.IsNullOrEmpty(strPacard) && !string.IsNullOrEmpty(strYyDocId))
                {
                    Response.Write("ok");

                    clsCtl_Common objCom_ctl = new clsCtl_Common("");

                    string strOpenID = "";

                    // m_lngGetWxid fills strOpenID by ref, starting from an empty string.
                    objCom_ctl.m_lngGetWxid(strPacard, ref strOpenID, strYYId);

                    Common.WeChat.TemplateMessage.SendYchzNotice(strOpenID, strPacard, strYYId, strYyDocId, strToShow);
                }
                else
                {
                    Response.Write("error");
                }
            }
            if (!IsPostBack)
            {
                string strHjalririaID = Request.QueryString["hosid"];
                string strTestID = Request.QueryString["tid"];

                //只显示登录账户就诊人的检验：登录时写入的加密凭据所指账户，其就诊人的检验列表里须有此检验，否则按查无此检验显示
                System.Web.Security.FormsAuthenticationTicket objTicket = solnonor.Attributes.AuthenticationAttribute.m_objGetTicket(Request.Cookies["accountTicket"]);
                DataTable dtPatients = null;
                // Without a ticket from the accountTicket cookie, dtPatients stays null,
                // blnOwnTest is false, and the page shows empty results.
                if (objTicket != null)
                {
                    new clsCtl_PatientManager(objTicket.Name).m_lngGetBindPatientList(out dtPatients);
                }
                clsCtl_VirtualPatient objVP_Ctl = objTicket == null ? null : new clsCtl_VirtualPatient(objTicket.Name);
                // For each bound patient, this fetches the test list by virtualpersonalid_vchr and
                // looks for a row whose reportid equals tid and whose hjalririaid equals hosid.
                // Select is lazy and Any stops at the first match, so no further lists are fetched
                // after one matches. A missing query value is null and never equals a row's
                // string, so the test counts as not found.
                bool blnOwnTest = dtPatients != null && dtPatients.AsEnumerable()
                    .Select(p => { DataTable dtTests = null; objVP_Ctl.m_lngGetPatientTestList(p["virtualpersonalid_vchr"].ToString(), out dtTests); return dtTests; })
                    .Any(dt => dt != null && dt.AsEnumerable().Any(r => r["reportid"].ToString() == strTestID && r["hjalririaid"].ToString() == strHjalririaID));
                if (!blnOwnTest)
                {
                    m_dtTestInfo = new DataTable();
                    m_dtTestResult = new DataTable();
                    return;
                }

                // The hospital id from the query selects the data source for both lookups below.
                clsCtl_Patient objTest_Ctl = new clsCtl_Patient(strHjalririaID);

                //检查
                m_dtTestInfo = objTest_Ctl.m_lngGetPatientTestInfo(strTestID);

                //检验
                m_dtTestResult = objTest_Ctl.m_lngGetPatientTestResult(strTestID);
                return;
            }

            

        }

        /// <summary>
        /// Reads the whole request body in 1024-byte chunks, decodes each chunk as UTF-8, then
        /// closes the stream.
        /// </summary>
        private string PostInput()
        {
            try
            {
                System.IO.Stream s = Request.InputStream;
                int count = 0;
                byte[] buffer = new byte[1024];
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                while ((count = s.Read(buffer, 0, 1024)) > 0)//构建字串
                {
                    builder.Append(System.Text.Encoding.UTF8.GetString(buffer, 0, count));
                }
                s.Flush();
                s.Close();
                s.Dispose();
                return builder.ToString();
            } 
            catch (Exception ex) 
            {
                throw ex;
            }
        }

        /// <summary>
        /// All four outputs default to empty strings, so a name that is absent from the body comes
        /// back empty.
        /// </summary>
        private void m_mthGetParam(out string yyid, out string pacard, out string yydocid, out string strToShow)
        {
            yyid = "";
            pacard = "";

            yydocid = "";
            strToShow = "";

            string str = PostInput();

            int count = str.IndexOf("&");

            string[] kvs = new string[] { };

            // The body must contain an '&'. A single pair such as "yyid=5" is not parsed, and the
            // POST answers "error".
            if (count != -1)
            {
                kvs = str.Split('&');

                for (int i = 0; i < kvs.Length; i++)
                {
                    // Splits at the first '=', so a value keeps any later '='. Pieces with no '='
                    // are skipped.
                    int j = kvs[i].IndexOf('=');
                    if (j < 0)
                    {
                        continue;
                    }
                    string kvname = kvs[i].Substring(0, j);
                    string kvvalue = kvs[i].Substring(j + 1);

                    // Names are compared in lower case, and a repeated name keeps its last value.
                    // Only toshow is URL-decoded, so "pacard=a%20b" stays "a%20b".
                    if (kvname.ToLower() == "yyid")
                    {
                        yyid = kvvalue;
                    }
                    else if (kvname.ToLower() == "pacard")
                    {
                        pacard = kvvalue;
                    }
                    else if (kvname.ToLower() == "yydocid")
                    {
                        yydocid = kvvalue;
                    }
                    else if (kvname.ToLower() == "toshow")
                    {
                        strToShow = HttpUtility.UrlDecode(kvvalue);
                    }
                }
            }
        }
    }
}
