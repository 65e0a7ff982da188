/*
 * Refreshes per-partner tokens and tickets in application state. At startup and then on a
 * repeating timer, Task gathers partner IDs from the names of .config files under the application
 * base directory and from a database table. For each ID it fetches a jsapi ticket and a second
 * token through wxcommon and stores them in keyed Application entries. The startup call and the
 * timer callback run the same Task body against the same Application collection. Every failure is
 * caught and logged, so a bad partner or a failed refresh never stops the application.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using System.Web.SessionState;
using Common;
using Common.WeChat;

namespace solnonor
{
    // 注意: 有关启用 IIS6 或 IIS7 经典模式的说明，
    // 请访问 http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            //解决IIS托管dll获取不到相对路径
            System.Environment.CurrentDirectory = System.Web.HttpContext.Current.Server.MapPath("/bin");
            AreaRegistration.RegisterAllAreas();

            // Application routes are registered first; the Login route mapped next is appended
            // after them, so any earlier route that also matches Account/Index is chosen before
            // it.
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            RouteCollectionExtensions.MapRoute(RouteTable.Routes, "Login", "Account/Index", "");
            Application["guahaoEmpID"] = "0005875";
            // Runs one refresh synchronously before the timer exists, so the Application entries
            // are filled before the first interval passes; Task catches its own exceptions, so
            // startup goes on even if it fails.
            Task();
            #region 设置定时器

            // The interval is in milliseconds: 7,000,000 ms is about 1 hour 57 minutes between
            // refreshes.
            System.Timers.Timer myTimer = new System.Timers.Timer(7000000);
            myTimer.Elapsed += new System.Timers.ElapsedEventHandler(myTimer_Elapsed);
            myTimer.Enabled = true;
            // AutoReset true makes Elapsed fire at every interval rather than once; Elapsed is
            // raised on a thread-pool thread, so Task can run there while requests read the same
            // Application entries.
            myTimer.AutoReset = true;
            #endregion
        }
        /// <summary>
        /// Timer callback; the catch logs any exception instead of letting it escape the
        /// thread-pool thread.
        /// </summary>
        void myTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                Task();
            }
            catch (Exception ex)
             {
                 
                 wxcommon.m_mthWriteLog(string.Format("[Exception][myTimer_Elapsed]{0}",ex.ToString()), "", "");
             }
        }


        /// <summary>
        /// 定式、
        /// 静态文件加载任务
        /// </summary>
        private void Task()
        {
            try
            {
                // Collects unique partner IDs from two sources; an ID qualifies only if it is
                // exactly 7 characters and parses as an int, e.g. a file 1234567.config yields
                // 1234567 while web.config yields web and is skipped.
                List<string> partnerlist = new List<string>();
                int o = 0;
                string patternHjalririaID = "";
                string _strBinDir = AppDomain.CurrentDomain.BaseDirectory.ToString();
                if (Directory.Exists(_strBinDir))
                {
                    // Lists all files in the base directory and its subdirectories, keeping only
                    // names that end in .config.
                    string[] strConfigFiles = Directory.GetFiles(_strBinDir, ".", SearchOption.AllDirectories).Where(x => x.EndsWith(".config")).ToArray();
                    if (strConfigFiles != null && strConfigFiles.Length > 0)
                    {
                        foreach (string strFile in strConfigFiles)
                        {
                            if (File.Exists(strFile))
                            {
                                patternHjalririaID = Path.GetFileNameWithoutExtension(strFile);

                                if (!string.IsNullOrWhiteSpace(patternHjalririaID) && patternHjalririaID.Length == 7 && !partnerlist.Contains(patternHjalririaID) && int.TryParse(patternHjalririaID, out o))
                                {
                                    partnerlist.Add(patternHjalririaID);
                                }
                            }
                        }
                    }
                }

                // Second source: IDs read from the database, filtered by the same rule; IDs
                // already found from file names are not added twice.
                WcfBiz.clsCtl_HjalririaConfig objHjalririaConfigCtl = new WcfBiz.clsCtl_HjalririaConfig();
                DataTable dtb = null;

                objHjalririaConfigCtl.m_lngGetHjalririaIDFromWechatBaseConfig(out dtb);
                if (dtb != null && dtb.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtb.Rows)
                    {
                        // A DBNull ID becomes an empty string, which the whitespace check then
                        // rejects.
                        patternHjalririaID = dr["hjalririaid_chr"] == DBNull.Value ? "" : dr["hjalririaid_chr"].ToString();
                        if (!string.IsNullOrWhiteSpace(patternHjalririaID) && patternHjalririaID.Length == 7 && !partnerlist.Contains(patternHjalririaID) && int.TryParse(patternHjalririaID, out o))
                        {
                            partnerlist.Add(patternHjalririaID);
                        }
                    }
                }

                if (partnerlist.Count > 0)
                {
                    string tempToken = "";
                    string KeyTicket = "";
                    string TempKeyTokken = "";
                    foreach (string str in partnerlist)
                    {
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            // Each partner has its own try block, so a failing lookup is logged
                            // and the loop moves on to the next ID.
                            try
                            {
                                // This token is used only to obtain the ticket stored under
                                // jsapi_ticket plus the ID; the entry access_token plus the ID
                                // holds the separate token from
                                // GetZalranexPayAccessByHjalririaConfig.
                                tempToken = wxcommon.GetAccessByHjalririaConfig(str);
                                KeyTicket = string.Format("jsapi_ticket{0}", str);
                                Application[KeyTicket] = wxcommon.GetJsapiTicketByToken(tempToken);
                                string zalranex_token = wxcommon.GetZalranexPayAccessByHjalririaConfig(str);
                                TempKeyTokken = string.Format("access_token{0}", str);
                                Application[TempKeyTokken] = zalranex_token;
                                // Tokens pass through MaskSecret, so at most their first four
                                // characters reach the log.
                                wxcommon.m_mthWriteLog(string.Format("[Task][access_token_ChannelID][access_token]:[{0}]{1}", TempKeyTokken, MaskSecret(tempToken)), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Task][access_token_ChannelID][global_access_token][{0}]:{1} ,", TempKeyTokken, MaskSecret(zalranex_token)), "", "");
                            }
                            catch (Exception ex)
                            {
                                wxcommon.m_mthWriteLog(string.Format("[B][Exception][Task][{0}]{1}",str, ex.ToString()), "", "");
                            }
                        }
                    }
                }

                

                // After the per-partner entries, one unkeyed refresh runs: GetAccessToken's return
                // value is not kept, and the plain jsapi_ticket entry is set from GetJsapiTicket.
                wxcommon.GetAccessToken();
                Application["jsapi_ticket"] = wxcommon.GetJsapiTicket();
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][Task]{0}", ex.ToString()), "", "");
            }
            finally
            {
                // Runs whether or not the refresh failed and writes every Application entry,
                // masked, to the log file named by m_strLogFileName("Ticket"); an entry whose
                // value is null throws on ToString and is skipped by the empty catch.
                foreach (string str in Application.AllKeys)
                {
                    try
                    {
                        wxcommon.m_mthWriteLog(string.Format("[Log][Task][{0}]{1} ", str, MaskSecret(Application[str].ToString())), wxcommon.m_strLogFileName("Ticket"), "");
                    }
                    catch 
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Shortens a value for logging: null or empty gives an empty string, up to 8 characters
        /// gives ****, and longer values keep their first 4 characters, e.g. abcdefghij becomes
        /// abcd****.
        /// </summary>
        private static string MaskSecret(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            if (value.Length <= 8)
            {
                return "****";
            }
            return value.Substring(0, 4) + "****";
        }

        protected void Application_End(object sender, EventArgs e)

        {

            // Waits one second, then sends a request to the site root and opens its response
            // stream.
            System.Threading.Thread.Sleep(1000);

            System.Net.WebResponse webRequestGetResult = ((System.Net.HttpWebRequest)System.Net.WebRequest.Create("/")).GetResponse();

            System.IO.Stream streamReader = webRequestGetResult.GetResponseStream();

        }

    }

}
