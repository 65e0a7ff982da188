/*
 * Prepares the details of one registration for display. The hospital ID comes from the
 * customhjalririaid query value or, if that is empty or 0, from the hjalriria cookie. On the first
 * load the registration row is taken from Session["currmyreginfo"]. Its registration number and
 * the hospital ID select two system parameters and the order record, from which the order fields,
 * the registration time and the encrypted strParam are set. Without that session row the page
 * redirects to MyReg.aspx. Exceptions are logged, not rethrown.
 */
using Common;
using Common.WeChat;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WcfBiz;


namespace solnonor
{
    public class RegInfo : BaseMobilePage
    {
        public string today = string.Empty;

        public string strHjalririaID = string.Empty;

        public string strRegisterNO = string.Empty;

        public string strWXOutTradeNO = string.Empty;

        public string strOrderNO = string.Empty;

        public string strTransactionID = string.Empty;

        public string strParam = string.Empty;

        /// <summary>
        /// Starts as the time the page object was created and is replaced only when the order has a
        /// parseable registration date.
        /// </summary>
        public DateTime datRegTime = DateTime.Now;

        public string strRegDate = string.Empty;

        public string strRegOP = string.Empty;

        public string strRegBegin = string.Empty;

        /// <summary>
        /// Defaults kept when the system parameters are missing or not integers; the page keeps
        /// these strings, and the parsed ints serve only as checks.
        /// </summary>
        public string strAllowCancelParam = "1";

        public string strHoursParam = "24";

        public DataRow drReg = null;

        public DataTable dtbResult = null;

