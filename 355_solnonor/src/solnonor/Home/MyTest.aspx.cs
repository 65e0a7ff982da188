/*
 * Shows one patient's tests within a date range on the first load of the page. The patient comes
 * from the vpid query value or, without it, from the account's default patient. The
 * virtual-patient test list is then kept only for rows whose modify date falls inside the range,
 * and missing ends of the range are filled in before filtering.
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
    public class MyTest : BaseMobilePage
    {
        public DataTable m_dtTest;
        public string date_start = string.Empty;
        public string date_end = string.Empty;
        public string strPatientName = string.Empty;
        public string strVPId = string.Empty;
        public string strUrl = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                strUrl = Request.Url.ToString();

                // The range arrives as the startdate and enddate query values and is later read
                // with Convert.ToDateTime, so any value given must parse as a date.
                this.date_start = Request.QueryString["startdate"];
                this.date_end = Request.QueryString["enddate"];
                LoginInfo lit = CommonHelper.IsLogin(Request,Response);

                strVPId = Request.QueryString["vpid"];//虚拟病人索引
                clsCtl_Personal objPersonal_Ctl = new clsCtl_Personal(lit.AccountId);
                // Without a vpid the default patient is looked up and, when one is found, its ID
                // is also written to the defaultpatient cookie.
                if (string.IsNullOrEmpty(strVPId))
                {
                    objPersonal_Ctl.m_lngGetDefaultPatient(out strPatientName, out strVPId);
                    if (strVPId != "")
                    { 
                       Response.Cookies["defaultpatient"].Value=strVPId;
                    }
                }
                else 
                {
                    objPersonal_Ctl.m_lngGetVPName(strVPId,out strPatientName);
                }

                clsCtl_VirtualPatient objVP_Ctl = new clsCtl_VirtualPatient(lit.AccountId);
                DataTable dt = null;

                objVP_Ctl.m_lngGetPatientTestList(strVPId, out dt);
                // Range defaults: with neither end, the last month up to today; with only an end,
                // the month before that end; with only a start, up to today.
                if (string.IsNullOrEmpty(this.date_start) && string.IsNullOrEmpty(this.date_end))
                {
                    this.date_start = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                    this.date_end = DateTime.Now.ToString("yyyy-MM-dd");
                }
                else if (string.IsNullOrEmpty(this.date_start) && !string.IsNullOrEmpty(this.date_end))
                {
                    DateTime dtdateend = DateTime.Now;
                    DateTime.TryParse(this.date_end, out dtdateend);
                    this.date_start = dtdateend.AddMonths(-1).ToString("yyyy-MM-dd");
                }
                else if (!string.IsNullOrEmpty(this.date_start) && string.IsNullOrEmpty(this.date_end))
                {
                    this.date_end = DateTime.Now.ToString("yyyy-MM-dd");
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    // Clone copies only the schema, so m_dtTest starts empty and receives just the
                    // matching rows; when dt has no rows, m_dtTest stays null.
                    m_dtTest = dt.Clone();
                    // modify_dat is cut to its date, so a row from any time on the end day is
                    // included; both ends are inclusive, compared against start and end at
                    // midnight.
                    foreach ( DataRow row in dt.AsEnumerable().Where(d => Convert.ToDateTime(Convert.ToDateTime(d.Field<DateTime>("modify_dat").ToString("yyyy-MM-dd"))) >= Convert.ToDateTime(this.date_start) 
                                                                          && Convert.ToDateTime(Convert.ToDateTime(d.Field<DateTime>("modify_dat").ToString("yyyy-MM-dd"))) <= Convert.ToDateTime(this.date_end)
                                                                           ))
                    {
                        m_dtTest.ImportRow(row);
                    }
                }

                if (m_dtTest != null && m_dtTest.Rows.Count > 0)
                {
                    for (int i = 0; i < m_dtTest.Rows.Count; i++ )
                    {
                        // Only the filtered copy's check_content_vchr is rewritten through
                        // CommonHelper.CutStr with 14; dt keeps the original text.
                        m_dtTest.Rows[i]["check_content_vchr"] = CommonHelper.CutStr(m_dtTest.Rows[i]["check_content_vchr"].ToString(), 14);
                    }
                }
            }
        }
    }
}
