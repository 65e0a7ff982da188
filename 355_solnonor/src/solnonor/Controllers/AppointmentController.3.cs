/*
 * Prepares the appointment-registration home page by filling ViewBag for the view. The hospital id
 * comes from the "hsid" query value, then the custom hospital value, then the "hjalriria" cookie.
 * The hospital lookup can replace that id before it is used for the doctor, department and
 * registration-service calls. A seven-day date strip is added. A DES-encrypted "params" value can
 * override the registration fields. Any exception is logged and the view is still rendered with
 * whatever ViewBag values were set before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Mvc;

using Common;
using Common.WeChat;

using WcfBiz;

using jalmeDor.Ris.ValueObject;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.ValueObject;
using Newtonsoft.Json;


namespace solnonor.Controllers
{
    public partial class AppointmentController : Controller
    {
        #region 预约挂号

        /// <summary>
        /// 预约挂号首页
        /// </summary>
        /// <returns></returns>
        public ActionResult AIIndex()
        {
            wxcommon.m_mthWriteLog("进入Appointment.AIIndex", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][Appointment.AIIndex][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                string strSetCustomHjalririaConfig = Request.QueryString["customhjalririaid"];
                //获取请求过来的医院Id
                string strHjalririaId = Request.QueryString["hsid"];
                wxcommon.m_mthWriteLog(string.Format("[Log][Appointment.AIIndex] strSetCustomHjalririaConfig : {0} ", strSetCustomHjalririaConfig), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][Appointment.AIIndex][A] strHjalririaId : {0} ", strHjalririaId), "", "");
                ViewBag.CustomHis = "ixdelio";
                // A custom value of "0" counts as no custom hospital, so the default "ixdelio"
                // stays in ViewBag.CustomHis.
                if (!string.IsNullOrWhiteSpace(strSetCustomHjalririaConfig) && strSetCustomHjalririaConfig != "0")
                {
                    ViewBag.CustomHis = strSetCustomHjalririaConfig;

                    HttpCookie ocustomCookie = Request.Cookies["customhjalririaid"];
                    // The cookie is only created when none exists, so a later request with a
                    // different custom id does not overwrite the stored value or extend its
                    // one-day expiry.
                    if (ocustomCookie == null)
                    {
                        ocustomCookie = new HttpCookie("customhjalririaid");
                        ocustomCookie.Value = strSetCustomHjalririaConfig;
                        ocustomCookie.Expires = DateTime.Now.AddDays(1);
                        Response.Cookies.Add(ocustomCookie);
                    }
                    // An explicit "hsid" always wins over the custom id, which only fills an empty
                    // one.
                    if (string.IsNullOrWhiteSpace(strHjalririaId))
                    {
                        strHjalririaId = strSetCustomHjalririaConfig;
                    }
                }

                // When the query and custom values are both empty, the "hjalriria" cookie is the
                // last source. With no cookie the id stays "", and that empty id is still passed
                // to the lookups below.
                if (string.IsNullOrEmpty(strHjalririaId))
                {
                    if (Request.Cookies["hjalriria"] != null && Request.Cookies["hjalriria"].Value != null)
                    {
                        strHjalririaId = Request.Cookies["hjalriria"].Value;
                    }
                    else
                    {
                        strHjalririaId = "";
                    }
                    wxcommon.m_mthWriteLog(string.Format("[Log][Appointment.AIIndex][B] strHjalririaId : {0} ", strHjalririaId), "", "");
                }

                ViewBag.Url = Request.Url.ToString();

                clsCtl_Common TempBiz = new clsCtl_Common("");
                DataTable tmpHjalririaInfo = null;
                TempBiz.m_lngGetHjalririaInfo(strHjalririaId, ref tmpHjalririaInfo);
                // On a match, the id is replaced by the table's own "hjalririaid_chr" value. That
                // canonical id is then used for ViewBag.hsid and for the registration-service
                // constructor.
                if (tmpHjalririaInfo != null && tmpHjalririaInfo.Rows.Count > 0)
                {
                    ViewBag.hsname = tmpHjalririaInfo.Rows[0]["hjalriria_name_chr"].ToString();
                    strHjalririaId = tmpHjalririaInfo.Rows[0]["hjalririaid_chr"].ToString();
                }
                //设置默认医院
                ViewBag.hsid = strHjalririaId;

                string deptid = Request.QueryString["deptid"];
                if (!string.IsNullOrEmpty(deptid))
                {
                    ViewBag.deptid = deptid;
                }
                clsCtl_Registration oclsCtl_Registration = new clsCtl_Registration(strHjalririaId);

                string strDRId = Request.QueryString["drid"];
                wxcommon.m_mthWriteLog(string.Format("[Log][Appointment.AIIndex] strDRId : {0} ", strDRId), "", "");
                if (!string.IsNullOrEmpty(strDRId))
                {
                    ViewBag.drid = strDRId;
                    // The doctor is looked up in the resolved hospital. If nothing is found,
                    // ViewBag.drno is simply left unset.
                    clsEmployeeVO DrVO = oclsCtl_Registration.m_lngGetDoctorByEmpId(strDRId);
                    if (DrVO != null)
                    {
                        ViewBag.drno = DrVO.strEmpNO;
                    }
                }
                //  科室负责人
                DataTable dtAllDeptList = null;
                oclsCtl_Registration.m_lngGetOpDoctorPlanDept(ref dtAllDeptList);

                #region SY_OP_DOCTOR_PLAN_DEPT 取科室
                Dictionary<string, string> dicDeptList = new Dictionary<string, string>();
                List<string> lstDoctorPlanDept = new List<string>();
                // Builds a department id-to-name map and a list of "lastname_vchr" values. A name
                // is only added the first time its department id is entered in the map. For a
                // child row whose id equals its parent id, the map entry is skipped but the name
                // is still added. Because that id never enters the map, later rows with the same
                // id add their names too. For example, three rows with deptid "5" and parentid "5"
                // give no map entry and three names.
                if (dtAllDeptList != null && dtAllDeptList.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtAllDeptList.Rows)
                    {
                        if (dr["parentid"].ToString() == "")
                        {
                            if (!dicDeptList.ContainsKey(dr["deptid_chr"].ToString()))
                            {
                                if (!dicDeptList.ContainsKey(dr["deptid_chr"].ToString()))
                                {
                                    dicDeptList.Add(dr["deptid_chr"].ToString(), dr["deptname_vchr"].ToString());
                                }
                                lstDoctorPlanDept.Add(dr["lastname_vchr"].ToString());
                            }

                        }
                        else
                        {
                            if (!dicDeptList.ContainsKey(dr["deptid_chr"].ToString()))
                            {
                                if (dr["deptid_chr"].ToString() != dr["parentid"].ToString())
                                {
                                    dicDeptList.Add(dr["deptid_chr"].ToString(), dr["deptname_vchr"].ToString());
                                }
                                lstDoctorPlanDept.Add(dr["lastname_vchr"].ToString());
                            }
                        }
                    }
                }
                #endregion 取科室

                ViewBag.AllDeptList = dtAllDeptList;
                ViewBag.DeptList = dicDeptList;
                ViewBag.DoctorName = lstDoctorPlanDept;

                //搜索医生
                if (Request.QueryString["search_input"] != null)
                {
                    ViewBag.Seach = HttpUtility.UrlDecode(Request.QueryString["search_input"], Encoding.UTF8);
                }
                #region 日期处理

                Dictionary<string, string> dicDateWeek = new Dictionary<string, string>();
                DateTime currentTime = DateTime.Now;
                string currentWeek = "";
                // Builds seven consecutive days starting today, keyed "MM-dd" and mapped to a
                // weekday label. Seven days never repeat a month-day, so Add cannot collide. For
                // example, starting on 12-30 gives keys 12-30 through 01-05. ViewBag.date is set
                // to the first day.
                for (int i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        ViewBag.date = currentTime.ToString("MM-dd");
                    }
                    currentWeek = DateHelper.DateToWeek(currentTime);
                    dicDateWeek.Add(currentTime.ToString("MM-dd"), currentWeek);

                    currentTime = currentTime.AddDays(1);
                }
                ViewBag.dicDateWeek = dicDateWeek;

                #endregion 日期处理

                #region URL参数加密
                string strParams = Request.Params["params"];
                if (!string.IsNullOrEmpty(strParams))
                {
                    Dictionary<string, string> di = new Dictionary<string, string>();
                    try
                    {
                        // The decrypted text must contain at least eight "key=value" pairs
                        // separated by "&". Only the first eight are read. Fewer pairs, a pair
                        // without "=", or a repeated key throws, which sets the error flags and
                        // returns the view early.
                        string[] parms = DES.DESDecrypt(strParams).Split('&');
                        for (int i = 0; i < 8; i++)
                        {
                            string[] tmp = parms[i].Split('=');
                            di.Add(tmp[0], tmp[1]);
                        }
                    }
                    catch (Exception)
                    {
                        ViewBag.HasErr = true;
                        ViewBag.ErrInfo = "解析参数失败";
                        return View();
                    }

                    #region 挂号信息

                    // These lookups sit outside the inner try. If one of the eight expected keys
                    // is missing, the exception reaches the outer handler: it is logged and the
                    // view renders with the values set so far. Otherwise these values replace the
                    // ones derived from the query and cookies.
                    ViewBag.hsid = di["hsid"];
                    ViewBag.drid = di["drid"];
                    ViewBag.date = di["date"];
                    ViewBag.period = di["period"];
                    ViewBag.no = di["no"];
                    ViewBag.drno = di["drno"];
                    ViewBag.deptid = di["deptid"];
                    ViewBag.spantime = di["spantime"];

                    #endregion
                }
                #endregion
                ViewBag.back = 0;//如果值是 1 则显示返回按钮。实际开发固定下来就行不用一会一改
                // Only the exact string "1" shows the back button; any other or missing value
                // leaves it at 0.
                if (Request.QueryString["back"] == "1") ViewBag.back = 1;
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][Appointment.AIIndex]{0}", ex.ToString()), "", "");
                // The full exception text goes to the default log. The stack trace alone goes to
                // the "Error" log file.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][Appointment.AIIndex]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开Appointment.AIIndex", "", "");
            }
            // Reached after both success and a caught exception, so the view must cope with any
            // ViewBag entry being absent.
            return View();
        }
        #endregion 预约挂号
    }
}