        /// <summary>
        /// Amount taken from the order record's paymoney_dec; 0 when that is absent or no order row
        /// is found.
        /// </summary>
        protected double ghMoney = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            wxcommon.m_mthWriteLog("进入RegisterInfoPage", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                strHjalririaID = Request.QueryString["customhjalririaid"];
                // An ID of 0 counts as none; the cookie is used only if it too is non-empty and
                // not 0, otherwise the ID is left empty.
                if (string.IsNullOrWhiteSpace(strHjalririaID) || strHjalririaID == "0")
                {
                    HttpCookie hosCookie = Request.Cookies["hjalriria"];
                    if (hosCookie != null && !string.IsNullOrWhiteSpace(hosCookie.Value) && hosCookie.Value != "0")
                    {
                        strHjalririaID = hosCookie.Value;
                    }
                    else
                    {
                        strHjalririaID = "";
                    }
                }

                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][IsPostBack]{0} ", IsPostBack ? "TRUE" : "FALSE"), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strHjalririaID]{0} ", strHjalririaID), "", "");
                if (!IsPostBack)
                {
                    clsCtl_Common objCommon_Ctl = new clsCtl_Common("");
                    // today comes from the database clock, not the web server's, formatted as
                    // yyyy-MM-dd.
                    DateTime dt = objCommon_Ctl.m_dtmDateTimeNowFromDB();
                    today = dt.ToString("yyyy-MM-dd");

                    if (Session["currmyreginfo"] != null)
                    {
                        // The as cast gives null if the session object is not a DataRow; then
                        // nothing else is set and there is no redirect.
                        drReg = Session["currmyreginfo"] as DataRow;
                        if (drReg != null)
                        {
                            // DBNull amounts are replaced with 0 on the row itself, so later reads
                            // of drReg see 0 instead of DBNull.
                            if (drReg["ghmoney"] == DBNull.Value)
                            {
                                drReg["ghmoney"] = 0;
                            }
                            if (drReg["kbmoney"] == DBNull.Value)
                            {
                                drReg["kbmoney"] = 0;
                            }
                            if (drReg["gbmoney"] == DBNull.Value)
                            {
                                drReg["gbmoney"] = 0;
                            }

                            // Each amount is read as a double, with 0 for non-numeric text, e.g.
                            // 12.5 stays 12.5 and abc gives 0; these locals are separate from the
                            // ghMoney field, which is read from the order record.
                            double ghmoney = 0;
                            double kbmoney = 0;
                            double gbmoney = 0;
                            if (drReg["ghmoney"] != DBNull.Value && !string.IsNullOrWhiteSpace(drReg["ghmoney"].ToString()) && !double.TryParse(drReg["ghmoney"].ToString(), out ghmoney))
                            {
                                ghmoney = 0;
                            }
                            if (drReg["kbmoney"] != DBNull.Value && !string.IsNullOrWhiteSpace(drReg["kbmoney"].ToString()) && !double.TryParse(drReg["kbmoney"].ToString(), out kbmoney))
                            {
                                kbmoney = 0;
                            }
                            if (drReg["gbmoney"] != DBNull.Value && !string.IsNullOrWhiteSpace(drReg["gbmoney"].ToString()) && !double.TryParse(drReg["gbmoney"].ToString(), out gbmoney))
                            {
                                gbmoney = 0;
                            }

                            strRegisterNO = drReg["registerid_chr"] == DBNull.Value ? "" : drReg["registerid_chr"].ToString();
                        
                            // The lookups below need both the registration number and the hospital
                            // ID; without either, the fields keep their defaults.
                            if (!string.IsNullOrWhiteSpace(strRegisterNO) && !string.IsNullOrWhiteSpace(strHjalririaID))
                            {
                                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strRegisterNO]{0} ", strRegisterNO), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strHjalririaID]{0} ", strHjalririaID), "", "");

                                DataTable dtb = null;

                                clsCtl_Registration objReg_Ctl = new clsCtl_Registration(strHjalririaID);
                                int iHours = 24;
                                int iAllowCancelParam = 0;

                                // Empty or non-integer values fall back to 1 here and to 24 below,
                                // e.g. abc becomes 1; an integer such as 0 is kept as returned.
                                strAllowCancelParam = objReg_Ctl.m_strGetSysParamByHjalririaID("0120", strHjalririaID);
                                if (!string.IsNullOrWhiteSpace(strAllowCancelParam))
                                {
                                    if (!int.TryParse(strAllowCancelParam, out iAllowCancelParam))
                                    {
                                        strAllowCancelParam = "1";
                                    }
                                }
                                else
                                {
                                    strAllowCancelParam = "1";
                                }

                                strHoursParam = objReg_Ctl.m_strGetSysParamByHjalririaID("0121", strHjalririaID);

                                if (!string.IsNullOrWhiteSpace(strHoursParam))
                                {
                                    if (!int.TryParse(strHoursParam, out iHours))
                                    {
                                        strHoursParam = "24";
                                    }
                                }
                                else
                                {
                                    strHoursParam = "24";
                                }

                                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strAllowCancelParam]{0} ", strAllowCancelParam), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strHoursParam]{0} ", strHoursParam), "", "");

                                // Only the first row of the order result is used; with no rows,
                                // the order fields, registration time and strParam keep their
                                // defaults.
                                objReg_Ctl.m_lngGetRegisterOrderInfoByHjalririaID(strRegisterNO, ref dtb);

                                if (dtb != null && dtb.Rows.Count > 0)
                                {
                                    strOrderNO = dtb.Rows[0]["orderno_vchr"] == DBNull.Value ? "" : dtb.Rows[0]["orderno_vchr"].ToString();
                                    strTransactionID = dtb.Rows[0]["wxtransactionid_vchr"] == DBNull.Value ? "" : dtb.Rows[0]["wxtransactionid_vchr"].ToString();
                                    strWXOutTradeNO = dtb.Rows[0]["wxouttradeno_vchr"] == DBNull.Value ? "" : dtb.Rows[0]["wxouttradeno_vchr"].ToString();
                                    strRegDate = dtb.Rows[0]["registerdate_dat"] == DBNull.Value ? "" : dtb.Rows[0]["registerdate_dat"].ToString();
                                    strRegOP = dtb.Rows[0]["registerop_vchr"] == DBNull.Value ? "" : dtb.Rows[0]["registerop_vchr"].ToString();
                                    strRegBegin = dtb.Rows[0]["begin_dat"] == DBNull.Value ? "" : dtb.Rows[0]["begin_dat"].ToString();
                                    ghMoney = dtb.Rows[0]["paymoney_dec"] == DBNull.Value ? 0 : Convert.ToDouble(dtb.Rows[0]["paymoney_dec"]);
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strOrderNO]{0} ", strOrderNO), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strTransactionID]{0} ", strTransactionID), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strWXOutTradeNO]{0} ", strWXOutTradeNO), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strRegDate]{0} ", strRegDate), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strRegOP]{0} ", strRegOP), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strRegBegin]{0} ", strRegBegin), "", "");
                              
                                    DateTime tempRegDate = DateTime.MinValue;
                                    DateTime tempTime = DateTime.MinValue;
                                    // The registration time is the registration date plus a start
                                    // time; when begin_dat is empty the period label supplies one
                                    // (上午 08:00, 中午 12:00, 下午 14:00, 晚上 18:00), and any other
                                    // label leaves it empty.
                                    if (!string.IsNullOrWhiteSpace(strRegDate) && DateTime.TryParse(strRegDate, out tempRegDate))
                                    {
                                        if (string.IsNullOrWhiteSpace(strRegBegin))
                                        {
                                            switch (strRegOP)
                                            { 
                                                case "上午":
                                                    strRegBegin = "08:00";
                                                    break;
                                                case "中午":
                                                    strRegBegin = "12:00";
                                                    break;
                                                case "下午":
                                                    strRegBegin = "14:00";
                                                    break;
                                                case "晚上":
                                                    strRegBegin = "18:00";
                                                    break;
                                            }
                                        }

                                        // For example, a registration day with label 下午 and no
                                        // begin time gives that day followed by 14:00; if the
                                        // combined text does not parse, the registration date as
                                        // parsed is used instead.
                                        string strTempRegDate = string.Format("{0} {1}", tempRegDate.ToString("yyyy-MM-dd"), strRegBegin);
                                        wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strTempRegDate]{0} ", strTempRegDate), "", "");
                                        if (!DateTime.TryParse(strTempRegDate, out tempTime))
                                        {
                                            wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][datTempTime]{0} ","ERROR"), "", "");
                                            tempTime = tempRegDate;
                                        }

                                        datRegTime = tempTime;

                                        wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][datRegTime]{0} ", datRegTime.ToString("yyyy-MM-dd HH:mm:ss")), "", "");
                                    }

                                    wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][ghMoney]{0} ", ghMoney), "", "");
                                    // With a positive amount, strParam is built only when both the
                                    // order number and the transaction ID are present; with an
                                    // amount of 0 or less it is always built, even with empty IDs.
                                    if (ghMoney > 0)
                                    {
                                        if (!string.IsNullOrWhiteSpace(strOrderNO) && !string.IsNullOrWhiteSpace(strTransactionID))
                                        {
                                            // The plain text is query-style: hsid is the hospital
                                            // ID, orderno carries the registration number, and
                                            // total_fee and refund_fee both take the full amount,
                                            // e.g. 12.5 gives total_fee=12.5&refund_fee=12.5,
                                            // before the string is passed to DES.DESEncrypt.
                                            strParam = DES.DESEncrypt(string.Format("hsid={0}&orderno={1}&transaction_id={2}&total_fee={3}&refund_fee={4}", strHjalririaID, strRegisterNO, strTransactionID, ghMoney, ghMoney));
                                            wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strParam]{0} ", strParam), "", "");
                                        }
                                    }
                                    else
                                    {
                                        strParam = DES.DESEncrypt(string.Format("hsid={0}&orderno={1}&transaction_id={2}&total_fee={3}&refund_fee={4}", strHjalririaID, strRegisterNO, strTransactionID, ghMoney, ghMoney));
                                        wxcommon.m_mthWriteLog(string.Format("[Log][RegisterInfoPage][strParam]{0} ", strParam), "", "");
  
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached only when the session holds no registration row; the redirect
                        // keeps the hospital ID only when it is known.
                        if (string.IsNullOrWhiteSpace(strHjalririaID))
                        {
                            Response.Redirect("~/home/MyReg.aspx");
                        }
                        else
                        {
                            Response.Redirect(string.Format("~/home/MyReg.aspx?customhjalririaid={0}", strHjalririaID));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception goes to the default log, and its stack trace also goes to the
                // log file named by m_strLogFileName("Error"); the exception is not rethrown.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterInfoPage]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][RegisterInfoPage]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // Logged on every exit, including after a redirect or an exception.
                wxcommon.m_mthWriteLog("离开RegisterInfoPage", "", "");
            }
        }
    }
}
